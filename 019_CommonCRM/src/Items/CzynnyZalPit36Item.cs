/*
 * Report row adding a tax office, filing year and form type.
 */
namespace Common.CRM.Items
{
    public class CzynnyZalPit36Item : RaportItemCore
    {
        public string UrzadSkarbowy { get; set; } = string.Empty;
        public int RokZeznania { get; set; }
        public string TypFormularza { get; set; } = string.Empty;
    }
}
