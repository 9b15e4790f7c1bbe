/*
 * Holds dv_Netto, dv_KwotaVAT and dv_Brutto as separate decimals for one dv_IdStawkiVAT; nothing
 * here derives one amount from the others.
 */
namespace Common.Insert.DB.V173
{
    public partial class vat_DaneVAT
    {
        public int dv_Id { get; set; }

        public int dv_IdStawkiVAT { get; set; }

        public decimal dv_KwotaVAT { get; set; }

        public decimal dv_Brutto { get; set; }

        public decimal dv_Netto { get; set; }

        public int dv_Typ { get; set; }

        public int dv_IdEwidVAT { get; set; }
    }
}
