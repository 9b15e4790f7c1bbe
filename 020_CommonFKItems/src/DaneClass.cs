/*
 * Pairs a Nazwa string with an int Wartosc and formats them as "Nazwa [Wartosc]", for example "A
 * [5]".
 */
namespace Common.FK.Items;
public class DaneClass
{
    public string Nazwa { get; set; } = string.Empty;
    /// <summary>
    /// int.MinValue stays only when the parameterless constructor is used and Wartosc is never set.
    /// </summary>
    public int Wartosc { get; set; } = int.MinValue;
    public DaneClass() { }
    public DaneClass(string nazwa, int wartosc)
    {
        Nazwa = nazwa;
        Wartosc = wartosc;
    }
    public override string ToString()
    {
        return string.Format("{0} [{1}]", Nazwa, Wartosc);
    }
}
