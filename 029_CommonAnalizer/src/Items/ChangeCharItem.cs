/*
 * Holds a pair of strings, SourceWord and DestWord, set through the constructor and defaulting to
 * empty strings.
 */
namespace Common.Analizer.Items
{
    public class ChangeCharItem
    {
        public string SourceWord { get; set; } = string.Empty;
        public string DestWord { get; set; } = string.Empty;

        public ChangeCharItem(string sourceWord, string destWord)
        {
            SourceWord = sourceWord;
            DestWord = destWord;
        }
    }
}
