/*
 * Plain uz_ property bag. uz_Haslo is stored exactly as assigned, with no change in the setter.
 */
namespace Common.Insert.DB.V173
{
    public partial class pd_Uzytkownik
    {
        public string uz_Haslo { get; set; }

        public string uz_Imie { get; set; }

        public string uz_Nazwisko { get; set; }

        public int uz_Id { get; set; }

        public string uz_Identyfikator { get; set; }
    }
}
