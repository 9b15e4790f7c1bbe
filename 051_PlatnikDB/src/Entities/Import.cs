/*
 * Maps one IMPORT row for NHibernate: a required link to its Platnik, the user id as a plain
 * integer, a one-letter status, start and end times, two unbounded text lists and a set of
 * counters. Most counters come in pairs: a plain column and one suffixed _BLW. Every counter is a
 * nullable int. A row saved before they are filled holds NULL, not 0, so readers must treat null
 * apart from zero.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Platnik.DB.Entities
{
    [Class(Table = "IMPORT")]
    public class Import
    {
        /// <summary>
        /// Identity generator: Id stays 0 on a new object until the database assigns it on insert.
        /// </summary>
        [Id(Name = "Id", Column = "ID"), Generator(Class ="identity")]
        public virtual int Id { get; set; }

        /// <summary>
        /// Loaded as a Platnik entity, not an id. NotNull makes NHibernate reject saving an Import
        /// whose Platnik is null.
        /// </summary>
        [ManyToOne(Column = "ID_PLATNIK", ClassType = typeof(Platnik), NotNull = true)]
        public virtual Platnik Platnik { get; set; }

        /// <summary>
        /// Kept as a raw integer, unlike the Platnik link, so no user entity is loaded or checked.
        /// </summary>
        [Property(Column = "ID_UZYTKOWNIK")]
        public virtual int IdUzytkownik { get; set; }

        [Property(Column = "STATUS", Length = 1)]
        public virtual string Status { get; set; }

        /// <summary>
        /// Both dates are nullable, so a row can exist with no start or end time set.
        /// </summary>
        [Property(Column = "DATA_ROZP")]
        public virtual DateTime? DataRozp { get; set; }

        [Property(Column = "DATA_ZAK")]
        public virtual DateTime? DataZak { get; set; }

        [Property(Column = "RODZAJ", Length = 5)]
        public virtual string Rodzaj { get; set; }

        /// <summary>
        /// Length int.MaxValue keeps this list, and the one below, from being held to a fixed
        /// column width.
        /// </summary>
        [Property(Column = "LISTA_PLIKOW", Length = int.MaxValue)]
        public virtual string ListaPlikow { get; set; }

        [Property(Column = "LISTA_BLAD_STR", Length = int.MaxValue)]
        public virtual string ListaBladStr { get; set; }

        [Property(Column = "POMINIETE_FILTR")]
        public virtual int? PominieteFiltr { get; set; }

        [Property(Column = "POMINIETE_FILTR_BLW")]
        public virtual int? PominieteFiltrBlw { get; set; }

        [Property(Column = "POMINIETE_DOK")]
        public virtual int? PominieteDok { get; set; }

        [Property(Column = "POMINIETE_DOK_BLW")]
        public virtual int? PominieteDokBlw { get; set; }

        [Property(Column = "BEZ_ID_PLATNIKA")]
        public virtual int? BezIdPlatnika { get; set; }

        [Property(Column = "BEZ_ID_UBEZP")]
        public virtual int? BezIdUbezp { get; set; }

        [Property(Column = "BEZ_ID_UBEZP_BLW")]
        public virtual int? BezIdUbezpBlw { get; set; }

        [Property(Column = "BLEDY_KRYT")]
        public virtual int? BledyKryt { get; set; }

        [Property(Column = "BLEDY_KRYT_BLW")]
        public virtual int? BledyKrytBlw { get; set; }

        [Property(Column = "DO_WYJASNIENIA")]
        public virtual int? DoWyjasnienia { get; set; }

        [Property(Column = "DO_WYJASNIENIA_BLW")]
        public virtual int? DoWyjasnieniaBlw { get; set; }

        [Property(Column = "LICZBA_ZAIMP")]
        public virtual int? LiczbaZaimp { get; set; }

        [Property(Column = "LICZBA_ZAIMP_BLW")]
        public virtual int? LiczbaZaimpBlw { get; set; }

        [Property(Column = "NOWE")]
        public virtual int? Nowe { get; set; }

        [Property(Column = "NOWE_BLW")]
        public virtual int? NoweBlw { get; set; }

        [Property(Column = "NADPISANE")]
        public virtual int? Nadpisane { get; set; }

        [Property(Column = "NADPISANE_BLW")]
        public virtual int? NadpisaneBlw { get; set; }

        [Property(Column = "SUMOWANE")]
        public virtual int? Sumowane { get; set; }

        [Property(Column = "SUMOWANE_BLW")]
        public virtual int? SumowaneBlw { get; set; }

        [Property(Column = "UBEZP_NOWE")]
        public virtual int? UbezpNowe { get; set; }

        [Property(Column = "UBEZP_ZMIENIONE")]
        public virtual int? UbezpZmienione { get; set; }

        [Property(Column = "ZAKRES_ZAS")]
        public virtual int? ZakresZas { get; set; }

        [Property(Column = "INSERTTMP")]
        public virtual int? Inserttmp { get; set; }
    }
}
