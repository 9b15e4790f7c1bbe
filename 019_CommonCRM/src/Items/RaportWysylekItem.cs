/*
 * This part of the partial class holds one report row. It carries the company name, opiekun, login
 * and note as text that starts empty, plus one BoolDeklFlag for each kind of declaration listed
 * below.
 */
using Common.Enums;

namespace Common.CRM.Items
{
    public partial class RaportWysylekItem
    {

        public string FirmaNazwa { get; set; } = string.Empty;
        public string Opiekun { get; set; } = string.Empty;
        public string LoginName { get; set; } = string.Empty;
        public string Notatka { get; set; } = string.Empty;
        public BoolDeklFlag Vat7 { get; set; }
        public BoolDeklFlag Vat27 { get; set; }
        public BoolDeklFlag VatEU { get; set; }
        public BoolDeklFlag JPK { get; set; }
        public BoolDeklFlag Vat9M { get; set; }
        public BoolDeklFlag JpkVAT7 { get; set; }
        public BoolDeklFlag VIU_DO { get; set; }
        public BoolDeklFlag VAT8 { get; set; }
    }
}
