/*
 * Row of is__Instytucja; Fixup sets sl_UrzadSkarbowy to the row whose sus_Id equals is_Id.
 */
namespace Common.Insert.DB.V173
{
    public partial class is__Instytucja
    {
        public int is_Id { get; set; }

        public sl_UrzadSkarbowy sl_UrzadSkarbowy { get; set; }
    }
}
