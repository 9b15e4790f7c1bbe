/*
 * General ID, code and name record with an optional untyped value, built either empty or in one
 * constructor call.
 */
namespace Meltalix.Data.Items
{
    public class DaneIdKodClass
    {
        public int ID { get; set; }


        public string Kod { get; set; } = string.Empty;

        public string Nazwa { get; set; } = string.Empty;

        public object Wartosc { get; set; }


        public DaneIdKodClass(int id, string kod, string nazwa, object wartosc = null)
        {
            ID = id;
            Kod = kod;
            Nazwa = nazwa;
            Wartosc = wartosc;

        }

        public DaneIdKodClass()
        {

        }

        public override string ToString()
        {
            // For example ID 3, Kod "A1" and Nazwa "Towar" render as "3 [A1] Towar".
            return string.Format("{0} [{1}] {2}", ID, Kod, Nazwa);
        }
    }
}
