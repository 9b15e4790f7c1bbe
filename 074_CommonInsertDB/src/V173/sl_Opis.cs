/*
 * Plain pair of sop_Id and sop_Opis; the text may be null.
 */
namespace Common.Insert.DB.V173
{
    public partial class sl_Opis
    {
        public int sop_Id { get; set; }

        public string sop_Opis { get; set; }
    }
}
