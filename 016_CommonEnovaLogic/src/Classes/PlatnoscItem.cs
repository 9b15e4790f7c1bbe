/*
 * Carries one payment to be created for a VAT register entry. RejestrVatEnovaCretor copies its
 * kind, method, register, term, due date and amount onto an Enova payment.
 */
using Common.Enova.Logic.Classes;
using System;

namespace Common.Enova.Logic.Classes
{
    public class PlatnoscItem
    {
        public PlatnoscRodzaj Rodzaj { get; set; }
        public Common.FK.Items.DaneClass SposobZaplaty { get; set; }
        public Common.FK.Items.DaneClass EwidencjaSP { get; set; }
        private int termin_dni;

        /// <summary>
        /// Each set moves Termin forward from its current value. With Termin already set, setting
        /// 14 moves it 14 days, and setting 14 again moves it 28 days in total.
        /// </summary>
        public int TerminDni
        {
            get { return termin_dni; }
            set
            {
                termin_dni = value;
                Termin = Termin.AddDays(termin_dni);
            }
        }

        public DateTime Termin { get; set; }

        /// <summary>
        /// Setting Kwota also resets DoRozliczenia to the same amount, so any other DoRozliczenia
        /// must be set after Kwota.
        /// </summary>
        public decimal Kwota { get { return kwota; } set { kwota = value; do_rozliczenia = kwota; } }
        private decimal kwota;

        public decimal DoRozliczenia { get { return do_rozliczenia; } set { do_rozliczenia = value; } }
        private decimal do_rozliczenia;
    }
}
