/*
 * Template entry with a name, a file path and a category; all three start null.
 */
namespace Common.CRM.Items
{
    public class SzablonItem
    {
        public string Nazwa { get; set; }
        public string FilePath { get; set; }
        public string Kategoria { get; set; }
    }
}
