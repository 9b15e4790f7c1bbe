/*
 * Miesiecznie is 0 and the default, Kwartalnie 1 and MetodaUproszczona 2.
 */
namespace Common.Enums
{
    public enum MetodaWplatyZaliczki
    {
        Miesiecznie = 0,
        Kwartalnie = 1,
        MetodaUproszczona = 2
    }
}
