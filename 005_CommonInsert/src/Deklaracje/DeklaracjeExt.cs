using Common.Insert.DB.V173;
using Meltalix.Data.DeklItems;
using System.Collections.Generic;
using System.Linq;

namespace Common.Insert.Deklaracje
{
    /// <summary>
    /// Klasa zaierajaca rozszerzenia dla deklaracji
    /// </summary>
    public static class DeklaracjeExt
    {
        #region PIT 36

        /// <summary>
        /// Metoda zwraca dane szczegolowe dla deklracji PIT-36
        /// </summary>
        /// <param name="d"></param>
        /// <param name="wersjaOryg"></param>
        /// <returns></returns>
        public static Pit36Deklaracja GetPit36Dane(this dekl__Ewid d, int wersjaOryg)
        {
            Pit36Deklaracja oPit36Deklaracja = new Pit36Deklaracja();

            // Field numbers are only valid for the listed form versions. Any other version returns
            // an object with every amount left at its default, with no error.
            switch (wersjaOryg)
            {
                case 20:
                    oPit36Deklaracja.Przychod = GetWartoscPola(d.dekl_Pole, 53);
                    oPit36Deklaracja.Koszty = GetWartoscPola(d.dekl_Pole, 54);
                    oPit36Deklaracja.Dochod = GetWartoscPola(d.dekl_Pole, 55);
                    oPit36Deklaracja.Podatek = GetWartoscPola(d.dekl_Pole, 191);
                    oPit36Deklaracja.Zaliczki = GetWartoscPola(d.dekl_Pole, 196);
                    oPit36Deklaracja.DoZaplaty = GetWartoscPola(d.dekl_Pole, 209);
                    oPit36Deklaracja.DoZwrotu = GetWartoscPola(d.dekl_Pole, 210);
                    break;
                case 30:
                    oPit36Deklaracja.Przychod = GetWartoscPola(d.dekl_Pole, 147);
                    oPit36Deklaracja.Koszty = GetWartoscPola(d.dekl_Pole, 148);
                    oPit36Deklaracja.Dochod = GetWartoscPola(d.dekl_Pole, 149);
                    oPit36Deklaracja.Podatek = GetWartoscPola(d.dekl_Pole, 311);
                    oPit36Deklaracja.Zaliczki = GetWartoscPola(d.dekl_Pole, 429);
                    oPit36Deklaracja.DoZaplaty = GetWartoscPola(d.dekl_Pole, 444);
                    oPit36Deklaracja.DoZwrotu = GetWartoscPola(d.dekl_Pole, 446);
                    break;
            }

            return oPit36Deklaracja;
        }

        #endregion
        #region PIT 36L

        /// <summary>
        /// Metoda zwraca dane szczegolowe dla deklaracji PIT-36L
        /// </summary>
        /// <param name="d"></param>
        /// <param name="wersjaOryg"></param>
        /// <returns></returns>
        public static Pit36Deklaracja GetPit36LDane(this dekl__Ewid d, int wersjaOryg)
        {
            Pit36Deklaracja oPit36Deklaracja = new Pit36Deklaracja();

            // Same rule as PIT-36: an unlisted version yields an empty result, and the field
            // numbers differ per version.
            switch (wersjaOryg)
            {
                case 10:
                    oPit36Deklaracja.Przychod = GetWartoscPola(d.dekl_Pole, 13);
                    oPit36Deklaracja.Koszty = GetWartoscPola(d.dekl_Pole, 14);
                    oPit36Deklaracja.Dochod = GetWartoscPola(d.dekl_Pole, 15);
                    oPit36Deklaracja.Podatek = GetWartoscPola(d.dekl_Pole, 43);
                    oPit36Deklaracja.Zaliczki = GetWartoscPola(d.dekl_Pole, 48);
                    oPit36Deklaracja.DoZaplaty = GetWartoscPola(d.dekl_Pole, 55);
                    oPit36Deklaracja.DoZwrotu = GetWartoscPola(d.dekl_Pole, 56);
                    break;
                case 19:
                    oPit36Deklaracja.Przychod = GetWartoscPola(d.dekl_Pole, 28);
                    oPit36Deklaracja.Koszty = GetWartoscPola(d.dekl_Pole, 29);
                    oPit36Deklaracja.Dochod = GetWartoscPola(d.dekl_Pole, 30);
                    oPit36Deklaracja.Podatek = GetWartoscPola(d.dekl_Pole, 78);
                    oPit36Deklaracja.Zaliczki = GetWartoscPola(d.dekl_Pole, 137);
                    oPit36Deklaracja.DoZaplaty = GetWartoscPola(d.dekl_Pole, 145);
                    oPit36Deklaracja.DoZwrotu = GetWartoscPola(d.dekl_Pole, 146);
                    break;
            }

            return oPit36Deklaracja;
        }

