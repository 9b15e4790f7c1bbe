using Common.Enums;
using System;

namespace Common.FK.Items;
public class WydrukDaneClass : DaneClass
{
    /// <summary>
    /// Report pochdzi z jakiej grupy zews. dodatkowego lub własnego
    /// </summary>
    public bool WydrukFromFk { get; set; } = true;
    /// <summary>
    /// WydrukFromFk starts true; WydrukInstance stays null until set.
    /// </summary>
    public WydrukDaneClass(string nazwa, int wartosc) : base(nazwa, wartosc) { }
    public WydrukTyp WydrukTyp { get; set; }
    public Type WydrukInstance { get; set; }
}
