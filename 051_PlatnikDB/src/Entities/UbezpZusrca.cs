/*
 * Maps one row of UBEZP_ZUSRCA through NHibernate attributes, with foreign keys to a Platnik and
 * an Ubezpieczony and a long run of monetary columns. Every amount is a non-nullable decimal, so a
 * new instance starts each one at 0 and the entity has no null to hold for an empty amount column.
 * The class holds only data and a few status defaults; NHibernate loads and saves it, and the
 * virtual members let it be proxied.
 */
using NHibernate.Mapping.Attributes;

namespace Platnik.DB.Entities
{
    [Class(Table = "UBEZP_ZUSRCA")]
    public class UbezpZusrca
    {
        /// <summary>
        /// No Generator attribute, so IdDokument is caller-assigned and must be unique before
        /// saving.
        /// </summary>
        [Id(Column = "ID_DOKUMENT", Name = "IdDokument")]
        public virtual int IdDokument { get; set; }

        [ManyToOne(ClassType = typeof(Platnik), Column = "ID_PLATNIK", NotNull = true)]
        public virtual Platnik Platnik { get; set; }

        /// <summary>
        /// Unlike the same column in UbezpZusRSA and UbezpZusRZA, this one has no NotNull and keeps
        /// the raw column name as its property name; being int, it is 0 on a new instance rather
        /// than unset.
        /// </summary>
        [Property(Column = "ID_DOK_NAD")]
        public virtual int ID_DOK_NAD { get; set; }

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

        [Property(Column = "III_B_2_INFOPRRPOD", Length = 1)]
        public virtual string IiiB2Infoprrpod { get; set; }

        [Property(Column = "III_B_3_1WYMCZPRL", Length = 3)]
        public virtual string IiiB31Wymczprl { get; set; }

        [Property(Column = "III_B_3_2WYMCZPRM", Length = 3)]
        public virtual string IiiB32Wymczprm { get; set; }

        /// <summary>
        /// Amounts use decimal, not the double used by the RSA and RZA entities, so base-ten values
        /// such as 0.01 are held exactly.
        /// </summary>
        [Property(Column = "III_B_4_PODWYMER")]
        public virtual decimal IiiB4Podwymer { get; set; }

        [Property(Column = "III_B_5_PODWYMCIW")]
        public virtual decimal IiiB5Podwymciw { get; set; }

        [Property(Column = "III_B_6_PODWYMZDR")]
        public virtual decimal IiiB6Podwymzdr { get; set; }

        [Property(Column = "III_B_7_KWSKLEU_R")]
        public virtual decimal IiiB7KwskleuR { get; set; }

        [Property(Column = "III_B_8_KWSKLRU_R")]
        public virtual decimal IiiB8KwsklruR { get; set; }

        [Property(Column = "III_B_9_KWSKLCH_R")]
        public virtual decimal IiiB9KwsklchR { get; set; }

        [Property(Column = "III_B_10_KWSKLZDR")]
        public virtual decimal IiiB10Kwsklzdr { get; set; }

        [Property(Column = "III_B_11_KWSKLEP_R")]
        public virtual decimal IiiB11KwsklepR { get; set; }

        [Property(Column = "III_B_12_KWSKLRP_R")]
        public virtual decimal IiiB12KwsklrpR { get; set; }

        [Property(Column = "III_B_13_KWSKLWYP")]
        public virtual decimal IiiB13Kwsklwyp { get; set; }

        [Property(Column = "III_B_14_KWOBPROGE")]
        public virtual decimal IiiB14Kwobproge { get; set; }

        [Property(Column = "III_B_15_LKWSKL")]
        public virtual decimal IiiB15Lkwskl { get; set; }

        /// <summary>
        /// Text columns in this class have no initializer, so they are null on a new instance,
        /// whereas the amount columns start at 0.
        /// </summary>
        [Property(Column = "III_C_1_LOSZASRODZ", Length = 2)]
        public virtual string IiiC1Loszasrodz { get; set; }

        [Property(Column = "III_C_2_KWWYPZRODO")]
        public virtual decimal IiiC2Kwwypzrodo { get; set; }

        [Property(Column = "III_C_3_KWWYPZWYCH")]
        public virtual decimal IiiC3Kwwypzwych { get; set; }

        [Property(Column = "III_C_4_LOSZASPIEL", Length = 2)]
        public virtual string IiiC4Loszaspiel { get; set; }

        [Property(Column = "III_C_5_KWWYPZPIEO")]
        public virtual decimal IiiC5Kwwypzpieo { get; set; }

        [Property(Column = "III_C_6_LKWWYPZ")]
        public virtual decimal IiiC6Lkwwypz { get; set; }

        /// <summary>
        /// Inserttmp and Nrsciezwyl are plain int here, where UbezpZusRZA uses int?, so they cannot
        /// hold null and start at 0.
        /// </summary>
        [Property(Column = "INSERTTMP")]
        public virtual int Inserttmp { get; set; }

        [Property(Column = "NRSCIEZWYL")]
        public virtual int Nrsciezwyl { get; set; }

        /// <summary>
        /// Several III_B_ columns from here reuse a section number already mapped above but are
        /// distinct columns; choose by the full column name, for example IiiB5Podwymciw maps
        /// III_B_5_PODWYMCIW while IiiB5Podwymch maps III_B_5_PODWYMCH.
        /// </summary>
        [Property(Column = "III_B_5_PODWYMCH")]
        public virtual decimal IiiB5Podwymch { get; set; }

