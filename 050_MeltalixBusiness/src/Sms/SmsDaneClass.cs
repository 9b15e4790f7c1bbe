/*
 * Holds five string values for an SMS. Every field starts as an empty string rather than null, so
 * a parameterless instance reads as empty text.
 */
namespace Meltalix.Business.Sms
{
    public class SmsDaneClass
    {
        private string rodzaj = string.Empty;
        private string tresc = string.Empty;
        private string wiadomosc = string.Empty;
        private string nazwa = string.Empty;
        private string title = string.Empty;

        public string Rodzaj { get => rodzaj; set => rodzaj = value; }
        public string Tresc { get => tresc; set => tresc = value; }
        public string Wiadomosc { get => wiadomosc; set => wiadomosc = value; }

        public string Nazwa { get => nazwa; set => nazwa = value; }

        public string Title { get => title; set => title = value; }

        public SmsDaneClass()
        { }

        /// <summary>
        /// Stores the arguments as given, without checks; a null argument replaces the empty-string
        /// default.
        /// </summary>
        public SmsDaneClass(string rodzaj, string tresc, string wiadomosc, string nazwa, string title)
        {
            this.rodzaj = rodzaj;
            this.tresc = tresc;
            this.wiadomosc = wiadomosc;
            this.nazwa = nazwa;
            this.title = title;
        }
    }
}
