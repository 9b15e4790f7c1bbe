/*
 * Flat row of client fields for CSV export: identity, files directory, active flag, login,
 * location, street address and contacts. There are no initializers, so each string is null until
 * assigned and Active defaults to false.
 */
namespace Common.CRM.Items
{
    public class ExportClientCsvItem
    {
        public string Nazwa { get; set; }
        public string NIP { get; set; }
        public string FilesDir { get; set; }
        public bool Active { get; set; }
        public string LoginFK { get; set; }

        public string Kraj { get; set; }
        public string Wojewodztwo { get; set; }
        public string Powiat { get; set; }
        public string Gmina { get; set; }

        public string Ulica { get; set; }
        public string NrDomu { get; set; }
        public string NrLokalu { get; set; }
        public string Miejscowosc { get; set; }
        public string KodPocztowy { get; set; }
        public string Poczta { get; set; }

        public string Telefon { get; set; }
        public string Email { get; set; }
    }
}
