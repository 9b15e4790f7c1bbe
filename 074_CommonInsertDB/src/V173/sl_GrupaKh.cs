/*
 * Plain pair of grk_Id and grk_Nazwa with no validation.
 */
namespace Common.Insert.DB.V173
{
    public partial class sl_GrupaKh
    {
        public int grk_Id { get; set; }

        public string grk_Nazwa { get; set; }
    }
}
