/*
 * Holds a Nazwa and string Wartosc pair, both empty by default; unlike DaneClass it has no
 * ToString override.
 */
namespace Common.FK.Items;
public class DaneClassStr
{
    public string Nazwa { get; set; } = string.Empty;
    public string Wartosc { get; set; } = string.Empty;    
    public DaneClassStr() { }
    public DaneClassStr(string nazwa, string wartosc)
    {
        Nazwa = nazwa;
        Wartosc = wartosc;
    }    
}
