/*
 * Carries the outcome of adding a Kontrahent: message, error text, success flag and VatCzynny
 * flag.
 */
namespace Common.Scan
{
    public class AddKontrahentLogItem
    {
        public string Message { get; set; }
        public string Error { get; set; }
        public bool AddOK { get; set; }
        public bool VatCzynny { get; set; }
    }
}
