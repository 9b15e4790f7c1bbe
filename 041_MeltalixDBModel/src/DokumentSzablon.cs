/*
 * Maps a document template to DokumentySzablon: its number, DocumentTyp, index and text body, all
 * required. Its EtapWindykacji stages form a child collection keyed on DokumentSzablonId.
 */
using Common.Enums;
using Newtonsoft.Json;
using NHibernate.Mapping.Attributes;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "DokumentySzablon")]
    public class DokumentSzablon : EntityCore
    {

        public DokumentSzablon()
        {
            // Empty list for new instances so stages can be added before the template is saved.
            EtapyWindykacji = new List<EtapWindykacji>();
        }

        [Property(NotNull = true, Length = 300)]
        public virtual string Numer { get; set; }

        [Property(NotNull = true)]
        public virtual DocumentTyp Typ { get; set; }

        [Property(NotNull = true)]
        public virtual int DocIndex { get; set; }

        [Property(NotNull = true, Length = 200000)]
        public virtual string Tresc { get; set; }

        /// <summary>
        /// All-delete-orphan removes stages that are dropped from the list or whose template is
        /// deleted. JsonIgnore leaves the collection out of Json.NET output.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "All-Delete-Orphan")]
        [JsonIgnore]
        [Key(1, Column = "DokumentSzablonId", ForeignKey = "FK_EtapWindykacji_Id")]
        [OneToMany(2, ClassType = typeof(EtapWindykacji))]
        public virtual IList<EtapWindykacji> EtapyWindykacji { get; set; }
    }
}
