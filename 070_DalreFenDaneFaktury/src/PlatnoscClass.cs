namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Forma płatności (gotówka, przelew, karta, ...).
    /// </summary>
    public class PlatnoscClass : ElementFaktury
    {
        private string platnosc = string.Empty;

        /// <summary>
        /// Ustawienie niepustej formy zaznacza ją jako odczytaną (FlagaPlatnosc).
        /// </summary>
        public string Platnosc
        {
            get { return platnosc; }
            set
            {
                platnosc = value;
                FlagaPlatnosc = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// False: formy płatności nie odczytano, okna jej nie wybierają.
        /// </summary>
        public bool FlagaPlatnosc { get; set; }
    }
}
