/*
 * Collects WydrukObject entries under a named group, building each one from a WydryAttrAttribute
 * and a Type in AddWydruk.
 */
using Common.FK.Items.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.FK.Items;
public class WydrukiGrupa
{
    public string NazwaGrupy { get; set; } = string.Empty;
    public List<WydrukObject> Wydruki { get; set; } = new();
    public WydrukObject AddWydruk(WydryAttrAttribute a, Type t)
    {
        // Entries match by WydrukName only, so a second attribute with the same name gets back the
        // stored entry unchanged, with its first Id and ReportType.
        var wyd = Wydruki.FirstOrDefault(x => x.WydrukNazwa == a.WydrukName);
        if (wyd is not null)
            return wyd;
        wyd = new()
        {
            WydrukNazwa = a.WydrukName,
            ReportType = t,
            Id = a.Id
        };
        Wydruki.Add(wyd);
        return wyd;
    }
}

public class WydrukObject
{
    public int Id { get; set; }
    public string WydrukNazwa { get; set; } = string.Empty;
    public Type ReportType { get; set; }
}
