/*
 * Plain pair of woj_Id and woj_Nazwa with no validation.
 */
namespace Common.Insert.DB.V173
{
    public partial class sl_Wojewodztwo
    {
        public int woj_Id { get; set; }

        public string woj_Nazwa { get; set; }
    }
}
