/*
 * Maps a collection message template: an action type, a name, plain and HTML body and footer
 * texts, and the scheme type it belongs to. Collection stages point back to it through their
 * SzablonId column. The stages are listed here lazily, are excluded from JSON and get no cascade.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "SzablonyWindykacji")]
    public class SzablonWindykacji : EntityCore
    {
        [Property(NotNull = true)]
        public virtual TypDzialania Typ { get; set; }

        [Property(NotNull = true, Length = 200)]
        public virtual string Nazwa { get; set; }

        [Property(NotNull = true)]
        public virtual bool Nieaktywny { get; set; }

        /// <summary>
        /// Tresc is the only body text marked NotNull, so a template needs a plain body even when
        /// only the HTML versions are used.
        /// </summary>
        [Property(NotNull = true, Length = 200000)]
        public virtual string Tresc { get; set; }

        [Property(Length = 999999)]
        public virtual string TrescHTML { get; set; }

        [Property(Length = 9999999)]
        public virtual string StopkaHTML { get; set; }

        [Property(Length = 9999999)]
        public virtual string Stopka { get; set; }

        [Property]
        public virtual TypSchematuWindyk TypSchematu { get; set; }

        /// <summary>
        /// With no cascade, deleting a template does not touch its stages. Stages that still point
        /// to it through SzablonId block the delete through the foreign key.
        /// </summary>
        [JsonIgnore]
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "SzablonId", ForeignKey = "FK_EtapWindykacji_Szablon_Id")]
        [OneToMany(2, ClassType = typeof(EtapWindykacji))]
        public virtual IList<EtapWindykacji> EtapyWindykacji { get; set; }

        public SzablonWindykacji()
        {
            EtapyWindykacji = new List<EtapWindykacji>();
        }
    }
}
