/*
 * Collects the data for one VAT register entry: dates, counterparty, payer-specific options,
 * currency, JPK goods groups, VAT lines and accounting settings. It implements IRejestrVat and
 * IAddedObject on top of RejestrVatBase. Each PozycjaVatInsertNexo in Pozycje carries its own
 * detail records, while Ksiegowosc holds document-level accounting choices. Every member is a
 * plain property with no logic.
 */
using Common.FK.Items;
using Common.InsertNexo.Items;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;

namespace Common.InsertNexo.Classes
{
    public class RejestrVatInsertNexoItem : RejestrVatBase, IRejestrVat, IAddedObject
    {
        #region IRejestrVat
        public DateTime? DataDokumentu { get; set; }
        public DateTime DataWystawienia { get; set; }
        public DateTime? DataZakDost { get; set; }
        public DateTime? DataOtrzymania { get; set; }

        public IKontrahentItem Podmiot { get; set; }

        /// <summary>
        /// Both flags start true on a new instance and stay true until a caller changes them.
        /// </summary>
        public Boolean CzyZapisProsty { get; set; } = true;

        public Boolean WplywNaRozliczenieVat { get; set; } = true;

        #endregion

        #region Dodatkowe Dla Platnika

        public DaneIdKodClass Opis { get; set; }

        public DateTime? MiesiacOdliczenia { get; set; }
        public Boolean OdliczajVatPoZaplacie { get; set; }
        public DaneClass RodzajZakupu { get; set; }
        public DaneClass RodzajOdliczenia { get; set; }

        public TransakcjaVatNexoItem Transakcja { get; set; }

        public RejestrVatNexoItem Rejestr { get; set; }



        #endregion

        #region Dodatkowe Dla Platnika Pojazd

        public DaneClass EkspoatacjaPojazdu { get; set; }

        #endregion

        #region Waluta

        public ValueItem Waluta { get; set; }
        public Decimal KursWaluty { get; set; }


        #endregion

        #region Dodatkowe Dla Platnika
        public ValueItem CelZakupu { get; set; }
        public ValueItem TypDokumentuJpk { get; set; }
        /// <summary>
        /// Starts as a boxed Int32 0 rather than null.
        /// </summary>
        public Object RodzajIdentyfikatoraPodatkowegoPodmiotu { get; set; } = 0;
        public Boolean ProporcjaBazowa { get; set; }
        public Boolean NieDotyczyPaliwa { get; set; }
        #endregion

        #region Ksiegowosc/Firma/ZakupPaliwa

        public Int32? UjecieWKosztach { get; set; }

        #endregion

        #region ZestawienieAsortymentuJPK_V
        //GTK
        public List<KodJPKVatItem> GrupyAsortymentuJpk { get; set; } = new List<KodJPKVatItem>();

        public List<PozycjaVatInsertNexo> Pozycje { get; set; } = new List<PozycjaVatInsertNexo>();

        #endregion
        #region Do odczytu i przeliczania
        /// <summary>
        /// These totals are only stored. Nothing here recalculates them when Pozycje changes, so
        /// they can differ from the lines' sums.
        /// </summary>
        public Decimal NettoRazem { get; set; }
        public Decimal VatRazem { get; set; }
        public Decimal BruttoRazem { get; set; }
        #endregion

        /// <summary>
        /// Created up front, so a new entry never has a null Ksiegowosc.
        /// </summary>
        public KsiegowoscNexoItem Ksiegowosc { get; set; } = new KsiegowoscNexoItem();
    }
}
