/*
 * Maps one ZUSDRA row to an NHibernate entity. The key is supplied by code, the Platnik reference
 * is required, and the rest is a long flat list of scalar columns. Column names carry
 * Roman-numeral section and item prefixes. Each property name is its column name with underscores
 * removed and written in Pascal case, for example IV_25_KWSKWFPL becomes Iv25Kwskwfpl, so a column
 * is found by that rule. Most numeric fields are double?, many other fields are short strings, and
 * three are dates. The last members hold status and bookkeeping columns plus further numbered
 * columns. Every member is virtual so NHibernate can proxy the class.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Platnik.DB.Entities
{
    [Class(Table = "ZUSDRA")]
    public class ZusDra
    {
        /// <summary>
        /// No Generator is declared, so NHibernate uses its default assigned strategy. Code must
        /// set IdDokument before saving, and an object left unset is inserted with key 0. The key
        /// is a plain int, so this mapping does not tie it to any other entity.
        /// </summary>
        [Id(0, Name = "IdDokument", Column = "ID_DOKUMENT")]
        public virtual int IdDokument { get; set; }
        /// <summary>
        /// Required like the same reference on Zestaw, so a ZusDra without a Platnik breaks the
        /// not-null mapping. It is loaded lazily by NHibernate's default.
        /// </summary>
        [ManyToOne(Column = "ID_PLATNIK", NotNull = true, ClassType = typeof(Platnik))]
        public virtual Platnik Platnik { get; set; }
        /// <summary>
        /// Length = 1 columns such as this hold a single character. The mapping declares only the
        /// length and does not restrict which characters are stored.
        /// </summary>
        [Property(Column = "I_1_TERMINDEKIRAP", Length = 1)]
        public virtual string I1Termindekirap { get; set; }
        [Property(Column = "I_2_1IDDEKLS", Length = 2)]
        public virtual string I21Iddekls { get; set; }
        /// <summary>
        /// This is a string of up to 6 characters and not a date, so database queries compare and
        /// sort it as text.
        /// </summary>
        [Property(Column = "I_2_2OKRESDEKLAR", Length = 6)]
        public virtual string I22Okresdeklar { get; set; }
        /// <summary>
        /// I_3_DATANADANIA, II_9_DATAURODZ and XII_8_DATAWYPEL are the only date columns here. Each
        /// is a DateTime?, so an empty column loads as null.
        /// </summary>
        [Property(Column = "I_3_DATANADANIA")]
        public virtual System.DateTime? I3Datanadania { get; set; }
        [Property(Column = "I_4_NALEPKAR", Length = 20)]
        public virtual string I4Nalepkar { get; set; }
        [Property(Column = "I_5_ZNAKINRDECPOK", Length = 12)]
        public virtual string I5Znakinrdecpok { get; set; }
        /// <summary>
        /// Section II identifiers are strings with declared maximum lengths of 10, 14, 11, 1 and 9,
        /// so leading zeros are kept. This class does not check values against those lengths.
        /// </summary>
        [Property(Column = "II_1_NIP", Length = 10)]
        public virtual string Ii1Nip { get; set; }
        [Property(Column = "II_2_REGON", Length = 14)]
        public virtual string Ii2Regon { get; set; }
        [Property(Column = "II_3_PESEL", Length = 11)]
        public virtual string Ii3Pesel { get; set; }
        [Property(Column = "II_4_RODZDOK", Length = 1)]
        public virtual string Ii4Rodzdok { get; set; }
        [Property(Column = "II_5_SERIANRDOK", Length = 9)]
        public virtual string Ii5Serianrdok { get; set; }
        [Property(Column = "II_6_NAZWASKR", Length = 31)]
        public virtual string Ii6Nazwaskr { get; set; }
        [Property(Column = "II_7_NAZWISKO", Length = 31)]
        public virtual string Ii7Nazwisko { get; set; }
        [Property(Column = "II_8_IMIEPIERW", Length = 22)]
        public virtual string Ii8Imiepierw { get; set; }
        [Property(Column = "II_9_DATAURODZ")]
        public virtual System.DateTime? Ii9Dataurodz { get; set; }
        /// <summary>
        /// Each double? column loads a null database value as null rather than 0, so code that adds
        /// these fields must handle null.
        /// </summary>
        [Property(Column = "III_1_LUBEZP")]
        public virtual double? Iii1Lubezp { get; set; }
        [Property(Column = "III_2_LPRNAPELNYW")]
        public virtual double? Iii2Lprnapelnyw { get; set; }
        [Property(Column = "III_3_PLMASTPRCHR", Length = 1)]
        public virtual string Iii3Plmastprchr { get; set; }
        [Property(Column = "III_4_STOPASKLWYP")]
        public virtual double? Iii4Stopasklwyp { get; set; }
        /// <summary>
        /// Section IV columns are numbered 1 to 32 here, and further IV numbers appear near the end
        /// of the class under different suffixes.
        /// </summary>
        [Property(Column = "IV_1_SSKLUBEM")]
        public virtual double? Iv1Ssklubem { get; set; }
        [Property(Column = "IV_2_SSKLUBR")]
        public virtual double? Iv2Ssklubr { get; set; }
        [Property(Column = "IV_3_SSKLUBEMR")]
        public virtual double? Iv3Ssklubemr { get; set; }
        [Property(Column = "IV_4_KWSKEMFUBD")]
        public virtual double? Iv4Kwskemfubd { get; set; }
        [Property(Column = "IV_5_KWSKRENFUB")]
        public virtual double? Iv5Kwskrenfub { get; set; }
        [Property(Column = "IV_6_SUMAKWEMRFPUB")]
        public virtual double? Iv6Sumakwemrfpub { get; set; }
        [Property(Column = "IV_7_KWSKEMFPL")]
        public virtual double? Iv7Kwskemfpl { get; set; }
        [Property(Column = "IV_8_KWSKRENFPL")]
        public virtual double? Iv8Kwskrenfpl { get; set; }
        [Property(Column = "IV_9_SKWEMIRENPPL")]
        public virtual double? Iv9Skwemirenppl { get; set; }
        [Property(Column = "IV_10_KWSKEMBPD")]
        public virtual double? Iv10Kwskembpd { get; set; }
        [Property(Column = "IV_11_KWSKRENFBP")]
        public virtual double? Iv11Kwskrenfbp { get; set; }
        [Property(Column = "IV_12_SUMAKWEMRPBP")]
        public virtual double? Iv12Sumakwemrpbp { get; set; }
        [Property(Column = "IV_13_KWSKEMFPF")]
        public virtual double? Iv13Kwskemfpf { get; set; }
        [Property(Column = "IV_14_KWSKRENFPF")]
        public virtual double? Iv14Kwskrenfpf { get; set; }
        [Property(Column = "IV_15_SKWEMIRENPPF")]
        public virtual double? Iv15Skwemirenppf { get; set; }
        [Property(Column = "IV_16_KWSKEMFKD")]
        public virtual double? Iv16Kwskemfkd { get; set; }
        [Property(Column = "IV_17_KWSKRENFFK")]
        public virtual double? Iv17Kwskrenffk { get; set; }
        [Property(Column = "IV_18_SKWEMIRENPFK")]
        public virtual double? Iv18Skwemirenpfk { get; set; }
        [Property(Column = "IV_19_SSKLUBCH")]
        public virtual double? Iv19Ssklubch { get; set; }
        [Property(Column = "IV_20_SSKLUBWYP")]
        public virtual double? Iv20Ssklubwyp { get; set; }
        [Property(Column = "IV_21_SSKLUBCHWYP")]
        public virtual double? Iv21Ssklubchwyp { get; set; }
        [Property(Column = "IV_22_KWSKCHUBD")]
        public virtual double? Iv22Kwskchubd { get; set; }
        [Property(Column = "IV_23_KWSKWFUB")]
        public virtual double? Iv23Kwskwfub { get; set; }
        [Property(Column = "IV_24_SKWCHIWYPPUB")]
        public virtual double? Iv24Skwchiwyppub { get; set; }
        [Property(Column = "IV_25_KWSKWFPL")]
        public virtual double? Iv25Kwskwfpl { get; set; }
        [Property(Column = "IV_26_SKWCHIWYPPPL")]
        public virtual double? Iv26Skwchiwypppl { get; set; }
        [Property(Column = "IV_27_KWSKCHFPF")]
        public virtual double? Iv27Kwskchfpf { get; set; }
        [Property(Column = "IV_28_KWSKWFPF")]
        public virtual double? Iv28Kwskwfpf { get; set; }
        [Property(Column = "IV_29_SKWCHIWYPPPF")]
        public virtual double? Iv29Skwchiwypppf { get; set; }
        [Property(Column = "IV_30_KWSKWFFK")]
        public virtual double? Iv30Kwskwffk { get; set; }
        [Property(Column = "IV_31_SKWCHIWYPPFK")]
        public virtual double? Iv31Skwchiwyppfk { get; set; }
        [Property(Column = "IV_32_KWSKSPOL")]
        public virtual double? Iv32Kwskspol { get; set; }
        [Property(Column = "V_1_KWWYPSWZUBCH")]
        public virtual double? V1Kwwypswzubch { get; set; }
        [Property(Column = "V_2_KWNALWYNCH")]
        public virtual double? V2Kwnalwynch { get; set; }
        [Property(Column = "V_3_KWWYPSWZUBWYP")]
        public virtual double? V3Kwwypswzubwyp { get; set; }
        [Property(Column = "V_4_KWWYPSWFINPBP")]
        public virtual double? V4Kwwypswfinpbp { get; set; }
        [Property(Column = "V_5_LKWDOPOTRDRA")]
        public virtual double? V5Lkwdopotrdra { get; set; }
        [Property(Column = "VI_1_KWDOZWROTU_VI")]
        public virtual double? Vi1KwdozwrotuVi { get; set; }
        [Property(Column = "VI_2_KWDOZAPP_VI")]
        public virtual double? Vi2KwdozappVi { get; set; }
        [Property(Column = "VII_1_KWSKDPRZPL")]
        public virtual double? Vii1Kwskdprzpl { get; set; }
        [Property(Column = "VII_2_KWSKLADFPFK")]
        public virtual double? Vii2Kwskladfpfk { get; set; }
        [Property(Column = "VII_3_KWNALEZWY")]
        public virtual double? Vii3Kwnalezwy { get; set; }
        [Property(Column = "VII_4_KWZAP")]
        public virtual double? Vii4Kwzap { get; set; }
        [Property(Column = "VIII_1_KWNALSKLFP")]
        public virtual double? Viii1Kwnalsklfp { get; set; }
        [Property(Column = "VIII_2_KWNALSKFGSP")]
        public virtual double? Viii2Kwnalskfgsp { get; set; }
        [Property(Column = "VIII_3_KWZAPL_VIII")]
        public virtual double? Viii3KwzaplViii { get; set; }
        [Property(Column = "IX_1_LSUMAKWDOZAPL")]
        public virtual double? Ix1Lsumakwdozapl { get; set; }
        [Property(Column = "X_1_KWDOPLNAUBSPOL")]
        public virtual double? X1Kwdoplnaubspol { get; set; }
        [Property(Column = "X_2_KWDOPLNAUBZDR")]
        public virtual double? X2Kwdoplnaubzdr { get; set; }
        [Property(Column = "X_3_KWDOPFPIFGSP")]
        public virtual double? X3Kwdopfpifgsp { get; set; }
        [Property(Column = "X_4_LKWDOPLAT")]
        public virtual double? X4Lkwdoplat { get; set; }
        /// <summary>
        /// XI_1_1KODTYTUB is a 4-character string and not a number, so a code such as 0110 keeps
        /// its leading zero.
        /// </summary>
        [Property(Column = "XI_1_1KODTYTUB", Length = 4)]
        public virtual string Xi11Kodtytub { get; set; }
        [Property(Column = "XI_1_2PRDOEM", Length = 1)]
        public virtual string Xi12Prdoem { get; set; }
        [Property(Column = "XI_1_3STNIEP", Length = 1)]
        public virtual string Xi13Stniep { get; set; }
        [Property(Column = "XI_2_PODSTWYMEIR")]
        public virtual double? Xi2Podstwymeir { get; set; }
        [Property(Column = "XI_3_PODSTWYMCHIW")]
        public virtual double? Xi3Podstwymchiw { get; set; }
        [Property(Column = "XI_4_PODSTWYMZDR")]
        public virtual double? Xi4Podstwymzdr { get; set; }
        [Property(Column = "XI_5_INFOPRRPOD", Length = 1)]
        public virtual string Xi5Infoprrpod { get; set; }
        /// <summary>
        /// The section XII columns are strings of up to 5 characters and not numbers, so arithmetic
        /// on them needs parsing first, and an empty column stays null.
        /// </summary>
        [Property(Column = "XII_1_LKARTEK_RCA", Length = 5)]
        public virtual string Xii1LkartekRca { get; set; }
        [Property(Column = "XII_2_LKARTEK_RNA", Length = 5)]
        public virtual string Xii2LkartekRna { get; set; }
        [Property(Column = "XII_3_LKARTEK_RZA", Length = 5)]
        public virtual string Xii3LkartekRza { get; set; }
        [Property(Column = "XII_4_LKARTEK_RSA", Length = 5)]
        public virtual string Xii4LkartekRsa { get; set; }
        [Property(Column = "XII_5_LKARTEK_RGA", Length = 5)]
        public virtual string Xii5LkartekRga { get; set; }
        [Property(Column = "XII_6_LLICZKARTRAP", Length = 5)]
        public virtual string Xii6Lliczkartrap { get; set; }
        /// <summary>
        /// XII_7_1IDDEKLS and XII_7_2OKRESDEKLAR have the same lengths (2 and 6) as I_2_1IDDEKLS
        /// and I_2_2OKRESDEKLAR. They are separate columns, and nothing in this mapping keeps the
        /// two pairs equal.
        /// </summary>
        [Property(Column = "XII_7_1IDDEKLS", Length = 2)]
        public virtual string Xii71Iddekls { get; set; }
        [Property(Column = "XII_7_2OKRESDEKLAR", Length = 6)]
        public virtual string Xii72Okresdeklar { get; set; }
        [Property(Column = "XII_8_DATAWYPEL")]
        public virtual System.DateTime? Xii8Datawypel { get; set; }
        /// <summary>
        /// Unlike on Zestaw, these status properties have no initial values. A new ZusDra therefore
        /// saves null in STATUSWR and STATUSPT unless code sets them.
        /// </summary>
        [Property(Column = "STATUSWR", Length = 1)]
        public virtual string Statuswr { get; set; }
        [Property(Column = "STATUSPT", Length = 1)]
        public virtual string Statuspt { get; set; }
        /// <summary>
        /// Inserttmp and Seria are non-nullable ints, so each is saved as 0 unless assigned.
        /// Nrsciezwyl is nullable and may stay null.
        /// </summary>
        [Property(Column = "INSERTTMP")]
        public virtual int Inserttmp { get; set; }
        [Property(Column = "ZN_KOR", Length = 1)]
        public virtual string ZnKor { get; set; }
        [Property(Column = "NRSCIEZWYL")]
        public virtual int? Nrsciezwyl { get; set; }
        [Property(Column = "SERIA")]
        public virtual int Seria { get; set; }
        /// <summary>
        /// Several column numbers repeat with different suffixes, such as VII_3_KWNALEZWY and this
        /// VII_3_KWSKLADFZBP, or IV_25_KWSKWFPL and IV_25_KWSKCHPD. Each is its own column and
        /// property, so code must choose by full column name, not by section number.
        /// </summary>
        [Property(Column = "VII_3_KWSKLADFZBP")]
        public virtual double? Vii3Kwskladfzbp { get; set; }
        [Property(Column = "IX_1_LPRSKLADFEP")]
        public virtual double? Ix1Lprskladfep { get; set; }
        [Property(Column = "IX_2_LSTANPRSZW")]
        public virtual double? Ix2Lstanprszw { get; set; }
        [Property(Column = "IX_3_SSKLADFEP")]
        public virtual double? Ix3Sskladfep { get; set; }
        /// <summary>
        /// IV_25, IV_28, IV_29 and IV_30 each appear twice in this class, once in the first IV
        /// block and once in the columns that follow. The two properties with the same number read
        /// and write different columns.
        /// </summary>
        [Property(Column = "IV_25_KWSKCHPD")]
        public virtual double? Iv25Kwskchpd { get; set; }
        [Property(Column = "IV_28_KWSKCHBPD")]
        public virtual double? Iv28Kwskchbpd { get; set; }
        [Property(Column = "IV_29_KWSKWFBPD")]
        public virtual double? Iv29Kwskwfbpd { get; set; }
        [Property(Column = "IV_30_SKWCHIWYPPBP")]
        public virtual double? Iv30Skwchiwyppbp { get; set; }
        [Property(Column = "IV_34_KWSKCHFKD")]
        public virtual double? Iv34Kwskchfkd { get; set; }
        /// <summary>
        /// VII_1_KWSKLADFPP and VII_2_KWSKLADFPUB are likewise distinct from VII_1_KWSKDPRZPL and
        /// VII_2_KWSKLADFPFK. Likewise, VII_5_KWSKDPRZPL is a separate column from VII_1_KWSKDPRZPL
        /// even though the suffix matches.
        /// </summary>
        [Property(Column = "VII_1_KWSKLADFPP")]
        public virtual double? Vii1Kwskladfpp { get; set; }
        [Property(Column = "VII_2_KWSKLADFPUB")]
        public virtual double? Vii2Kwskladfpub { get; set; }
        [Property(Column = "VII_5_KWSKDPRZPL")]
        public virtual double? Vii5Kwskdprzpl { get; set; }
        /// <summary>
        /// X_3_PODSTWYMCH and X_4_PODSTWYMWYP are separate from X_3_KWDOPFPIFGSP and X_4_LKWDOPLAT
        /// despite sharing their numbers.
        /// </summary>
        [Property(Column = "X_3_PODSTWYMCH")]
        public virtual double? X3Podstwymch { get; set; }
        [Property(Column = "X_4_PODSTWYMWYP")]
        public virtual double? X4Podstwymwyp { get; set; }
        [Property(Column = "STATUSZUS", Length = 1)]
        public virtual string Statuszus { get; set; }
        [Property(Column = "STATUS_KONTROLI", Length = 1)]
        public virtual string StatusKontroli { get; set; }
        /// <summary>
        /// ID_PL_ZUS_STATUS is a 1-character string like the other status columns, not a numeric
        /// key.
        /// </summary>
        [Property(Column = "ID_PL_ZUS_STATUS", Length = 1)]
        public virtual string IdPlZusStatus { get; set; }
        /// <summary>
        /// IX_1_KWDOZWROTU and IX_2_KWDOZAPLATY are separate from IX_1_LSUMAKWDOZAPL,
        /// IX_1_LPRSKLADFEP and IX_2_LSTANPRSZW despite the shared prefixes.
        /// </summary>
        [Property(Column = "IX_1_KWDOZWROTU")]
        public virtual double? Ix1Kwdozwrotu { get; set; }
        [Property(Column = "IX_2_KWDOZAPLATY")]
        public virtual double? Ix2Kwdozaplaty { get; set; }
    }
}
