/*
 * Pairs Wartosc, an untyped object that stays null until set, with Nazwa, which starts as an empty
 * string.
 */
namespace Common.Scaning.Items
{
    public class SourceItem
    {

        public object Wartosc { get; set; }

        public string Nazwa { get; set; } = string.Empty;
    }
}
