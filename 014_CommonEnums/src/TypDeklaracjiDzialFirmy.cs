/*
 * Ksiegowosc is 0 and the default; Kadry is 1, Globalny 2 and Eskladki_wspolnik 3.
 */
namespace Common.Enums
{
    public enum TypDeklaracjiDzialFirmy
    {
        Ksiegowosc = 0,
        Kadry = 1,

        Globalny = 2,
        Eskladki_wspolnik = 3
    }
}
