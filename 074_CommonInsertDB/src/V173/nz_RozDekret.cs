/*
 * Holds nzd_IdDekretu, nzd_IdRozrachunku and nzd_IdRoku with a one-byte status.
 */
namespace Common.Insert.DB.V173
{
    public partial class nz_RozDekret
    {
        public byte nzd_Status { get; set; }

        public int nzd_IdDekretu { get; set; }

        public int nzd_IdRozrachunku { get; set; }

        public int nzd_IdRoku { get; set; }
    }
}
