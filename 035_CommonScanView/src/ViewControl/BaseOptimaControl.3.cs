using DalreFen.DaneFaktury;
using Meltalix.Data.Items;
using System;
using System.Globalization;
using System.Linq;

namespace Common.Scan.View.ViewControl
{
    public partial class BaseOptimaControl
    {
        /// <summary>
        /// Zmiana kategorii nagłówka na kategorię wybraną w polu kategorii (bez wybranej nic się nie zmienia).
        /// </summary>
        protected void OnKategoriaChange()
        {
            var kategoria = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
            if (kategoria != null)
                OnKategoriaChange(kategoria);
        }

        /// <summary>
        /// Stawka VAT Optimy dla stawki odczytanej z pozycji skanu: po nazwie (np. "23", "ZW", "NP"),
        /// a gdy nazwa nie pasuje, po wartości procentowej; null, gdy żadna stawka nie pasuje.
        /// </summary>
        protected StawkaVat GetStawkaVatByName(NrPozycjiClass pozycja)
        {
            if (pozycja == null || Optima?.NazwyStawekVat == null || string.IsNullOrWhiteSpace(pozycja.StawkaVat))
                return null;
            string nazwa = pozycja.StawkaVat.Trim().TrimEnd('%').Trim();
            var stawka = Optima.NazwyStawekVat.FirstOrDefault(s => string.Equals(s.Nazwa?.Trim().TrimEnd('%').Trim(), nazwa, StringComparison.OrdinalIgnoreCase));
            if (stawka != null)
                return stawka;
            decimal wartosc;
            if (decimal.TryParse(nazwa.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out wartosc))
                return Optima.NazwyStawekVat.FirstOrDefault(s => s.Wartosc == wartosc);
            return null;
        }
    }
}
