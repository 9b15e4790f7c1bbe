namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Dodatkowa wartość faktury pod nazwą, np. "OO" (odwrotne obciążenie) z wartością bool.
    /// </summary>
    public class ValuesItems
    {
        public string Name { get; set; }

        /// <summary>
        /// Wartość prosta (bool, int, string), by dało się ją zapisać w XML.
        /// </summary>
        public object Item { get; set; }
    }
}
