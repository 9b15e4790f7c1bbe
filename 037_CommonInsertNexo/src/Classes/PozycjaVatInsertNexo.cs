/*
 * Represents one VAT line by extending PozycjaVatBase with a category, a flat-rate value and a
 * list of detail records. The constructor sets the register type, defaults the rate to the one
 * named "23" and adds exactly one DaneSzczegolowePozycjiNexo bound to the same register type.
 * InitSzczegoly then writes only into that first entry, so it relies on the constructor having
 * run.
 */
using Common.Enums;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.InsertNexo.Classes
{
    public class PozycjaVatInsertNexo : PozycjaVatBase
    {

        public PozycjaVatInsertNexo(InsertNexoClass nexo, TypRejestru typRej, List<StawkaVat> stawki_vat) : base(stawki_vat)
        {
            TypRejestru = typRej;
            // Requires stawki_vat to contain a rate whose Nazwa is "23".
            IdStawka = stawki_vat.FirstOrDefault(a => a.Nazwa == "23").ID;
            Szczegoly.Add(new DaneSzczegolowePozycjiNexo(nexo, typRej));
        }

        public Object KategoriaId { get; set; }
        public string KategoriaOpis { get; set; } = String.Empty;

        public Object StawkaRyczaltu { get; set; }

        public List<DaneSzczegolowePozycjiNexo> Szczegoly { get; set; } = new List<DaneSzczegolowePozycjiNexo>();

        #region MEtody

        /// <summary>
        /// Byte arguments are widened to Int32 before being boxed into the Object properties, so
        /// rodzajZakId = 2 stores an Int32 2. Null arguments leave the current value, so
        /// ProporcjaBazowa stays true.
        /// </summary>
        public void InitSzczegoly(Int32 rejestrId, Int32 transId, Byte? rodzajZakId, Byte? odliczeniaId, Int32? celZakupuId, Boolean? pb)
        {
            Szczegoly[0].RejestrVat = rejestrId;
            Szczegoly[0].TransackajaVat = transId;

            if (rodzajZakId.HasValue)
            {
                Szczegoly[0].RodzajZakupuId = Convert.ToInt32(rodzajZakId.Value);
            }
            if (odliczeniaId.HasValue)
            {
                Szczegoly[0].OdliczenieId = Convert.ToInt32(odliczeniaId.Value);
            }
            if (celZakupuId.HasValue)
            {
                Szczegoly[0].CelZakupuId = Convert.ToInt32(celZakupuId.Value);

            }
            if (pb.HasValue)
            {
                Szczegoly[0].ProporcjaBazowa = pb.Value;

            }
        }
        #endregion


    }
}
