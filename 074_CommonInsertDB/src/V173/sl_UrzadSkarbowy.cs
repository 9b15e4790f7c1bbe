/*
 * Pairs sus_Id with a sus_Kod string; no format is checked.
 */
namespace Common.Insert.DB.V173
{
    public partial class sl_UrzadSkarbowy
    {
        public int sus_Id { get; set; }

        public string sus_Kod { get; set; }
    }
}
