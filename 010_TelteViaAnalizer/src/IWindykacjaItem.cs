/*
 * Declares a public class with no fields and an empty constructor.
 */
namespace TelteVia.Analizer
{
    public class IWindykacjaItem
    {
        public IWindykacjaItem()
        {
        }
    }
}