        #endregion
        #region PIT 5

        /// <summary>
        /// Metoda zwraca dane szczegolowe dla deklaracji PIT-5
        /// </summary>
        /// <param name="d"></param>
        /// <param name="wersjaOryg"></param>
        /// <returns></returns>
        public static Pit5Deklaracja GetPit5Dane(this dekl__Ewid d, int wersjaOryg)
        {
            Pit5Deklaracja oPit5Deklaracja = new Pit5Deklaracja();

            // Any version other than 15 returns default amounts. Note that fields 19 to 21
            // coincide with PIT-5L, but the tax field does not.
            if (wersjaOryg == 15)
            {// Interesuje mnie tylko wersja: PIT-5_(7)_W15_I2017 = czyli PIT-5 za 2017 rok
                oPit5Deklaracja.Przychod = GetWartoscPola(d.dekl_Pole, 19);
                oPit5Deklaracja.Koszty = GetWartoscPola(d.dekl_Pole, 20);
                oPit5Deklaracja.Dochod = GetWartoscPola(d.dekl_Pole, 21);
                oPit5Deklaracja.Podatek = GetWartoscPola(d.dekl_Pole, 62);
            }
            
            return oPit5Deklaracja;
        }

        #endregion
        #region PIT 5L

        /// <summary>
        /// Metoda zwraca dane szczegolowe dla deklaracji PIT-5L
        /// </summary>
        /// <param name="d"></param>
        /// <param name="wersjaOryg"></param>
        /// <returns></returns>
        public static Pit5Deklaracja GetPit5LDane(this dekl__Ewid d, int wersjaOryg)
        {
            Pit5Deklaracja oPit5Deklaracja = new Pit5Deklaracja();

            // Shares income, cost and profit field numbers with PIT-5, but takes the tax from
            // field 41 instead of 62.
            if (wersjaOryg == 3)
            {// Interesuje mnie tylko wersja: PIT-5L-lin_W3 = czyli PIT-5L za 2017 rok
                oPit5Deklaracja.Przychod = GetWartoscPola(d.dekl_Pole, 19);
                oPit5Deklaracja.Koszty = GetWartoscPola(d.dekl_Pole, 20);
                oPit5Deklaracja.Dochod = GetWartoscPola(d.dekl_Pole, 21);
                oPit5Deklaracja.Podatek = GetWartoscPola(d.dekl_Pole, 41);
            }

            return oPit5Deklaracja;
        }

        #endregion
        #region VAT 7

