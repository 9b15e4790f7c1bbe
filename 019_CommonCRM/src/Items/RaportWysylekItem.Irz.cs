/*
 * Adds six independently settable BoolDeklFlag properties for IRZ variants to the partial
 * RaportWysylekItem.
 */
using Common.Enums;

namespace Common.CRM.Items
{
    public partial class RaportWysylekItem
    {
        public BoolDeklFlag IRZplus_K { get; set; }
        public BoolDeklFlag IRZplus_S { get; set; }
        public BoolDeklFlag IRZplus_P { get; set; }
        public BoolDeklFlag IRZplus_T { get; set; }
        public BoolDeklFlag IRZ_W { get; set; }
        public BoolDeklFlag IRZ_Z { get; set; }
    }
}
