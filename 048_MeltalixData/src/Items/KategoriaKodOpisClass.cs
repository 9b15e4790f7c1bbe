/*
 * A category entry with code, description and numeric settings; Active defaults to true.
 */
namespace Meltalix.Data.Items
{
    public class KategoriaKodOpisClass
    {
        public int ID { get; set; }
        public string Kod { get; set; } = string.Empty;
        public string Opis { get; set; } = string.Empty;
        public bool Active { get; set; } = true;
        public int KolumnaKPiR { get; set; }
        public int Rodzaj { get; set; }
        public int Odliczenia { get; set; }
        public bool Podziel { get; set; }
        public decimal PodzielProcent { get; set; }
        public string StawkaVatId { get; set; }

        /// <summary>
        /// Concatenates with no separator: Kod "A1" and Opis "Towary" give "A1Towary".
        /// </summary>
        public string SearchText => Kod + Opis;

        public override string ToString()
        {
            // ID 5 with the same values gives "5 - Towary [A1]".
            return string.Format("{0} - {1} [{2}]", ID, Opis, Kod);
        }
    }
}
