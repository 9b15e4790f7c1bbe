/*
 * Code-and-name pair that the constructor sets; both properties stay publicly settable afterwards.
 */
namespace Common.CRM.Items
{
    public class TempKurs
    {
        public string Kod { get; set; }
        public string Nazwa { get; set; }

        public TempKurs(string pKod, string pNazwa)
        {
            Kod = pKod;
            Nazwa = pNazwa;
        }
    }
}
