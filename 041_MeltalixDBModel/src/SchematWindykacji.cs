/*
 * Maps a collection (windykacja) scheme row to the SchematyWindykacji table through NHibernate
 * attributes, and links it to one email template and to four child collections. Stages and invoice
 * links are owned by the scheme, so they are saved and deleted with it. Client rows only follow
 * saves. Every collection is lazy and fetched by subselect, so touching one scheme's collection
 * loads that collection for all schemes from the same query in one extra statement. The JsonIgnore
 * attributes keep the template and the collections out of Newtonsoft serialization, which stops
 * JSON output from walking into lazy proxies.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "SchematyWindykacji")]
    public class SchematWindykacji : EntityCore
    {
        /// <summary>
        /// The named unique key makes the database reject a second scheme with the same Kod. A
        /// duplicate code fails at flush or commit, not when the property is set.
        /// </summary>
        [Property(NotNull = true, Length = 100, Unique = true, UniqueKey = "Unique_Kod_SchematyWindykacji")]
        public virtual string Kod { get; set; }

        [Property(NotNull = true, Length = 300)]
        public virtual string Nazwa { get; set; }

        [Property(NotNull = true)]
        public virtual bool Domyslny { get; set; }

        [Property(NotNull = true)]
        public virtual bool Nieaktywny { get; set; }

        [Property]
        public virtual bool MailAfterPay { get; set; }

        [Property(Length = 300)]
        public virtual string TematWiadomosciEmail { get; set; }

        [Property]
        public virtual TypSchematuWindyk TypSchematu { get; set; }

        /// <summary>
        /// The SzablonWinId column may be null, since the ManyToOne sets no NotNull.
        /// SzablonWindykacji maps the reverse side through its EtapyWindykacji bag, not through
        /// this column.
        /// </summary>
        [JsonIgnore]
        [ManyToOne(Column = "SzablonWinId", ClassType = typeof(SzablonWindykacji))]
        public virtual SzablonWindykacji SzablonEmail { get; set; }

        /// <summary>
        /// All-Delete-Orphan makes NHibernate save new stages with the scheme. It deletes a stage
        /// row when the stage is removed from this list, or when the scheme itself is deleted.
        /// </summary>
        [JsonIgnore]
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "All-Delete-Orphan", Fetch = CollectionFetchMode.Subselect)]
        [Key(1, Column = "SchematId", ForeignKey = "FK_Schemat_Id")]
        [OneToMany(2, ClassType = typeof(EtapWindykacji))]
        public virtual IList<EtapWindykacji> EtapyWindykacji { get; set; }

        /// <summary>
        /// This cascade is save-update, so deleting the scheme or removing a client from this list
        /// only clears the link and keeps the client rows.
        /// </summary>
        [JsonIgnore]
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "save-update", Fetch = CollectionFetchMode.Subselect)]
        [Key(1, Column = "SchematWindykacjiId", ForeignKey = "FK_Schemat_Kontrahent_Id")]
        [OneToMany(2, ClassType = typeof(Kontrahenci))]
        public virtual IList<Kontrahenci> Kontrahenci { get; set; }

        /// <summary>
        /// The same cascade applies through the second foreign key, so clients linked as note
        /// recipients are only unlinked when the scheme is deleted.
        /// </summary>
        [JsonIgnore]
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "save-update", Fetch = CollectionFetchMode.Subselect)]
        [Key(1, Column = "SchematWindykacjiNotId", ForeignKey = "FK_SchematNot_Kontrahent_Id")]
        [OneToMany(2, ClassType = typeof(Kontrahenci))]
        public virtual IList<Kontrahenci> KontrahenciNoty { get; set; }

        /// <summary>
        /// Uses the same owning cascade as the stages. Removing an invoice link from this list
        /// deletes its SchematWindFakturaFk row instead of only clearing SchematWindykacjiId.
        /// </summary>
        [JsonIgnore]
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "All-Delete-Orphan", Fetch = CollectionFetchMode.Subselect)]
        [Key(1, Column = "SchematWindykacjiId", ForeignKey = "FK_Schemat_SchematWindFakturaFk")]
        [OneToMany(2, ClassType = typeof(SchematWindFakturaFk))]
        public virtual IList<SchematWindFakturaFk> Faktury { get; set; }

        /// <summary>
        /// Starts every list empty so a new scheme can take children before its first save without
        /// null checks. For a loaded scheme, NHibernate sets its own lazy collections in place of
        /// these lists.
        /// </summary>
        public SchematWindykacji()
        {
            EtapyWindykacji = new List<EtapWindykacji>();
            Faktury = new List<SchematWindFakturaFk>();
            KontrahenciNoty = new List<Kontrahenci>();
            Kontrahenci = new List<Kontrahenci>();
        }
    }
}
