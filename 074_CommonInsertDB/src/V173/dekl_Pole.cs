/*
 * Row of dekl_Pole; Fixup groups it under the dekl__Ewid whose de_Id equals dp_IdDeklaracji.
 */
namespace Common.Insert.DB.V173
{
    public partial class dekl_Pole
    {
        public int dp_NrPola { get; set; }

        public string dp_Wartosc { get; set; }

        public int dp_Id { get; set; }

        public int dp_IdDeklaracji { get; set; }
    }
}
