/*
 * Plain data holder for three floating-point figures and a boolean flag, with no behaviour.
 */
namespace Meltalix.Mailing.Items
{
    public class TableRangeItem
    {
        public double PoprzedniegoDnia { get; set; }
        public double BiezacyTydzien { get; set; }
        public double BiezacyMiesiac { get; set; }
        public bool Suma { get; set; }
    }
}
