/*
 * Compares strings ignoring case by upper-casing both. A null or empty side never counts as equal,
 * not even to another empty string.
 */
namespace Common.Analizer
{
    public static class Tools
    {
        public static bool IsEqual(this string v1, string v2)
        {
            if (string.IsNullOrEmpty(v1) || string.IsNullOrEmpty(v2))
            {
                return false;
            }

            return v1.ToUpper() == v2.ToUpper();
        }
    }
}
