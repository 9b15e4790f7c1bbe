using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.HelperItems;
using Meltalix.Data.Items;
using System;
using System.Linq;

namespace Common.Optima.Classes
{
    /// <summary>
    /// Pozycja rejestru VAT Optimy na ekranie weryfikacji: kategorie, stawka (ID ze słownika CDN.CfgStawki),
    /// kwoty, rodzaj, odliczenia i kolumna KPiR.
    /// </summary>
    public class PozycjaClass : ICloneable
    {
        private readonly OptimaClass optima;
        private decimal? kwotaBrutto;

        public PozycjaClass(OptimaClass optima)
        {
            this.optima = optima;
        }

        public string Kategoria { get; set; }

        public string KategoriaOpis { get; set; }

        public string Kategoria2 { get; set; }

        public string KategoriaOpis2 { get; set; }

        /// <summary>
        /// ID stawki VAT Optimy (Kon_KonID).
        /// </summary>
        public object IdStawka { get; set; }

        /// <summary>
        /// Stawka z listy stawek Optimy o ID równym IdStawka; null, gdy jej nie ma.
        /// </summary>
        public StawkaVat StawkaVat
        {
            get
            {
                if (IdStawka == null || optima?.NazwyStawekVat == null)
                    return null;
                int id = Convert.ToInt32(IdStawka);
                return optima.NazwyStawekVat.FirstOrDefault(s => Convert.ToInt32(s.ID) == id);
            }
        }

        public decimal KwotaNetto { get; set; }

        public decimal KwotaVat { get; set; }

        /// <summary>
        /// Wpisana kwota brutto, a bez niej netto + VAT.
        /// </summary>
        public decimal KwotaBrutto
        {
            get => kwotaBrutto ?? KwotaNetto + KwotaVat;
            set => kwotaBrutto = value;
        }

        public int RodzajID { get; set; }

        public int OdliczeniaID { get; set; }

        public int KolumnaID { get; set; }

        public bool Podzielono { get; set; }

        /// <summary>
        /// Pozycja objęta odwrotnym obciążeniem.
        /// </summary>
        public bool OdwrotneObciazenie { get; set; }

        /// <summary>
        /// Stawka pozycji w zapisie skanu: po nazwie stawki Optimy (ZW, NP, OO), inaczej po jej wartości.
        /// </summary>
        public StawkaVatMob StawkaVatMob
        {
            get
            {
                var stawka = StawkaVat;
                if (stawka == null)
                    return StawkaVatMob.Item0;
                switch ((stawka.Nazwa ?? string.Empty).Trim().ToUpperInvariant())
                {
                    case "ZW": return StawkaVatMob.zw;
                    case "NP": return StawkaVatMob.np;
                    case "OO": return StawkaVatMob.oo;
                }
                switch ((int)stawka.Wartosc)
                {
                    case 23: return StawkaVatMob.Item23;
                    case 8: return StawkaVatMob.Item8;
                    case 7: return StawkaVatMob.Item7;
                    case 5: return StawkaVatMob.Item5;
                    default: return StawkaVatMob.Item0;
                }
            }
        }

        /// <summary>
        /// Miejsce pozycji na skanie.
        /// </summary>
        public PositionItem PositionItem { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
