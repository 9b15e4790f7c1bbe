/*
 * Miesiecznie is 0 and Kwartalnie 1; Brak (100) and Zwolniony (200) stand apart.
 */
namespace Common.Enums
{
    public enum PitVatZasada
    {
        Miesiecznie = 0,
        Kwartalnie = 1,
        Brak = 100,
        Zwolniony = 200
    }
}
