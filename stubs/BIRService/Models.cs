// Stand-in for the GUS registry (BIR) client library: the company data its callers read.
namespace BIRService.Models
{
    public class DanePodmiotu
    {
        public string Nazwa { get; set; }
        public string Wojewodztwo { get; set; }
        public string Powiat { get; set; }
        public string Gmina { get; set; }
        public string Miejscowosc { get; set; }

        /// <summary>
        /// Contact and address details; null when the registry gave none.
        /// </summary>
        public DaneSzczegolowe Dane { get; set; }
    }

    public class DaneSzczegolowe
    {
        public string Ulica { get; set; }
        public string NrDomu { get; set; }
        public string NrLokalu { get; set; }
        /// <summary>
        /// Postal code written with its dash, e.g. 00-950.
        /// </summary>
        public string KodPocztowyKreska { get; set; }
        public string Telefon { get; set; }
        public string Email { get; set; }
    }
}
