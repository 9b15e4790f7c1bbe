/*
 * Row of dekz_Deklaracja; Fixup groups it under the dekz__Naliczenie whose dzn_Id equals
 * dzd_IdNaliczenia.
 */
namespace Common.Insert.DB.V173
{
    public partial class dekz_Deklaracja
    {
        public int dzd_Rodzaj { get; set; }

        public string dzd_Tresc { get; set; }

        public int dzd_Id { get; set; }

        public int dzd_IdNaliczenia { get; set; }
    }
}
