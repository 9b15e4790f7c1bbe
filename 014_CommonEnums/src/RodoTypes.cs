/*
 * Administrator is 0 and the default; Wspoladministrator, Przedstawiciel and Inspektor take 1 to
 * 3.
 */
namespace Common.Enums
{
    public enum RodoTypes
    {
        Administrator = 0,
        Wspoladministrator = 1,
        Przedstawiciel = 2,
        Inspektor = 3
    }
}
