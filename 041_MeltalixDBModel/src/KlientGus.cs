/*
 * Maps the KlientGus table through NHibernate attributes: a Kontrahenci link via ID_Kontrahent,
 * text columns for name, identifiers, address and contact data, three optional dates and a
 * required DataAktualnosci. Its KlientPkd rows hang off a lazy, non-cascading bag keyed by
 * ID_KlientGus. KlientPkd maps that same column as its own many-to-one back to KlientGus, so both
 * ends of the relation share one foreign key column.
 */
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "KlientGus")]
    public class KlientGus : EntityCore
    {
        public KlientGus()
        {
            // An empty list lets new instances take KlientPkd entries at once; saving still has to
            // be done for each KlientPkd, as the bag does not cascade.
            KlientPKD = new List<KlientPkd>();
        }

        #region Properties

        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahent")]
        public virtual Kontrahenci Kontrahenci { get; set; }

        [Property(NotNull = true, Length = 300)]
        public virtual string Nazwa { get; set; }

        [Property(NotNull = false, Length = 50)]
        public virtual string REGON { get; set; }

        /// <summary>
        /// Required and limited to ten characters, so a value with separators or a prefix longer
        /// than that does not fit the column.
        /// </summary>
        [Property(NotNull = true, Length = 10)]
        public virtual string NIP { get; set; }

        /// <summary>
        /// These three dates are nullable, so a missing date is stored as null; DataAktualnosci
        /// below is a plain DateTime, so an instance never given a value carries default(DateTime).
        /// </summary>
        [Property(NotNull = false)]
        public virtual DateTime? DataWpisu { get; set; }

        [Property(NotNull = false)]
        public virtual DateTime? DataPowstania { get; set; }

        [Property(NotNull = false)]
        public virtual DateTime? DataRozpDzial { get; set; }

        /// <summary>
        /// Kraj through Poczta, NrDomu and KodPocztowy are required, while Ulica, NrLokalu and the
        /// contact columns accept null.
        /// </summary>
        [Property(NotNull = true, Length = 50)]
        public virtual string Kraj { get; set; }

        [Property(NotNull = true, Length = 50)]
        public virtual string Wojewodztwo { get; set; }

        [Property(NotNull = true, Length = 50)]
        public virtual string Powiat { get; set; }

        [Property(NotNull = true, Length = 50)]
        public virtual string Gmina { get; set; }

        [Property(NotNull = true, Length = 50)]
        public virtual string Miejscowosc { get; set; }

        [Property(NotNull = true, Length = 50)]
        public virtual string Poczta { get; set; }

        [Property(NotNull = false, Length = 100)]
        public virtual string Ulica { get; set; }

        [Property(NotNull = true, Length = 20)]
        public virtual string NrDomu { get; set; }

        [Property(NotNull = false, Length = 20)]
        public virtual string NrLokalu { get; set; }

        [Property(NotNull = false, Length = 20)]
        public virtual string Telefon { get; set; }

        [Property(NotNull = false, Length = 20)]
        public virtual string Faks { get; set; }

        [Property(NotNull = false, Length = 100)]
        public virtual string Email { get; set; }

        [Property(NotNull = false, Length = 100)]
        public virtual string StronaWWW { get; set; }

        [Property(NotNull = true)]
        public virtual DateTime DataAktualnosci { get; set; }

        /// <summary>
        /// At most six characters here, against seven for KodPocztowy in Kontakt.
        /// </summary>
        [Property(NotNull = true, Length = 6)]
        public virtual string KodPocztowy { get; set; }

        #endregion

        #region OneToMany
        /// <summary>
        /// The key column ID_KlientGus sits on the KlientPKD table under foreign key
        /// FK_KlientPKD_KlientGus.
        /// </summary>
        [Bag(0, Cascade = "none", Lazy = CollectionLazy.True), Key(1, Column = "ID_KlientGus", ForeignKey = "FK_KlientPKD_KlientGus"), OneToMany(2, ClassType = typeof(KlientPkd))]
        public virtual IList<KlientPkd> KlientPKD { get; set; }
        #endregion


    }
}
