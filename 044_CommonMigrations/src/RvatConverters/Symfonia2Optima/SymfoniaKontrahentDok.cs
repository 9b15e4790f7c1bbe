using Common.Migrations.Symfonia;


namespace Common.Migrations.RvatConverters.Symfonia2Optima
{
    /// <summary>
    /// obsługa danych kontrahenta w dokumencie w Symfonii
    /// </summary>
    public class SymfoniaKontrahentDok : SymfoniaItemCore, ISymfoniaItem
    {
        /// <summary>
        /// nip
        /// </summary>
        [SymfoniaElement("khnip")]
        public string Nip
        {
            // The NIP has dashes and spaces removed when it is read.
            get { return nip.Replace("-", "").Replace(" ", ""); }
            set { nip = value; }
        }

        /// <summary>
        /// numer unikalny kontrahenta
        /// </summary>
        [SymfoniaElement("khid")]
        public int KntID { get; set; } = -1;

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
        /// miasto
        /// </summary>
        [SymfoniaElement("khmiasto")]
        public string Miasto { get; set; } = string.Empty;

        /// <summary>
        /// ulica
        /// </summary>
        [SymfoniaElement("khulica")]
        public string Ulica { get; set; } = string.Empty;

        /// <summary>
        /// nr domu
        /// </summary>
        [SymfoniaElement("khdomu")]
        public string NrDomu { get; set; } = string.Empty;

        /// <summary>
        /// nr lokalu
        /// </summary>
        [SymfoniaElement("khLokal")]
        public string Lokal { get; set; } = string.Empty;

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
        /// The key names are matched case-insensitively, so "khLokal" and "khlokal" are treated as
        /// the same key.
        /// </summary>
        public SymfoniaKontrahentDok(string[] lines)
            : base(lines)
        {
        }
    }
}
