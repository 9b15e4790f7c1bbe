namespace DalreFen.DaneFaktury
{
    public class NrFakturyClass : ElementFaktury
    {
        private string nr_faktury = string.Empty;

        /// <summary>
        /// Ustawienie niepustego numeru zaznacza go jako odczytany (FlagaNrFaktury).
        /// </summary>
        public string NrFaktury
        {
            get { return nr_faktury; }
            set
            {
                nr_faktury = value;
                FlagaNrFaktury = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// False: numeru nie odczytano, okna pokazują go na czerwono.
        /// </summary>
        public bool FlagaNrFaktury { get; set; }
    }
}
