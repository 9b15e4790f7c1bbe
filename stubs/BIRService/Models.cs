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
        public string Regon { get; set; }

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
        public string Poczta { get; set; }
        public string StronaWWW { get; set; }
        /// <summary>
        /// Entry date in the register as the registry writes it (yyyy-MM-dd); empty when none.
        /// </summary>
        public string DataWpisuDoRejEwid { get; set; }
        /// <summary>
        /// DateTime.MinValue when the registry gave no date.
        /// </summary>
        public System.DateTime DataPowstania { get; set; }
        public System.DateTime DataRozpoczeciaDzial { get; set; }
    }

    /// <summary>
    /// PKD codes of a company.
    /// </summary>
    public class PkdPodmiotu
    {
        public System.Collections.Generic.List<PkdItem> PKD { get; set; } = new System.Collections.Generic.List<PkdItem>();
    }

    public class PkdItem
    {
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        /// <summary>
        /// 1 for the main (prevailing) activity, else 0.
        /// </summary>
        public int Przewazajace { get; set; }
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
