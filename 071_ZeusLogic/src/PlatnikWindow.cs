using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Zeus.Logic
{
    /// <summary>
    /// Orders to the running Płatnik and its answers. An order is one text line (fields split by
    /// tabs) put into the "zlecenia" folder of Płatnik's install folder; Płatnik answers in a file of
    /// the same name with the extension .wynik: "OK" or "BLAD", then the message.
    /// </summary>
    public class PlatnikWindow
    {
        public class Odpowiedz
        {
            public bool Ok { get; set; }
            public string Msg { get; set; } = string.Empty;
        }

        private static string ZleceniaPath
        {
            get
            {
                var path = PlatnikFunctions.PlatnikPath;
                if (string.IsNullOrEmpty(path))
                    throw new Exception("Brak zainstalowanego programu Płatnik");

                var dir = Path.Combine(path, "zlecenia");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>
        /// Puts the order and returns its file name without extension.
        /// </summary>
        public static string Wyslij(params object[] pola)
        {
            var dir = ZleceniaPath;
            var name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Guid.NewGuid().ToString("N");
            var tmp = Path.Combine(dir, name + ".tmp");
            File.WriteAllText(tmp, string.Join("\t", pola), new UTF8Encoding(false));
            File.Move(tmp, Path.Combine(dir, name + ".zlec"));
            return name;
        }

        /// <summary>
        /// Waits for the answer up to the given seconds; null when none came.
        /// </summary>
        private static Odpowiedz Czekaj(string name, int sekundy)
        {
            var file = Path.Combine(ZleceniaPath, name + ".wynik");
            var koniec = DateTime.Now.AddSeconds(sekundy);
            while (DateTime.Now < koniec)
            {
                if (File.Exists(file))
                {
                    string[] lines;
                    try
                    {
                        lines = File.ReadAllLines(file, Encoding.UTF8);
                    }
                    catch (IOException)
                    {
                        Thread.Sleep(100);
                        continue;
                    }

                    File.Delete(file);
                    return new Odpowiedz
                    {
                        Ok = lines.Length > 0 && lines[0] == "OK",
                        Msg = lines.Length > 1 ? string.Join("\n", lines, 1, lines.Length - 1) : string.Empty
                    };
                }

                Thread.Sleep(100);
            }

            return null;
        }

        public static Odpowiedz WyslijICzekaj(int sekundy, params object[] pola)
        {
            return Czekaj(Wyslij(pola), sekundy);
        }
    }
}
