namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Pozycja VAT faktury (suma dla jednej stawki).
    /// </summary>
    public class NrPozycjiClass : ElementFaktury
    {
        public int LpPozycji { get; set; }

        public decimal KwotaNetto { get; set; }

        public decimal KwotaVat { get; set; }

        /// <summary>
        /// Netto + VAT.
        /// </summary>
        public decimal KwotaBrutto
        {
            get { return KwotaNetto + KwotaVat; }
        }

        /// <summary>
        /// Stawka jako tekst: "23", "8", "ZW", "NP", ...
        /// </summary>
        public string StawkaVat { get; set; } = string.Empty;

        public StawkaVatMob StawkaVatMob { get; set; }

        /// <summary>
        /// ID stawki VAT w programie FK.
        /// </summary>
        public string StawkaVatId { get; set; }

        public int RodzajZakupId { get; set; }

        public int OdlcizeniaVatId { get; set; }

        public int KolumnaKPR { get; set; }

        public string Kategoria { get; set; }

        public string KategoriaOpis { get; set; }

        public bool Podzielono { get; set; }
    }
}
