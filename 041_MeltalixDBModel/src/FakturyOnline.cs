/*
 * Invoice header stored in FakturyOnline and linked to a Kontrahenci record. It keeps its own copy
 * of the Knt name, address and NIP fields alongside dates, payment method, totals and correction
 * fields. Its PozycjeVatOnline rows are joined through the ID_Fvat column. No column is marked
 * NotNull, so most values may come back null. The strings defaulted to String.Empty start empty,
 * not null, on a new object.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NHibernate.Mapping.Attributes;

using Common.Enums;

namespace Meltalix.DB.Model
{
    [Class(Table = "FakturyOnline")]
    public class FakturyOnline : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahent")]
        public virtual Kontrahenci Kontrahenci { get; set; }

        [Property(Length = 100)]
        public virtual String Id_mob { get; set; }
        [Property]
        public virtual Nullable<TypeFakturyOnline> Typ { get; set; }
        [Property(Length = 200)]
        public virtual String Numer { get; set; }
        [Property]
        public virtual Nullable<DateTime> DataWystawienia { get; set; }
        [Property]
        public virtual Nullable<DateTime> DataSprzedazy { get; set; }
        [Property]
        public virtual Nullable<DateTime> TerminPlatnosci { get; set; }
        [Property]
        public virtual Nullable<MetodaPlatnosciFvatOnline> MetodaPlatnosci { get; set; }
        [Property(Length = 100)]
        public virtual String MiejsceWystawienia { get; set; }
        [Property(Length = 300)]
        public virtual String NazwaKnt { get; set; }
        [Property(Length = 100)]
        public virtual String UlicaKnt { get; set; }
        [Property(Length = 100)]
        public virtual String NrDomuKnt { get; set; }
        [Property(Length = 30)]
        public virtual String NrLokaluKnt { get; set; }
        [Property(Length = 100)]
        public virtual String MiejscowoscKnt { get; set; }
        [Property(Length = 50)]
        public virtual String KodPocztowyKnt { get; set; }
        [Property(Length = 100)]
        public virtual String PocztaKnt { get; set; }
        [Property(Length = 15)]
        public virtual String NIPKnt { get; set; }
        /// <summary>
        /// The three totals are stored as given. Nothing here derives BruttoRazem from NettoRazem
        /// and VatRazem, so keeping them consistent rests with the code that sets them.
        /// </summary>
        [Property]
        public virtual Nullable<decimal> NettoRazem { get; set; }
        [Property]
        public virtual Nullable<decimal> VatRazem { get; set; }
        [Property]
        public virtual Nullable<decimal> BruttoRazem { get; set; }
        [Property]
        public virtual Nullable<Boolean> Zaplacono { get; set; }
        [Property(Length = 999999)]
        public virtual String Notatki { get; set; }
        [Property]
        public virtual Nullable<bool> Zatwierdzona { get; set; }
        /// <summary>
        /// IsKorekta is a plain bool, so it is false on a new object. Zaplacono and Zatwierdzona
        /// are nullable and start as null.
        /// </summary>
        [Property]
        public virtual bool IsKorekta { get; set; }
        [Property(Length = 200)]
        public virtual String NrFvatKorygowanej { get; set; } = String.Empty;
        [Property]
        public virtual Nullable<DateTime> DataFvatKorygowanej { get; set; }
        [Property]
        public virtual Identyfikator Identyfikator { get; set; }
        [Property]
        public virtual FakturyOnlineFlag FakturyOnlineFlag { get; set; }
        [Property(Length = 200)]
        public virtual String KodyGTU { get; set; } = String.Empty;
        [Property(Length = 200)]
        public virtual String ProceduryVat { get; set; } = String.Empty;
        [Property(Length = 100)]
        public virtual String IdFk { get; set; } = String.Empty;
        /// <summary>
        /// Indexed without uniqueness, so many invoices may share a UserImport value.
        /// </summary>
        [Property(Length = 100, Index = "fakturyonline_userimport_index")]
        public virtual String UserImport { get; set; } = String.Empty;

        /// <summary>
        /// Lazy with no cascade. The positions load on first access, which needs the session still
        /// open, and each PozycjeVatOnline must be saved on its own.
        /// </summary>
        [Bag(Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(Column = "ID_Fvat", ForeignKey = "FK_PozycjeVatOnline_FakturyOnline")]
        [OneToMany(ClassType = typeof(PozycjeVatOnline))]
        public virtual IList<PozycjeVatOnline> PozycjeVatOnline { get; set; }

        /// <summary>
        /// Gives a new invoice an empty list instead of null.
        /// </summary>
        public FakturyOnline()
        {
            PozycjeVatOnline = new List<PozycjeVatOnline>();
        }
    }
}