        /// <summary>
        /// Metoda zwraca dane szczegolowe dla deklaracji VAT-7
        /// </summary>
        /// <param name="d"></param>
        /// <param name="wersjaOryg"></param>
        /// <returns></returns>
        public static Vat7Deklaracja GetVat7Dane(this dekl__Ewid d, int wersjaOryg)
        {
            Vat7Deklaracja oVat7Deklaracja = new Vat7Deklaracja();

            // Field numbers are not in ascending order of meaning. DoZwrotu and PodatekVat come
            // before DoPrzeniesienia in both versions, so map each by its number, not by its
            // position.
            switch (wersjaOryg)
            {
                case 14:
                    oVat7Deklaracja.VatNalezny = GetWartoscPola(d.dekl_Pole, 36);
                    oVat7Deklaracja.ZPrzeniesienia = GetWartoscPola(d.dekl_Pole, 37);
                    oVat7Deklaracja.VatNaliczony = GetWartoscPola(d.dekl_Pole, 45);
                    oVat7Deklaracja.DoPrzeniesienia = GetWartoscPola(d.dekl_Pole, 55);
                    oVat7Deklaracja.DoZwrotu = GetWartoscPola(d.dekl_Pole, 51);
                    oVat7Deklaracja.PodatekVat = GetWartoscPola(d.dekl_Pole, 48);
                    break;
                case 17:
                    oVat7Deklaracja.VatNalezny = GetWartoscPola(d.dekl_Pole, 41);
                    oVat7Deklaracja.ZPrzeniesienia = GetWartoscPola(d.dekl_Pole, 42);
                    oVat7Deklaracja.VatNaliczony = GetWartoscPola(d.dekl_Pole, 51);
                    oVat7Deklaracja.DoPrzeniesienia = GetWartoscPola(d.dekl_Pole, 61);
                    oVat7Deklaracja.DoZwrotu = GetWartoscPola(d.dekl_Pole, 57);
                    oVat7Deklaracja.PodatekVat = GetWartoscPola(d.dekl_Pole, 54);
                    break;
            }

            return oVat7Deklaracja;
        }

        #endregion
        #region JPK_V7M
        
        /// <summary>
        /// Metoda zwraca dane szczegolowe dla deklaracji JPK_V7M
        /// </summary>
        /// <param name="d"></param>
        /// <param name="wersjaOryg"></param>
        /// <returns></returns>
        public static Vat7Deklaracja GetJpkV7MDane(this dekl__Ewid d, int wersjaOryg)
        {
            // Unlike VAT-7, nothing is read from the fields. Only the header totals are used, and
            // a missing total becomes 0. The version parameter is not used.
            Vat7Deklaracja oVat7Deklaracja = new Vat7Deklaracja();

            oVat7Deklaracja.PodatekVat = d.de_DoZaplaty.GetValueOrDefault();
            oVat7Deklaracja.DoPrzeniesienia = d.de_DoPrzeniesienia.GetValueOrDefault();

            return oVat7Deklaracja;
        }

        #endregion
        #region Metody pomocnicze

        /// <summary>
        /// Metoda zwraca wartosc decimal na podstawie numeru pola deklaracji
        /// </summary>
        /// <param name="pola"></param>
        /// <param name="nr_pola"></param>
        /// <returns></returns>
        private static decimal GetWartoscPola(ICollection<dekl_Pole> pola, int nr_pola)
        {
            // The first field with this number wins, so a duplicate field number silently shadows
            // later entries. A missing field yields 0, which the caller cannot tell apart from a
            // real zero.
            dekl_Pole oPole = pola.FirstOrDefault(p => p.dp_NrPola == nr_pola);
            if (oPole != null)
            {// Istnieje dane pole, wiec zwracam jego wartosc
                // Dots replace commas before parsing and the invariant culture is used, so
                // either decimal separator parses the same under any culture. A null or
                // non-numeric value throws here rather than returning 0.
                return System.Convert.ToDecimal(oPole.dp_Wartosc.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }

            return 0;
        }

        /// <summary>
        /// Metoda zwraca wartosc string na podstawie numeru pola deklaracji
        /// </summary>
        /// <param name="pola"></param>
        /// <param name="nr_pola"></param>
        /// <returns></returns>
        public static string GetWartoscPolaStr(this ICollection<dekl_Pole> pola, int nr_pola)
        {
            // Returns the raw stored text unparsed, so no culture conversion applies to it.
            dekl_Pole oPole = pola.FirstOrDefault(p => p.dp_NrPola == nr_pola);
            if (oPole != null)
            {// Istnieje dane pole, wiec zwracam jego wartosc
                return oPole.dp_Wartosc;
            }
            // A missing field gives an empty string, never null, so callers can assign the result
            // directly.
            return string.Empty;
        }

        #endregion
    }
}
