/*
 * Stores a set of independent boolean marks alongside vjs_IdEwidVAT, plus an integer
 * vjs_OznaczenieDowodu. Every flag defaults to false, so an unset mark reads as absent.
 */
namespace Common.Insert.DB.V173
{
    public partial class vat_OznaczeniaJPKSprzedaz
    {
        public int vjs_Id { get; set; }

        public bool vjs_SW { get; set; }

        public bool vjs_EE { get; set; }

        public bool vjs_TP { get; set; }

        public bool vjs_TT_WNT { get; set; }

        public bool vjs_TT_D { get; set; }

        public bool vjs_MR_T { get; set; }

        public bool vjs_MR_UZ { get; set; }

        public bool vjs_I_42 { get; set; }

        public bool vjs_I_63 { get; set; }

        public bool vjs_B_SPV { get; set; }

        public bool vjs_B_SPV_DOSTAWA { get; set; }

        public bool vjs_B_MPV_PROWIZJA { get; set; }

        public bool vjs_MPP { get; set; }

        /// <summary>
        /// The thirteen flags vjs_GTU_01 to vjs_GTU_13 are separate properties, so code that
        /// handles them must name each one, and several may be true at once.
        /// </summary>
        public bool vjs_GTU_01 { get; set; }

        public bool vjs_GTU_02 { get; set; }

        public bool vjs_GTU_03 { get; set; }

        public bool vjs_GTU_04 { get; set; }

        public bool vjs_GTU_05 { get; set; }

        public bool vjs_GTU_06 { get; set; }

        public bool vjs_GTU_07 { get; set; }

        public bool vjs_GTU_08 { get; set; }

        public bool vjs_GTU_09 { get; set; }

        public bool vjs_GTU_10 { get; set; }

        public bool vjs_GTU_11 { get; set; }

        public bool vjs_GTU_12 { get; set; }

        public bool vjs_GTU_13 { get; set; }

        /// <summary>
        /// An int, not a flag, so it holds one chosen value rather than a combination.
        /// </summary>
        public int vjs_OznaczenieDowodu { get; set; }

        public int vjs_IdEwidVAT { get; set; }
    }
}
