/*
 * Extends PozycjaVatBase; its overridden change hooks copy the current net, VAT or gross amount
 * into every PozycjaVatWaluta in PozycjeWaluta, which multiplies it by its own KursWaluty and
 * recomputes its dependent amounts.
 */
using System.Collections.Generic;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;

namespace Common.Insert.Classes
{
    public class PozycjaVat : PozycjaVatBase
    {
        public int RodzajID { get; set; } = 1;

        public List<PozycjaVatWaluta> PozycjeWaluta { get; set; } = new List<PozycjaVatWaluta>();

        public PozycjaVat(List<StawkaVat> stawki_vat) : base(stawki_vat)
        {
            IdStawka = 100001;
        }

        public PozycjaVat() : base(new List<StawkaVat>())
        {

        }

        protected override void OnNettoChanged()
        {
            foreach(var val in PozycjeWaluta)
            {
                val.SetNettoPLN(KwotaNetto);
            }
        }

        protected override void OnVatChanged()
        {
            foreach (var val in PozycjeWaluta)
            {
                val.SetVatPLN(KwotaVat);
            }
        }

        protected override void OnBruttoChanged()
        {
            foreach (var val in PozycjeWaluta)
            {
                val.SetBruttoPLN(KwotaBrutto);
            }
        }

        /// <summary>
        /// A rate change pushes only the new KwotaVat, so each entry recomputes its gross from that
        /// VAT and its current net.
        /// </summary>
        protected override void OnStawkaVatChanged()
        {
            foreach (var val in PozycjeWaluta)
            {
                val.SetVatPLN(KwotaVat);
            }
        }
    }
}
