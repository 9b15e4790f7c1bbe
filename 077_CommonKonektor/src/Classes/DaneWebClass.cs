using Meltalix.Business.MeltalixLite;
using Meltalix.DB.Model;

namespace Common.Konektor.Classes
{
    /// <summary>
    /// One row of the web import panels: the stored document, its invoice read from the
    /// document's XML and the totals of the register entry made from it in the FK program.
    /// </summary>
    public class DaneWebClass
    {
        public DaneFaktury DaneFaktury { get; set; }
        public Faktura Faktura { get; set; }
        public decimal Netto { get; set; }
        public decimal VAT { get; set; }
        public decimal Brutto { get; set; }
    }
}
