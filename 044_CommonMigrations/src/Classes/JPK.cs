/*
 * Maps a flat JPK XML element, whose children are individual codes, onto one string property each
 * for XmlSerializer. Every value is kept as the raw element text, so an absent element leaves its
 * property null and nothing is converted to a flag or number here. The names from SW to GTU_13 are
 * the same strings that JpkEppConverter produces from flag columns; DOKUMENT_ZAKUPU and
 * ZAKUP_VAT_MARZA are not among them.
 */
using System.Xml.Serialization;

namespace Common.Migrations.Classes
{
    [XmlRoot(ElementName = "JPK")]
    public class JPK
    {
        /// <summary>
        /// GTU_01 through GTU_13 form a run of thirteen elements, matching the last thirteen
        /// entries of the code table in JpkEppConverter.
        /// </summary>
        [XmlElement(ElementName = "GTU_01")]
        public string GTU_01 { get; set; }
        [XmlElement(ElementName = "GTU_02")]
        public string GTU_02 { get; set; }
        [XmlElement(ElementName = "GTU_03")]
        public string GTU_03 { get; set; }
        [XmlElement(ElementName = "GTU_04")]
        public string GTU_04 { get; set; }
        [XmlElement(ElementName = "GTU_05")]
        public string GTU_05 { get; set; }
        [XmlElement(ElementName = "GTU_06")]
        public string GTU_06 { get; set; }
        [XmlElement(ElementName = "GTU_07")]
        public string GTU_07 { get; set; }
        [XmlElement(ElementName = "GTU_08")]
        public string GTU_08 { get; set; }
        [XmlElement(ElementName = "GTU_09")]
        public string GTU_09 { get; set; }
        [XmlElement(ElementName = "GTU_10")]
        public string GTU_10 { get; set; }
        [XmlElement(ElementName = "GTU_11")]
        public string GTU_11 { get; set; }
        [XmlElement(ElementName = "GTU_12")]
        public string GTU_12 { get; set; }
        [XmlElement(ElementName = "GTU_13")]
        public string GTU_13 { get; set; }
        [XmlElement(ElementName = "SW")]
        public string SW { get; set; }
        [XmlElement(ElementName = "EE")]
        public string EE { get; set; }
        [XmlElement(ElementName = "TP")]
        public string TP { get; set; }
        [XmlElement(ElementName = "TT_WNT")]
        public string TT_WNT { get; set; }
        [XmlElement(ElementName = "TT_D")]
        public string TT_D { get; set; }
        [XmlElement(ElementName = "MR_T")]
        public string MR_T { get; set; }
        [XmlElement(ElementName = "MR_UZ")]
        public string MR_UZ { get; set; }
        [XmlElement(ElementName = "I_42")]
        public string I_42 { get; set; }
        [XmlElement(ElementName = "I_63")]
        public string I_63 { get; set; }
        [XmlElement(ElementName = "B_SPV")]
        public string B_SPV { get; set; }
        [XmlElement(ElementName = "B_SPV_DOSTAWA")]
        public string B_SPV_DOSTAWA { get; set; }
        [XmlElement(ElementName = "B_MPV_PROWIZJA")]
        public string B_MPV_PROWIZJA { get; set; }
        [XmlElement(ElementName = "MPP")]
        public string MPP { get; set; }
        /// <summary>
        /// These two elements have no counterpart in that code table, so they are only ever filled
        /// from XML.
        /// </summary>
        [XmlElement(ElementName = "DOKUMENT_ZAKUPU")]
        public string DOKUMENT_ZAKUPU { get; set; }
        [XmlElement(ElementName = "ZAKUP_VAT_MARZA")]
        public string ZAKUP_VAT_MARZA { get; set; }
    }
}
