/*
 * Describes one account with its number, name and flags; its strings default to empty rather than
 * null.
 */
namespace Common.Insert.Classes
{
    /// <summary>
    /// Klasa slownika kont ksiegowych
    /// </summary>
    public class KontoKsiegowe
    {
        public int Id { get; set; }
        public string Nazwa { get; set; } = string.Empty;
        public string Konto { get; set; } = string.Empty;
        /// <summary>
        /// Computed on each read from ToString, so Konto 201 with Nazwa X gives 201 - X.
        /// </summary>
        public string KontoStr => ToString();
        public bool Listek { get; set; }
        public bool Rozrachunkowe { get; set; }
        public int? IdKartoteki { get; set; }
        public bool Kartotekowe { get; set; }
        public string Syntetyka { get; set; } = string.Empty;
        public int? IdSTawkiVat { get; set; }

        public override string ToString()
        {
            return Konto + " - " + Nazwa;
        }
    }
}
