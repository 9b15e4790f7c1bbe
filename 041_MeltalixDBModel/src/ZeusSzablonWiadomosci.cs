/*
 * Maps table ZeusSzablonyWiadomosci, a message template of a TypSzablonu with content, name,
 * subject and a GlownySzablon switch. Two KlientPlatnik collections read the rows that point to
 * the template through SzablonEmailEd and through SzablonSmsId respectively.
 */
using NHibernate.Mapping.Attributes;
using System.Collections.Generic;
using Common.Enums;

namespace Meltalix.DB.Model
{
    [Class(Table = "ZeusSzablonyWiadomosci")]
    public class ZeusSzablonWiadomosci : EntityCore
    {
        public ZeusSzablonWiadomosci()
        {
            // Both lists start empty for new templates; loaded templates get NHibernate's
            // collections instead.
            this.SzablonyEmailKlientow = new List<KlientPlatnik>();
            this.SzablonySmsKlientow = new List<KlientPlatnik>();
        }

        [Property(NotNull = true)]
        public virtual TypSzablonu TypSzablonu { get; set; }

        /// <summary>
        /// Loaded lazily, and with subselect fetch one query fills this collection for every
        /// template loaded by the same query; cascade none means KlientPlatnik rows are saved on
        /// their own.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none", Fetch = CollectionFetchMode.Subselect)]
        [Key(1, Column = "SzablonEmailEd", ForeignKey = "FK_SzablonEmail_KlientPlatnik")]
        [OneToMany(2, ClassType = typeof(KlientPlatnik))]
        public virtual IList<KlientPlatnik> SzablonyEmailKlientow { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none", Fetch = CollectionFetchMode.Subselect)]
        [Key(1, Column = "SzablonSmsId", ForeignKey = "FK_SzablonSMS_KlientPlatnik")]
        [OneToMany(2, ClassType = typeof(KlientPlatnik))]
        public virtual IList<KlientPlatnik> SzablonySmsKlientow { get; set; }

        [Property(Length = 1000, NotNull = true)]
        public virtual string Tresc { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string Nazwa { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string Temat { get; set; } = string.Empty;

        /// <summary>
        /// New templates start as main templates unless this is set to false.
        /// </summary>
        [Property()]
        public virtual bool GlownySzablon { get; set; } = true;
    }
}