        [Property(Column = "III_B_6_PODWYMWY")]
        public virtual decimal IiiB6Podwymwy { get; set; }

        /// <summary>
        /// The _N suffix of the column becomes a trailing N in the property, so IiiB7KwskleuR and
        /// IiiB7KwskleuRN are two separate columns that differ only in that letter.
        /// </summary>
        [Property(Column = "III_B_7_KWSKLEU_R_N")]
        public virtual decimal IiiB7KwskleuRN { get; set; }

        [Property(Column = "III_B_8_KWSKLRU_R_N")]
        public virtual decimal IiiB8KwsklruRN { get; set; }

        [Property(Column = "III_B_9_KWSKLCHU_R_N")]
        public virtual decimal IiiB9KwsklchuRN { get; set; }

        [Property(Column = "III_B_10_KWSKLWYU_R")]
        public virtual decimal IiiB10KwsklwyuR { get; set; }

        [Property(Column = "III_B_11_KWSKLEP_R_N")]
        public virtual decimal IiiB11KwsklepRN { get; set; }

        [Property(Column = "III_B_12_KWSKLRP_R_N")]
        public virtual decimal IiiB12KwsklrpRN { get; set; }

        [Property(Column = "III_B_13_KWSKLCHP_R")]
        public virtual decimal IiiB13KwsklchpR { get; set; }

        [Property(Column = "III_B_14_KWSKLWYP_R")]
        public virtual decimal IiiB14KwsklwypR { get; set; }

        [Property(Column = "III_B_15_KWSKLEBP_R")]
        public virtual decimal IiiB15KwsklebpR { get; set; }

        [Property(Column = "III_B_16_KWSKLRBP_R")]
        public virtual decimal IiiB16KwsklrbpR { get; set; }

        [Property(Column = "III_B_17_KWSKLCHBP_R")]
        public virtual decimal IiiB17KwsklchbpR { get; set; }

        [Property(Column = "III_B_18_KWSKLWYBP_R")]
        public virtual decimal IiiB18KwsklwybpR { get; set; }

        [Property(Column = "III_B_19_KWSKLEPFRON_R")]
        public virtual decimal IiiB19KwsklepfronR { get; set; }

        [Property(Column = "III_B_20_KWSKLRPFRON_R")]
        public virtual decimal IiiB20KwsklrpfronR { get; set; }

        [Property(Column = "III_B_21_KWSKLCHPFRON_R")]
        public virtual decimal IiiB21KwsklchpfronR { get; set; }

        [Property(Column = "III_B_22_KWSKLWYPFRON_R")]
        public virtual decimal IiiB22KwsklwypfronR { get; set; }

        [Property(Column = "III_B_23_KWSKLEFK_R")]
        public virtual decimal IiiB23KwsklefkR { get; set; }

        [Property(Column = "III_B_24_KWSKLRFK_R")]
        public virtual decimal IiiB24KwsklrfkR { get; set; }

        [Property(Column = "III_B_25_KWSKLCHFK_R")]
        public virtual decimal IiiB25KwsklchfkR { get; set; }

        [Property(Column = "III_B_26_KWSKLWYFK_R")]
        public virtual decimal IiiB26KwsklwyfkR { get; set; }

        /// <summary>
        /// These III_C_2 to III_C_5 columns are separate from the III_C_ columns earlier in the
        /// class; IiiC2Kwwypzrodo and IiiC2KwsklzpR both carry the C_2 prefix but map different
        /// columns.
        /// </summary>
        [Property(Column = "III_C_2_KWSKLZP_R")]
        public virtual decimal IiiC2KwsklzpR { get; set; }

        [Property(Column = "III_C_3_KWSKLZBP_R")]
        public virtual decimal IiiC3KwsklzbpR { get; set; }

        [Property(Column = "III_C_4_KWSKLZU_R")]
        public virtual decimal IiiC4KwsklzuR { get; set; }

        [Property(Column = "III_C_5_KWSKLZFK_R")]
        public virtual decimal IiiC5KwsklzfkR { get; set; }

        [Property(Column = "STATUSZUS", Length = 1)]
        public virtual string Statuszus { get; set; }

        [Property(Column = "STATUS_KONTROLI", Length = 1)]
        public virtual string StatusKontroli { get; set; }

        [Property(Column = "ID_UB_ZUS_STATUS", Length = 1)]
        public virtual string IdUbZusStatus { get; set; }

        /// <summary>
        /// NrBlok is a non-nullable int, unlike the int? in the RSA and RZA entities, so a new
        /// record starts at 0.
        /// </summary>
        [Property(Column = "NR_BLOK")]
        public virtual int NrBlok { get; set; }

        [Property(Column = "III_PPK")]
        public virtual decimal IiiPpk { get; set; }

        /// <summary>
        /// Status defaults match UbezpZusRSA: a new record is saved with "0", "N" and 1 unless the
        /// caller changes them.
        /// </summary>
        [Property(Column = "STATUSWR", Length = 1)]
        public virtual string Statuswr { get; set; } = "0";

        [Property(Column = "STATUSPT", Length = 1)]
        public virtual string Statuspt { get; set; } = "N";

        [Property(Column = "STATUSWS")]
        public virtual int Statusws { get; set; } = 1;
    }
}
