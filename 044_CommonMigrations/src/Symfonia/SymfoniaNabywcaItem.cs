
namespace Common.Migrations.Symfonia
{
    /// <summary>
    /// obsługa kontrahenta wersji 4
    /// </summary>
    public class SymfoniaNabywcaItem : SymfoniaItemCore, ISymfoniaItem
    {
        /// <summary>
        /// nip
        /// </summary>
        [SymfoniaElement("khnip")]
        public string Nip
        {
            // The NIP is read from "khnip" with dashes and spaces removed when it is read.
            get { return nip.Replace("-", "").Replace(" ", ""); }
            set { nip = value; }
        }

        /// <summary>
        /// numer unikalny
        /// </summary>
        [SymfoniaElement("khid")]
        public int ID { get; set; } = -1;

        /// <summary>
        /// kod kontrahenta
        /// </summary>
        [SymfoniaElement("khkod")]
        public string Kod { get; set; } = string.Empty;

        /// <summary>
        /// nazwa kontrahenta
        /// </summary>
        [SymfoniaElement("khnazwa")]
        public string Nazwa { get; set; } = string.Empty;

        /// <summary>
        /// miejscowość
        /// </summary>
        [SymfoniaElement("khmiasto")]
        public string Miejscowosc { get; set; } = string.Empty;

        /// <summary>
        /// ulica
        /// </summary>
        [SymfoniaElement("KhUlica")]
        public string Ulica { get; set; } = string.Empty;

        /// <summary>
        /// numer domu
        /// </summary>
        [SymfoniaElement("KhDomu")]
        public string NrDomu { get; set; } = string.Empty;

        /// <summary>
        /// numer lokalu
        /// </summary>
        [SymfoniaElement("KhLokal")]
        public string NrLokal { get; set; } = string.Empty;
       
        /// <summary>
        /// kod pocztowy
        /// </summary>
        [SymfoniaElement("khkodpocz")]
        public string KodPocztowy { get; set; } = string.Empty;

        /// <summary>
        /// nip
        /// </summary>
        private string nip = string.Empty;

        /// <summary>
        /// This class is used for the "Dane nabywcy" block of template version 4, where the keys
        /// carry the "kh" prefix.
        /// </summary>
        public SymfoniaNabywcaItem(string[] lines)
            : base(lines)
        {
        }
    }
}
