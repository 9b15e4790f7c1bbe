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
        public TypOsobyGus TypOsoby { get; set; }
        public string NrNieruchomosci { get; set; }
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
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string KodPocztowy { get; set; }
    }

    /// <summary>
    /// Kind of the registered entity: a natural person (business activity) or a legal person.
    /// </summary>
    public enum TypOsobyGus
    {
        OsobaFizyczna,
        OsobaPrawna
    }
}
