using Common.Enums;
using Common.Functions;
using Meltalix.DB.Model;

namespace Common.CRM.Items
{
    /// <summary>
    /// One row of the send report. GetItems never sets the IRZ fields, so they keep the
    /// BoolDeklFlag default.
    /// </summary>
    public class RaportWysylekItem
    {
        public string FirmaNazwa { get; set; }
        public string Opiekun { get; set; }
        public string LoginName { get; set; }
        public string Notatka { get; set; }
        public BoolDeklFlag Vat7 { get; set; }
        public BoolDeklFlag Vat27 { get; set; }
        public BoolDeklFlag VatEU { get; set; }
        public BoolDeklFlag Vat9M { get; set; }
        public BoolDeklFlag JPK { get; set; }
        public BoolDeklFlag JpkVAT7 { get; set; }
        public BoolDeklFlag IRZplus_K { get; set; }
        public BoolDeklFlag IRZplus_S { get; set; }
        public BoolDeklFlag IRZplus_P { get; set; }
        public BoolDeklFlag IRZplus_T { get; set; }
        public BoolDeklFlag IRZ_W { get; set; }
        public BoolDeklFlag IRZ_Z { get; set; }
        public BoolDeklFlag VIU_DO { get; set; }
        public BoolDeklFlag VAT8 { get; set; }
    }
}
