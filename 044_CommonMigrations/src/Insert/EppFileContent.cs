/*
 * Holds a header string, read back trimmed, and the content lines added through AddZawartosc.
 */
using System.Collections.Generic;

namespace Common.Migrations.Insert
{
    public class EppFileContent
    {
        public string Naglowek { 
            get => naglowek.Trim();
            set => naglowek = value;
        }
        public List<string> Zawartosc { get; }
        private string naglowek = string.Empty;

        public EppFileContent()
        {
            Zawartosc = new List<string>();
        }
        public void AddZawartosc(string z)
        {
            // Skips null, empty and lone carriage-return lines, which is what blank lines become
            // after splitting CRLF text on line feeds.
            if (!string.IsNullOrEmpty(z) && z != "\r")
                Zawartosc.Add(z);
        }
    }
}
