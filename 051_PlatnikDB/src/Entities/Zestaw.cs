/*
 * Maps one ZESTAW row to an NHibernate entity through NHibernate.Mapping.Attributes. The key comes
 * from a database identity column and the Platnik reference is a required many-to-one. Every other
 * member is a scalar column, mostly nullable strings and dates. Only Statuspt and Statuswr start
 * with values. All members are virtual so NHibernate can override them in lazy-loading proxies.
 */
using NHibernate.Mapping.Attributes;

namespace Platnik.DB.Entities
{
    [Class(Table = "ZESTAW")]
    public class Zestaw
    {
        /// <summary>
        /// The first argument of Id and Generator sets the order in which the attributes are
        /// written into the generated mapping, and the generator must follow its id. With the
        /// identity class, the database assigns Id when the row is inserted, so a new object holds
        /// 0 until then.
        /// </summary>
        [Id(0, Name = "Id", Column = "ID")]
        [Generator(1, Class = "identity")]
        public virtual int Id { get; set; }
        /// <summary>
        /// This is a plain int? and not a relation, so NHibernate neither loads nor checks any row
        /// this value may refer to.
        /// </summary>
        [Property(Column = "ID_ZES_NAD")]
        public virtual int? IdZesNad { get; set; }
        /// <summary>
        /// NotNull = true makes ID_PLATNIK required, so a Platnik must be assigned before saving.
        /// By NHibernate's default this reference loads as a lazy proxy, which needs an open
        /// session on first access.
        /// </summary>
        [ManyToOne(Column = "ID_PLATNIK", NotNull = true, ClassType = typeof(Platnik))]
        public virtual Platnik Platnik { get; set; }
        [Property(Column = "NUMER")]
        public virtual int Numer { get; set; }
        [Property(Column = "NAZWA", Length = 255)]
        public virtual string Nazwa { get; set; }
        /// <summary>
        /// 2147483647 is Int32.MaxValue, so this column and the others declared with it have no
        /// practical size limit. That is unlike the length-1 code columns.
        /// </summary>
        [Property(Column = "NAZWA_PLIKU_KSIMAIL", Length = 2147483647)]
        public virtual string NazwaPlikuKsimail { get; set; }
        [Property(Column = "DATA_WYS")]
        public virtual System.DateTime? DataWys { get; set; }
        [Property(Column = "DATA_POTW")]
        public virtual System.DateTime? DataPotw { get; set; }
        [Property(Column = "KANAL", Length = 1)]
        public virtual string Kanal { get; set; }
        [Property(Column = "POTWIERDZENIE", Length = 2147483647)]
        public virtual string Potwierdzenie { get; set; }
        [Property(Column = "UWAGI", Length = 2147483647)]
        public virtual string Uwagi { get; set; }
        [Property(Column = "DATA_UTW_ZEST")]
        public virtual System.DateTime? DataUtwZest { get; set; }
        [Property(Column = "DATA_ID_POTW")]
        public virtual System.DateTime? DataIdPotw { get; set; }
        [Property(Column = "ID_POTW", Length = 35)]
        public virtual string IdPotw { get; set; }
        [Property(Column = "SC_DO_POTW", Length = 2147483647)]
        public virtual string ScDoPotw { get; set; }
        [Property(Column = "SC_DO_OST", Length = 2147483647)]
        public virtual string ScDoOst { get; set; }
        [Property(Column = "PLIK_POTW", Length = 1)]
        public virtual string PlikPotw { get; set; }
        [Property(Column = "DATA_NAD")]
        public virtual System.DateTime? DataNad { get; set; }
        [Property(Column = "DATA_REJ")]
        public virtual System.DateTime? DataRej { get; set; }
        [Property(Column = "STATUSPT_AT", Length = 2147483647)]
        public virtual string StatusptAt { get; set; }
        [Property(Column = "ADRESHTTP", Length = 50)]
        public virtual string Adreshttp { get; set; }
        /// <summary>
        /// New objects start with "N" here and with "0" in Statuswr. Loading an existing row
        /// overwrites both with the stored values, null included.
        /// </summary>
        [Property(Column = "STATUSPT", Length = 1)]
        public virtual string Statuspt { get; set; } = "N";
        [Property(Column = "STATUSWR", Length = 1)]
        public virtual string Statuswr { get; set; } = "0";
        [Property(Column = "TRESC", Length = 2147483647)]
        public virtual string Tresc { get; set; }
        [Property(Column = "PRZYG_OPIS", Length = 2147483647)]
        public virtual string PrzygOpis { get; set; }
        [Property(Column = "RODZAJ_BL", Length = 2147483647)]
        public virtual string RodzajBl { get; set; }
        [Property(Column = "ID_PLIK")]
        public virtual int? IdPlik { get; set; }
        [Property(Column = "HASH")]
        public virtual int? Hash { get; set; }
        [Property(Column = "SKROT", Length = 128)]
        public virtual string Skrot { get; set; }
        /// <summary>
        /// This is a non-nullable int, so a never-assigned Inserttmp is saved as 0.
        /// </summary>
        [Property(Column = "INSERTTMP")]
        public virtual int Inserttmp { get; set; }
        [Property(Column = "ID_PRZESYLKA")]
        public virtual int? IdPrzesylka { get; set; }
        [Property(Column = "ID_AT", Length = 128)]
        public virtual string IdAt { get; set; }
        [Property(Column = "SPOSOB", Length = 1)]
        public virtual string Sposob { get; set; }
        [Property(Column = "POTW_JEDN_ZUS", Length = 10)]
        public virtual string PotwJednZus { get; set; }
        [Property(Column = "STATUSZUS", Length = 1)]
        public virtual string Statuszus { get; set; }
        [Property(Column = "STATUS_KONTROLI", Length = 1)]
        public virtual string StatusKontroli { get; set; }
        [Property(Column = "STATUSWRZUS", Length = 1)]
        public virtual string Statuswrzus { get; set; }
    }
}
