/*
 * Wraps a DB.Model.PozycjeFaktury entity and keeps its unit prices and totals in step as fields
 * change. Setting the quantity, a unit price or the rate runs Oblicz, which recomputes net and
 * VAT. Writing WartoscVat or WartoscNetto recomputes the gross total, and writing WartoscBrutto
 * splits it back into net and VAT. The rates passed in are sorted by Wartosc descending and looked
 * up by value or ID. Correction set to false turns all three recalculations off.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.Business.ProgramFkItems
{
    public class PozycjaFakturyItem
    {
        public DB.Model.PozycjeFaktury Pozycja
        {
            get => _pozycja;
            // A rate whose Wartosc equals the entity's StawkaVat must be found, since its Nazwa is
            // read at once. The lookup goes through the StawkaVat setter, so assigning an item
            // runs Oblicz and can overwrite stored net and VAT values. If the matched rate has an
            // empty Nazwa, that shared list object is filled in place.
            set
            {
                _pozycja = value;

                StawkaVat = stawki_vat.FirstOrDefault(x => x.Wartosc == _pozycja.StawkaVat);

                if (string.IsNullOrEmpty(StawkaVat.Nazwa))
                {
                    StawkaVat.Nazwa = _pozycja.StawkaVat.ToString();
                    StawkaVat.Wartosc = _pozycja.StawkaVat;
                }
            }
        }

        /// <summary>
        /// When false, Oblicz, ObliczBrutto and ObliczOdBrutto return at once, so setters store
        /// only their own field. The unit-price setters still derive the other unit price.
        /// </summary>
        public bool Correction { get; set; } = true;

        private DB.Model.PozycjeFaktury _pozycja;

        private readonly List<Data.Items.StawkaVat> stawki_vat;

        /// <summary>
        /// The rates must be assigned before Pozycja, because the Pozycja setter searches them.
        /// </summary>
        public PozycjaFakturyItem(List<Data.Items.StawkaVat> stawki_vat)
        {
            this.stawki_vat = stawki_vat.OrderByDescending(x => x.Wartosc).ToList();
            Pozycja = new DB.Model.PozycjeFaktury();
        }


        public PozycjaFakturyItem(List<Data.Items.StawkaVat> stawki_vat, DB.Model.PozycjeFaktury pozycja)
        {
            this.stawki_vat = stawki_vat.OrderByDescending(x => x.Wartosc).ToList();
            Pozycja = pozycja;
        }

        #region Pozycje faktury

        public DB.Model.DaneFaktury Faktura
        {
            get => Pozycja.Faktura;
            set => Pozycja.Faktura = value;
        }

        public string Nazwa
        {
            get => Pozycja.Nazwa;
            set => Pozycja.Nazwa = value;
        }

        public string PKWIU
        {
            get => Pozycja.PKWIU;
            set => Pozycja.PKWIU = value;
        }

        public decimal Ilosc
        {
            get => Pozycja.Ilosc;
            set
            {
                Pozycja.Ilosc = value;
                Oblicz();
            }
        }

        public string Jednostka
        {
            get => Pozycja.Jednostka;
            set => Pozycja.Jednostka = value;
        }

        public decimal CenaJednostkowaNetto
        {
            get => Math.Round(Pozycja.CenaJednostkowaNetto, 2);
            // Derives the gross unit price from the net one, for example 10 at rate 23 gives 12.3.
            // With no rate the two are equal. Stored prices are unrounded, and only the getters
            // round to two places.
            set
            {
                Pozycja.CenaJednostkowaNetto = value;

                if (stawka != null)
                {
                    Pozycja.CenaJednostkowaBrutto = Pozycja.CenaJednostkowaNetto + (Pozycja.CenaJednostkowaNetto * stawka.Wartosc / 100);
                }
                else
                {
                    Pozycja.CenaJednostkowaBrutto = Pozycja.CenaJednostkowaNetto;
                }

                Oblicz();
            }
        }

        public decimal CenaJednostkowaBrutto
        {
            get => Math.Round(Pozycja.CenaJednostkowaBrutto, 2);
            // Reverse of the net setter: the net unit price is gross divided by one plus the rate
            // fraction. With no rate the two are equal.
            set
            {
                Pozycja.CenaJednostkowaBrutto = value;

                if (stawka != null)
                {
                    Pozycja.CenaJednostkowaNetto = Pozycja.CenaJednostkowaBrutto / (1 + (stawka.Wartosc / 100));
                }
                else
                {
                    Pozycja.CenaJednostkowaNetto = Pozycja.CenaJednostkowaBrutto;
                }

                Oblicz();
            }
        }

        private Data.Items.StawkaVat stawka;

        public Data.Items.StawkaVat StawkaVat
        {
            get => stawka;
            set
            {
                // The value must not be null. Its Wartosc goes to the entity and its ID to
                // id_stawka before recalculating.
                stawka = value;
                Pozycja.StawkaVat = stawka.Wartosc;
                id_stawka = stawka.ID;
                Oblicz();
            }
        }

        private object id_stawka;

        public object IdStawka
        {
            get => id_stawka;
            // Selects the rate by ID. ChangeStawkaVat compares with object Equals, so a boxed ID
            // of another numeric type does not match, for example int 5 against long 5. A match is
            // required because its Wartosc is read next.
            set
            {
                id_stawka = value;
                ChangeStawkaVat();
            }
        }

        protected void ChangeStawkaVat()
        {
            stawka = stawki_vat.FirstOrDefault(s => Equals(s.ID, id_stawka));

            Pozycja.StawkaVat = stawka.Wartosc;
            Oblicz();
        }

        public decimal WartoscVat
        {
            get => Math.Round(Pozycja.WartoscVat, 2);
            set
            {
                Pozycja.WartoscVat = value;
                ObliczBrutto();
            }
        }

        public decimal WartoscNetto
        {
            get => Math.Round(Pozycja.WartoscNetto, 2);
            set
            {
                Pozycja.WartoscNetto = value;
                ObliczBrutto();
            }
        }

        public decimal WartoscBrutto
        {
            get => Math.Round(Pozycja.WartoscBrutto, 2);
            set
            {
                Pozycja.WartoscBrutto = value;
                ObliczOdBrutto();
            }
        }

        public string Kategoria
        {
            get => Pozycja.Kategoria;
            set => Pozycja.Kategoria = value;
        }

        #endregion

        #region Private

        /// <summary>
        /// Net is recomputed only when Ilosc is non-zero, so with zero quantity an entered
        /// WartoscNetto is kept and only VAT follows it. VAT is written through the WartoscVat
        /// setter, which runs ObliczBrutto. For example, Ilosc 3 at net price 10 and rate 23 gives
        /// net 30, VAT 6.9 and gross 36.9.
        /// </summary>
        protected void Oblicz()
        {
            if (!Correction)
            {
                return;
            }

            if (stawka != null)
            {
                if (Ilosc != 0)
                {
                    Pozycja.WartoscNetto = Pozycja.Ilosc * Pozycja.CenaJednostkowaNetto;
                }

                WartoscVat = Pozycja.WartoscNetto * Pozycja.StawkaVat / 100;
            }
            else
            {
                if (Ilosc != 0)
                {
                    Pozycja.WartoscNetto = Pozycja.Ilosc * Pozycja.CenaJednostkowaNetto;
                }

                // With no rate, VAT is zero and gross ends up equal to net.
                WartoscVat = 0;
            }
        }

        private void ObliczBrutto()
        {
            if (!Correction)
            {
                return;
            }

            Pozycja.WartoscBrutto = Pozycja.WartoscNetto + Pozycja.WartoscVat;
        }

        /// <summary>
        /// Splits an entered gross total using the current rate, taking VAT as the remainder so
        /// that net plus VAT equals gross. Fields are written directly rather than through setters,
        /// so Oblicz and ObliczBrutto do not run again.
        /// </summary>
        protected void ObliczOdBrutto()
        {
            if (!Correction)
            {
                return;
            }

            if (stawka != null)
            {
                Pozycja.WartoscNetto = Pozycja.WartoscBrutto / (1 + (stawka.Wartosc / 100));
                Pozycja.WartoscVat = Pozycja.WartoscBrutto - Pozycja.WartoscNetto;
            }
            else
            {
                Pozycja.WartoscVat = 0;
                Pozycja.WartoscNetto = Pozycja.WartoscBrutto;
            }
        }

        #endregion
    }
}
