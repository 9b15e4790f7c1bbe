/*
 * Row of an additional-activities report. It holds the client login and name, the service name,
 * the unit, a decimal total and the completion date as text.
 */
namespace Common.CRM.Items
{
    public class RaportCzynnosciDodItem
    {
        public string ClientLogin { get; set; } = string.Empty;
        public decimal Razem { get; set; }
        public string NazwaUslugi { get; set; } = string.Empty;
        public string Jednostka { get; set; } = string.Empty;
        public string DataWykonania { get; set; } = string.Empty;
        public string ClientName { get; set; } = string.Empty;
    }
}
