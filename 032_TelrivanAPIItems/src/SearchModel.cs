/*
 * Holds two search strings, both starting empty rather than null.
 */
namespace Telrivan.API.Items
{
    public class SearchModel
    {
        public string SearchText { get; set; } = string.Empty;
        public string Ids { get; set; } = string.Empty;
    }
}
