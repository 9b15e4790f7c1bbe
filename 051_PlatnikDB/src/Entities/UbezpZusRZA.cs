/*
 * Maps one row of UBEZP_ZUSRZA through NHibernate attributes, with foreign keys to a Platnik and
 * an Ubezpieczony and a required parent document number. It shares the identity, personal-data and
 * status columns of UbezpZusRSA but carries a base amount and several nullable amounts instead.
 * NHibernate loads and saves it; the class performs no checks of its own.
 */
using NHibernate.Mapping.Attributes;

namespace Platnik.DB.Entities
{
    [Class(Table = "UBEZP_ZUSRZA")]
    public class UbezpZusRZA
    {
        /// <summary>
        /// The key is assigned by the caller, not generated, because no Generator attribute is
        /// given; set it before saving.
        /// </summary>
        [Id(Column = "ID_DOKUMENT", Name = "IdDokument")]
        public virtual int IdDokument { get; set; }

        [ManyToOne(ClassType = typeof(Platnik), Column = "ID_PLATNIK", NotNull = true)]
        public virtual Platnik Platnik { get; set; }

        [Property(Column = "ID_DOK_NAD", NotNull = true)]
        public virtual int IdDokNad { get; set; }

        [ManyToOne(ClassType = typeof(Ubezpieczony), Column = "ID_UBEZPIECZONY", NotNull = true)]
        public virtual Ubezpieczony Ubezpieczony { get; set; }

        [Property(Column = "III_A_1_NAZWISKO", Length = 31)]
        public virtual string IiiA1Nazwisko { get; set; }

        [Property(Column = "III_A_2_IMIEPIERW", Length = 22)]
        public virtual string IiiA2Imiepierw { get; set; }

        [Property(Column = "III_A_3_TYPID", Length = 1)]
        public virtual string IiiA3Typid { get; set; }

        [Property(Column = "III_A_4_IDENTYFIK", Length = 11)]
        public virtual string IiiA4Identyfik { get; set; }

        [Property(Column = "III_B_1_1KODTYTUB", Length = 4)]
        public virtual string IiiB11Kodtytub { get; set; }

        [Property(Column = "III_B_1_2PRDOEM", Length = 1)]
        public virtual string IiiB12Prdoem { get; set; }

        [Property(Column = "III_B_1_3STNIEP", Length = 1)]
        public virtual string IiiB13Stniep { get; set; }

        /// <summary>
        /// Non-nullable double, so it is 0 on a new instance, while the amounts declared as double?
        /// below stay null until set.
        /// </summary>
        [Property(Column = "III_B_2_PODSTWYMSK")]
        public virtual double IiiB2Podstwymsk { get; set; }

        [Property(Column = "III_B_3_KWSKLADKI")]
        public virtual double? IiiB3Kwskladki { get; set; }

        /// <summary>
        /// No initializers here, unlike UbezpZusRSA and UbezpZusrca: a new instance has null
        /// Statuswr and Statuspt and 0 in Statusws, and these values are saved unless the caller
        /// fills them.
        /// </summary>
        [Property(Column = "STATUSWR", Length = 1)]
        public virtual string Statuswr { get; set; }

        [Property(Column = "STATUSPT", Length = 1)]
        public virtual string Statuspt { get; set; }

        [Property(Column = "STATUSWS")]
        public virtual int Statusws { get; set; }

        [Property(Column = "INSERTTMP")]
        public virtual int? Inserttmp { get; set; }

        [Property(Column = "NRSCIEZWYL")]
        public virtual int? Nrsciezwyl { get; set; }

        [Property(Column = "III_B_3_KWSKLZP_R")]
        public virtual double? IiiB3KwsklzpR { get; set; }

        [Property(Column = "III_B_4_KWSKLZBP_R")]
        public virtual double? IiiB4KwsklzbpR { get; set; }

        [Property(Column = "III_B_5_KWSKLZU_R")]
        public virtual double? IiiB5KwsklzuR { get; set; }

        [Property(Column = "III_B_6_KWSKLZFK_R")]
        public virtual double? IiiB6KwsklzfkR { get; set; }

        [Property(Column = "STATUSZUS", Length = 1)]
        public virtual string Statuszus { get; set; }

        [Property(Column = "STATUS_KONTROLI", Length = 1)]
        public virtual string StatusKontroli { get; set; }

        [Property(Column = "ID_UB_ZUS_STATUS", Length = 1)]
        public virtual string IdUbZusStatus { get; set; }

        /// <summary>
        /// NrBlok and Inserttmp are int? here, so a NULL column loads as null rather than 0.
        /// </summary>
        [Property(Column = "NR_BLOK")]
        public virtual int? NrBlok { get; set; }
    }
}
