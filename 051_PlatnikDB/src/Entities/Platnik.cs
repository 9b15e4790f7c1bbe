/*
 * Maps the PLATNIK table and implements IPlatnik. No Column is given, so each column takes its
 * property's name. One-letter codes are held as char, and dates use DateTimeNoMs. Three lazy lists
 * hold child rows keyed by ID_PLATNIK. Cascade is none, so saving a Platnik does not save those
 * children; each child needs its own save.
 */
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;
using Zeus.Logic.Interfaces;

namespace Platnik.DB.Entities
{
    [Class(Table = "PLATNIK")]
    public class Platnik : IPlatnik
    {

        [Id(Name = "ID"), Generator(Class = "identity")]
        public virtual int ID { get; set; }

        [Property(Length = 31)]
        public virtual string NAZWASKR { get; set; }

        /// <summary>
        /// char, not string, so a new object holds '\0' until set, and the value is always exactly
        /// one character.
        /// </summary>
        [Property(Length = 1)]
        public virtual char STATUSWR { get; set; }

        [Property(Length = 1)]
        public virtual char STATUSPT { get; set; }

        [Property()]
        public virtual int IDBIURARACH { get; set; }

        /// <summary>
        /// DateTimeNoMs drops milliseconds: 10:15:30.250 is saved as 10:15:30, so a reread value
        /// can differ from the original in its milliseconds.
        /// </summary>
        [Property(Type = "DateTimeNoMs")]
        public virtual DateTime? DATAOD {get;set;}

        [Property(Type = "DateTimeNoMs")]
        public virtual DateTime? DATADO { get; set; }

        [Property()]
        public virtual int ID_DOK_ZGL { get; set; }

        [Property()]
        public virtual int ID_DOK_WYR { get; set; }

        [Property()]
        public virtual int ID_UZYTKOWNIK { get;  set; }

        [Property(Type = "DateTimeNoMs")]
        public virtual DateTime? DATA_UTW { get; set; }

        [Property(Type = "DateTimeNoMs")]
        public virtual DateTime? DATARDZIAL { get; set; }

        [Property()]
        public virtual int INSERTTMP { get; set; }

        [Property(Length = 1)]
        public virtual char ZKPRCHR { get; set; }

        [Property()]
        public virtual int ID_PL_ZUS { get; set; }

        [Property(Length = 1)]
        public virtual char CECHA_PLATNIKA { get; set; }

        [Property(Length = 5)]
        public virtual string DOK_ZGLOSZ { get; set; }

        [Property(Length = 31)]
        public virtual string NAZWA_SKR_B_RACH { get; set; }

        [Property(Length = 10)]
        public virtual string NIP_B_RACH { get; set; }

        [Property(Length = 14)]
        public virtual string REGON_B_RACH {get;set;}

        [Property(Length = 1)]
        public virtual char STATUS_AKTYWNOSCI { get; set; }

        [Property(Length = 1)]
        public virtual char STATUS_POTW_W_ZUS { get; set; }

        [Property(Type = "DateTimeNoMs")]
        public virtual DateTime? ZNACZNIK_CZASU { get; set; }

        [Property(Type = "DateTimeNoMs")]
        public virtual DateTime? DATA_POTW_W_ZUS { get; set; }

        [Property(Length = 1)]
        public virtual char STATUS_WER_AUT { get; set; }

        [Property(Length = 40)]
        public virtual string SKROT_DANYCH { get; set; }

        [Property()]
        public virtual int NR_DZIAL { get; set; }

        [Property()]
        public virtual int LICZBA_UBEZP { get; set; }

        /// <summary>
        /// The numbers 0, 1 and 2 place bag, key and one-to-many in that order in the generated
        /// mapping. Lazy means the list is read on first access, which needs its session still
        /// open. Subselect then fills this list for every Platnik from the same query in one extra
        /// select. The two bags below work the same way.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Fetch = CollectionFetchMode.Subselect, Cascade = "none")]
        [Key(1, Column = "ID_PLATNIK")]
        [OneToMany(2, ClassType = typeof(Ubezpieczony))]
        public virtual IList<Ubezpieczony> Ubezpieczeni { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Fetch = CollectionFetchMode.Subselect, Cascade = "none")]
        [Key(1, Column = "ID_PLATNIK")]
        [OneToMany(2, ClassType = typeof(UbezpZusrca))]
        public virtual IList<UbezpZusrca> UbezZusRCA { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Fetch = CollectionFetchMode.Subselect, Cascade = "none")]
        [Key(1, Column = "ID_PLATNIK")]
        [OneToMany(2, ClassType = typeof(PlatnIdent))]
        public virtual IList<PlatnIdent> PlatnIdents { get; set; }


        /// <summary>
        /// Gives a new, unsaved Platnik empty lists instead of null. For loaded objects, NHibernate
        /// sets its own lazy collections through the setters.
        /// </summary>
        public Platnik()
        {
            Ubezpieczeni = new List<Ubezpieczony>();
            UbezZusRCA = new List<UbezpZusrca>();
            PlatnIdents = new List<PlatnIdent>();
        }


    }

}
