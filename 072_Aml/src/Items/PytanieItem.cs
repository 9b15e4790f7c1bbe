/*
 * Holds one test question with five answer slots, and works out which answers are correct from
 * their text alone. Nothing is stored for correctness: each PoprawnaN inspects its answer on every
 * read, so changing an OdpowiedzN changes its flag. PoprawneCount adds up the five flags.
 */
using System;

namespace Aml.Items
{
    /// <summary>
    /// Pytanie testu wiedzy z maksymalnie pięcioma odpowiedziami. Odpowiedź poprawna jest
    /// oznaczona w pliku pytań znakiem '@' lub '#' (znak nie jest pokazywany na ekranie).
    /// </summary>
    public class PytanieItem
    {
        public string Tresc { get; set; }
        public string Odpowiedz1 { get; set; }
        public string Odpowiedz2 { get; set; }
        public string Odpowiedz3 { get; set; }
        public string Odpowiedz4 { get; set; }
        public string Odpowiedz5 { get; set; }

        /// <summary>
        /// The marker may sit anywhere in the text, so both "Tak@" and "#Nie" count as correct. The
        /// stored text keeps the marker.
        /// </summary>
        public bool Poprawna1 => IsPoprawna(Odpowiedz1);
        public bool Poprawna2 => IsPoprawna(Odpowiedz2);
        public bool Poprawna3 => IsPoprawna(Odpowiedz3);
        public bool Poprawna4 => IsPoprawna(Odpowiedz4);
        public bool Poprawna5 => IsPoprawna(Odpowiedz5);

        /// <summary>
        /// Liczba poprawnych odpowiedzi: jedna oznacza pytanie jednokrotnego wyboru.
        /// </summary>
        public int PoprawneCount
        {
            get
            {
                int count = 0;
                // All five slots are checked. For example, answers "A@", "B", "C#", "" and "" give
                // 2, and five empty answers give 0.
                foreach (bool b in new[] { Poprawna1, Poprawna2, Poprawna3, Poprawna4, Poprawna5 })
                {
                    if (b)
                        count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Leaves every text null, and IsPoprawna treats a null answer as not correct.
        /// </summary>
        public PytanieItem()
        {
        }

        /// <summary>
        /// Nulls become empty strings, so no text is null after this constructor.
        /// </summary>
        public PytanieItem(string tresc, string odpowiedz1, string odpowiedz2, string odpowiedz3, string odpowiedz4, string odpowiedz5)
        {
            Tresc = tresc ?? string.Empty;
            Odpowiedz1 = odpowiedz1 ?? string.Empty;
            Odpowiedz2 = odpowiedz2 ?? string.Empty;
            Odpowiedz3 = odpowiedz3 ?? string.Empty;
            Odpowiedz4 = odpowiedz4 ?? string.Empty;
            Odpowiedz5 = odpowiedz5 ?? string.Empty;
        }

        private static bool IsPoprawna(string odpowiedz)
        {
            return !String.IsNullOrEmpty(odpowiedz) && (odpowiedz.Contains("@") || odpowiedz.Contains("#"));
        }
    }
}
