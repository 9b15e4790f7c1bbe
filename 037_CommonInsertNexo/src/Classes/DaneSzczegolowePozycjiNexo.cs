/*
 * Holds the VAT details for one item line and fills some of them from lookup lists on the
 * InsertNexoClass instance. The register type fixed at construction decides whether the purchase
 * or the sales lists are searched. OnRejestrVatChange copies a register's transaction into
 * TransackajaVat, and OnTransakcjaVatChange copies a transaction's RodzajZakupu into
 * RodzajZakupuId. Neither method calls the other, and both leave state untouched when the ID is
 * not found.
 */
using Common.Enums;
using System;
using System.Linq;

namespace Common.InsertNexo.Classes
{
    public class DaneSzczegolowePozycjiNexo
    {

        public DaneSzczegolowePozycjiNexo(InsertNexoClass nexo, TypRejestru typRejestru)
        {
            this.nexo = nexo;
            this.typRejestru = typRejestru;

        }
        public String Opis { get; set; } = String.Empty;

        /// <summary>
        /// Starts true, so a new detail counts toward the base proportion until InitSzczegoly is
        /// given an explicit false.
        /// </summary>
        public Boolean ProporcjaBazowa { get; set; } = true;

        private readonly InsertNexoClass nexo;
        private readonly TypRejestru typRejestru;


        public Int32 RejestrVat { get; set; }

        private Int32 transakcjaVatId;

        public Int32 TransackajaVat
        {
            get { return transakcjaVatId; }
            set { transakcjaVatId = value; }
        }

        public DateTime MiesiacOdliczenia { get; set; }
        public Object RodzajZakupuId { get; set; }
        public Object OdliczenieId { get; set; }
        public Object CelZakupuId { get; set; }


        public void OnTransakcjaVatChange(Int32 transakcjaVatId)
        {
            // A Zakup register searches purchase transactions and any other type searches sales
            // ones, so the same ID can resolve differently per type.
            var transakcja = typRejestru == TypRejestru.Zakup
                ? nexo.TransakcjeZakupu.FirstOrDefault(a => a.ID == transakcjaVatId)
                : nexo.TransakcjeSprzedazy.FirstOrDefault(a => a.ID == transakcjaVatId);

            if (transakcja == null)
                return;

            RodzajZakupuId = transakcja.RodzajZakupu;


        }
        /// <summary>
        /// Only a register with a Transakcja value changes anything. The setter just stores the ID,
        /// so RodzajZakupuId is not refreshed here.
        /// </summary>
        public void OnRejestrVatChange(Int32 rejestrId)
        {
            var rejestr = typRejestru == TypRejestru.Zakup
     ? nexo.RejestryVatZakupu.FirstOrDefault(a => a.ID == rejestrId)
     : nexo.RejestryVatSprzedazy.FirstOrDefault(a => a.ID == rejestrId);

            if (rejestr == null)
                return;
            if (rejestr.Transakcja.HasValue)
            {
                TransackajaVat = rejestr.Transakcja.Value;
            }
        }
    }
}
