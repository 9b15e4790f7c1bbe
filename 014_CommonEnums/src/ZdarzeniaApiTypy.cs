/*
 * Holds four static properties that return the strings "0" to "3"; it is a class, not an enum, so
 * its values are compared as strings.
 */
namespace Common.Enums
{
    public class ZdarzeniaApiTypy
    {
        public static string Nieokreslone { get { return "0"; } }
        public static string Ksiegowe { get { return "1"; } }
        public static string Kadrowe { get { return "2"; } }
        public static string Inne { get { return "3"; } }
    }
}
