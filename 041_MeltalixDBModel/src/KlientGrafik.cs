/*
 * Maps one row of the KlientGrafik table through NHibernate attributes: a Kontrahenci link read
 * from column IDKlient, a six-character indexed Okres, a block of bool and BoolDeklFlag columns,
 * four send flags and a long Notatka text. Its GrafikElement rows are reached through a lazy bag
 * keyed by KlientGrafikId. Cascade is none, so saving or deleting a KlientGrafik does not save or
 * delete those elements; each one must be persisted on its own.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "KlientGrafik")]
    public class KlientGrafik : EntityCore
    {
        /// <summary>
        /// Starts the bag as an empty list so code can add elements to a new, unsaved instance
        /// without a null check; NHibernate sets its own collection here when it loads an entity.
        /// </summary>
        public KlientGrafik()
        {
            GrafikElements = new List<GrafikElement>();
        }

        #region Properties
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "IDKlient")]
        public virtual Kontrahenci Kontrahent { get; set; }

        /// <summary>
        /// The column is required and holds at most six characters; the named index covers it for
        /// lookups by Okres.
        /// </summary>
        [Property(NotNull = true, Length = 6, Index = "klient_grafik_okres_index")]
        public virtual string Okres { get; set; }

        #region zaznaczone pola na liscie Elementy
        [Property(NotNull = true)]
        public virtual bool Ksiegowanie { get; set; }
        [Property(NotNull = true)]
        public virtual bool ListaPlac { get; set; }
        [Property(NotNull = true)]
        public virtual bool Amortyzacja { get; set; }
        /// <summary>
        /// Each _2 property has a plain bool of the same stem further down, but the two are
        /// separate columns and nothing in this class keeps them in step.
        /// </summary>
        [Property]
        public virtual BoolDeklFlag Pit5_2 { get; set; }
        [Property]
        public virtual BoolDeklFlag Pit5L_2 { get; set; }
        [Property(NotNull = true)]
        public virtual BoolDeklFlag Vat7_2 { get; set; }
        [Property]
        public virtual BoolDeklFlag Vat27_2 { get; set; }
        [Property]
        public virtual BoolDeklFlag VatUE_2 { get; set; }
        [Property]
        public virtual BoolDeklFlag Vat9M_2 { get; set; }
        [Property]
        public virtual BoolDeklFlag JPK_2 { get; set; }
        /// <summary>
        /// VIU_DO and VAT8 have no plain bool partner, while CIT and MPP below have no BoolDeklFlag
        /// partner.
        /// </summary>
        [Property]
        public virtual BoolDeklFlag VIU_DO { get; set; }
        [Property]
        public virtual BoolDeklFlag VAT8 { get; set; }
        [Property]
        public virtual bool Pit5 { get; set; }
        [Property]
        public virtual bool Pit5L { get; set; }
        [Property(NotNull = true)]
        public virtual bool Vat7 { get; set; }
        [Property]
        public virtual bool Vat27 { get; set; }
        [Property]
        public virtual bool VatUE { get; set; }
        [Property]
        public virtual bool Vat9M { get; set; }
        [Property]
        public virtual bool JPK { get; set; }
        [Property]
        public virtual bool CIT { get; set; }
        [Property]
        public virtual bool MPP { get; set; }
        #endregion

        /// <summary>
        /// ToSend is the only one of the four send flags mapped without NotNull.
        /// </summary>
        [Property]
        public virtual bool ToSend { get; set; }
        [Property(NotNull = true)]
        public virtual bool SendWWWOnline { get; set; }
        [Property(NotNull = true)]
        public virtual bool SendSMS { get; set; }
        [Property(NotNull = true)]
        public virtual bool SendEmail { get; set; }


        /// <summary>
        /// A length this large asks the dialect for its large-text column type rather than a short
        /// bounded string.
        /// </summary>
        [Property(Length = 99999999)]
        public virtual string Notatka { get; set; }
        #endregion

        #region OneToMany
        /// <summary>
        /// The indexes 0, 1 and 2 fix the order in which the bag, key and one-to-many elements are
        /// written. KlientGrafikId lives on the GrafikElement table under foreign key
        /// FK_KlientGrafik_GrafikElements, and the lazy bag loads on first access, which needs an
        /// open session.
        /// </summary>
        [Bag(0, Cascade = "none", Lazy = CollectionLazy.True), Key(1, Column = "KlientGrafikId", ForeignKey = "FK_KlientGrafik_GrafikElements"), OneToMany(2, ClassType = typeof(GrafikElement))]
        public virtual IList<GrafikElement> GrafikElements { get; set; }
        #endregion
    }
}
