/*
 * Adds a RaportOd–RaportDo period and a RachunekNr to a DaneClass name/value pair.
 */
using System;

namespace Common.FK.Items;
public  class RaportKBDaneClass : DaneClass
{    
    /// <summary>
    /// The only constructor always overwrites these MinValue/MaxValue defaults.
    /// </summary>
    public DateTime RaportOd { get; set; } = DateTime.MinValue;
    public DateTime RaportDo { get; set; } = DateTime.MaxValue;
    /// <summary>
    /// Not set by the constructor, so it stays empty until assigned.
    /// </summary>
    public string RachunekNr { get; set; } = string.Empty;
    public RaportKBDaneClass(string nazwa, int wartosc, DateTime raport_od, DateTime raport_do) : base(nazwa, wartosc)
    {
        RaportOd = raport_od;
        RaportDo = raport_do;
    }
}
