/*
 * Pairs a template kind with a display name that defaults to empty.
 */
using Common.Enums;

namespace Common.Synchronizacja.Classes
{
    public class RodzajSzalonuItem
    {
        public RodzajSzablonu RodzajSzablonu { get; set; }
        public string Nazwa { get; set; } = string.Empty;
    }
}
