namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Kontrahent faktury; miejsce odczytu to miejsce jego NIP.
    /// </summary>
    public class Kontrahent : ElementFaktury
    {
        private string nip = string.Empty;

        /// <summary>
        /// Ustawienie niepustego NIP zaznacza go jako odczytany (FlagaNip).
        /// </summary>
        public string NIP
        {
            get { return nip; }
            set
            {
                nip = value;
                FlagaNip = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// False: brak informacji o kontrahencie.
        /// </summary>
        public bool FlagaNip { get; set; }

        public string PESEL { get; set; }

        /// <summary>
        /// Kod (akronim) kontrahenta w programie FK.
        /// </summary>
        public string Kod { get; set; } = string.Empty;

        /// <summary>
        /// ID kontrahenta w programie FK.
        /// </summary>
        public string IdFk { get; set; } = string.Empty;

        public string Nazwa { get; set; } = string.Empty;

        /// <summary>
        /// Kod kraju ISO.
        /// </summary>
        public string CountryCode { get; set; }

        public string Email { get; set; }

        public string Telefon { get; set; }

        public string Ulica { get; set; }

        public string NrDomu { get; set; }

        public string NrLokalu { get; set; }

        public string KodPocztowy { get; set; }

        public string Miejscowosc { get; set; }

        public string Poczta { get; set; }

        public string Gmina { get; set; }

        public string Powiat { get; set; }
    }
}
