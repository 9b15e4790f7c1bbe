/*
 * Holds five counts for one client name, plus a derived total.
 */
namespace Telrivan.API.Items
{
    public class StatItem
    {
        public string ClientName { get; set; } = string.Empty;
        public int DocsCount { get; set; }
        public int Wprowadzone { get; set; }
        public int WymagaUwagi { get; set; }
        public int PoprawneKategorie { get; set; }
        public int WszystkoOK { get; set; }
        public int SumItems
        {
            get
            {
                // SumItems is computed on each read from only three of the five counts, leaving
                // out PoprawneKategorie and WszystkoOK. For example, counts of 5, 3 and 2 give 10.
                return this.DocsCount + this.Wprowadzone + this.WymagaUwagi;
            }
        }
    }
}
