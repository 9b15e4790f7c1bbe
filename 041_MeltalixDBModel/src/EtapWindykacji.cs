using System;
using Newtonsoft.Json;
using NHibernate.Mapping.Attributes;

using Common.Enums;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "EtapyWindykacji")]
    public class EtapWindykacji : EntityCore
    {
        [JsonIgnore]
        [ManyToOne(ClassType = typeof(SchematWindykacji), Column = "SchematId")]
        public virtual SchematWindykacji Schemat { get; set; }

        [Property(NotNull = true)]
        public virtual TypDzialania Typ { get; set; }

        /// <summary>
        /// The index speeds lookups by Kod but is not unique, so two stages may share a code.
        /// </summary>
        [Property(Length = 100, NotNull = true, Index = "kod_etapwindykacji_index")]
        public virtual String Kod { get; set; }

        [Property(Length = 300, NotNull = true)]
        public virtual String Nazwa { get; set; }

        [Property(NotNull = true)]
        public virtual Int32 Termin { get; set; }

        [Property(Length = 300)]
        public virtual String Temat { get; set; }

        [JsonIgnore]
        [ManyToOne(ClassType = typeof(SzablonWindykacji), Column = "SzablonId")]
        public virtual SzablonWindykacji SzablonWiadomosci { get; set; }

        [Property(NotNull = true)]
        public virtual Boolean ZadanieCRM { get; set; }

        [JsonIgnore]
        [ManyToOne(ClassType = typeof(DokumentSzablon), Column = "DokumentSzablonId")]
        public virtual DokumentSzablon SzablonDokumentu { get; set; }

        [JsonIgnore]
        [Property]
        public virtual Boolean GenerujWydruk { get; set; }

        [JsonIgnore]
        [Property]
        public virtual String WydrukFkID { get; set; }

        [Property]
        public virtual Nullable<Int64> SendTime { get; set; }

        [Property]
        public virtual Boolean SendWeekend { get; set; }

        [Property]
        public virtual Boolean SendAllInvoices { get; set; }

        [Bag(Lazy = CollectionLazy.True, Cascade = "none", Fetch = CollectionFetchMode.Subselect)]
        [Key(Column = "EtapWinId", ForeignKey = "FK_EtapWindyk_ToDo")]
        [OneToMany(ClassType = typeof(TelteViaToDo))]
        public virtual IList<TelteViaToDo> ToDoList { get; set; }

        public EtapWindykacji()
        {
            ToDoList = new List<TelteViaToDo>();
        }
    }
}
