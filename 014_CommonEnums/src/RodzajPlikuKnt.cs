/*
 * Scan is 0 and the default; Kadry is 1.
 */
namespace Common.Enums
{
    public enum RodzajPlikuKnt
    {
        Scan = 0,
        Kadry = 1,
    }
}
