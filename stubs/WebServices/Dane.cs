// Stand-in web services: the data folder. Each file is a JSON array of objects that a person
// writes (what the outside service knows) or that the stand-in appends to (what the product sent).
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;

namespace WebServices
{
    public class Dane
    {
        private readonly object blokada = new object();

        public Dane(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
        }

        public string Folder { get; }

        /// <summary>
        /// The rows of the file (relative name, e.g. "wl/podmioty.json"); empty when it is missing.
        /// </summary>
        public JArray Wczytaj(string plik)
        {
            lock (blokada)
            {
                string sciezka = Path.Combine(Folder, plik);
                if (!File.Exists(sciezka))
                    return new JArray();
                using (var reader = new JsonTextReader(new StringReader(File.ReadAllText(sciezka))) { DateParseHandling = DateParseHandling.None })
                {
                    return JArray.Load(reader);
                }
            }
        }

        /// <summary>
        /// Appends the row to the file and gives its number in the file (1, 2, ...).
        /// </summary>
        public int Dopisz(string plik, JObject wiersz)
        {
            lock (blokada)
            {
                var wiersze = Wczytaj(plik);
                wiersze.Add(wiersz);
                string sciezka = Path.Combine(Folder, plik);
                Directory.CreateDirectory(Path.GetDirectoryName(sciezka));
                File.WriteAllText(sciezka, wiersze.ToString(Formatting.Indented));
                return wiersze.Count;
            }
        }
    }
}
