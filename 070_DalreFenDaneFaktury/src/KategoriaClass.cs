namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Kategoria dokumentu; pusty IdFk oznacza brak kategorii z programu FK.
    /// </summary>
    public class KategoriaClass
    {
        public string IdFk { get; set; } = string.Empty;

        public string Kod { get; set; } = string.Empty;

        public string Nazwa { get; set; } = string.Empty;

        /// <summary>
        /// Kategoria jeszcze nie istnieje w programie FK.
        /// </summary>
        public bool IsNew { get; set; }
    }
}
