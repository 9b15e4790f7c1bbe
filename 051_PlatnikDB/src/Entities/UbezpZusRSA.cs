/*
 * Maps one row of UBEZP_ZUSRSA through NHibernate attributes, linking it by foreign key to a
 * Platnik and an Ubezpieczony and carrying a required parent document number in IdDokNad. The
 * class only holds column values; NHibernate loads and saves it, and the virtual members let it
 * proxy the entity. The III_A_ and III_B_ column prefixes are mirrored in the property names, so
 * each property can be found from its column.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace Platnik.DB.Entities
{
    [Class(Table = "UBEZP_ZUSRSA")]
    public class UbezpZusRSA
    {
        /// <summary>
        /// No Generator is declared, so the database does not produce this key; IdDokument must be
        /// set by the caller before saving, and two new instances left at 0 would share the same
        /// key.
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

        [Property(Column = "III_B_2_KODSWPRZER", Length = 3)]
        public virtual string IiiB2Kodswprzer { get; set; }

        [Property(Column = "III_B_5_LDNIZASILK", Length = 3)]
        public virtual string IiiB5Ldnizasilk { get; set; }

        [Property(Column = "III_B_6_KODCHOROBY", Length = 2)]
        public virtual string IiiB6Kodchoroby { get; set; }

        /// <summary>
        /// Amount stored as a non-nullable double, so a new instance holds 0 and the entity has no
        /// way to hold a null amount.
        /// </summary>
        [Property(Column = "III_B_7_KWOTASW")]
        public virtual double IiiB7Kwotasw { get; set; }

        [Property(Column = "INSERTTMP")]
        public virtual int Inserttmp { get; set; }

        [Property(Column = "ALGORYTM", Length = 3)]
        public virtual string Algorytm { get; set; }

        [Property(Column = "III_B_3_OKROD_RSA")]
        public virtual DateTime? IiiB3OkrodRsa { get; set; }

        [Property(Column = "III_B_4_OKRDO_RSA")]
        public virtual DateTime? IiiB4OkrdoRsa { get; set; }

        [Property(Column = "STATUSZUS", Length = 1)]
        public virtual string Statuszus { get; set; }

        [Property(Column = "STATUS_KONTROLI", Length = 1)]
        public virtual string StatusKontroli { get; set; }

        [Property(Column = "ID_UB_ZUS_STATUS", Length = 1)]
        public virtual string IdUbZusStatus { get; set; }

        [Property(Column = "NR_BLOK")]
        public virtual int? NrBlok { get; set; }

        /// <summary>
        /// These three status fields get starting values in their initializers, so a freshly built
        /// record is saved with "0", "N" and 1 unless changed; UbezpZusRZA declares the same
        /// columns without defaults.
        /// </summary>
        [Property(Column = "STATUSWR", Length = 1)]
        public virtual string Statuswr { get; set; } = "0";

        [Property(Column = "STATUSPT", Length = 1)]
        public virtual string Statuspt { get; set; } = "N";

        [Property(Column = "STATUSWS")]
        public virtual int Statusws { get; set; } = 1;
    }
}
