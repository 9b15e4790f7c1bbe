/*
 * Brak is 0 and the default; Zleceniodawca, OsobaUpowazniona and Beneficjent take 1 to 3.
 */
namespace Common.Enums
{
    public enum RodzajPodmiotuAml
    {
        Brak = 0,        
        Zleceniodawca = 1,        
        OsobaUpowazniona = 2,        
        Beneficjent = 3
    }
}
