/*
 * Uses reflection over this assembly to find types marked with WydryAttrAttribute and groups them
 * by GroupName, with groups in first-seen order. Lookups by group or by id turn the stored entries
 * into WydrukDaneClass descriptors whose WydrukInstance is the report type.
 */
using Common.FK.Items;
using Common.FK.Items.Attributes;
using Common.FK.Items.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Common.FK.Wydruki
{
    /// <summary>
    /// Własne wydruki programu: klasy tego zestawu oznaczone WydryAttrAttribute, zebrane w grupy
    /// według GroupName.
    /// </summary>
    public class WydrukiManager : IWydrukiManager
    {
        public List<WydrukiGrupa> Grupy { get; set; } = new List<WydrukiGrupa>();

        public void Init()
        {
            // The list is rebuilt from scratch, so calling Init again does not duplicate entries.
            Grupy = new List<WydrukiGrupa>();
            foreach (Type t in typeof(WydrukiManager).Assembly.GetTypes())
            {
                WydryAttrAttribute a = t.GetCustomAttribute<WydryAttrAttribute>();
                if (a == null)
                    continue;

                // Group names are compared exactly, so names that differ only in case form
                // separate groups.
                WydrukiGrupa grupa = Grupy.FirstOrDefault(g => g.NazwaGrupy == a.GroupName);
                if (grupa == null)
                {
                    grupa = new WydrukiGrupa() { NazwaGrupy = a.GroupName };
                    Grupy.Add(grupa);
                }
                grupa.AddWydruk(a, t);
            }
        }

        public List<WydrukDaneClass> GetWydrukiList(string groupName)
        {
            // An unknown group name gives an empty list, not null.
            return Grupy.Where(g => g.NazwaGrupy == groupName)
                .SelectMany(g => g.Wydruki)
                .Select(GetDane)
                .ToList();
        }

        public WydrukDaneClass GetWydrukiById(int id)
        {
            // When several reports share an id the first one across the groups wins; when none
            // matches the result is null.
            WydrukObject w = Grupy.SelectMany(g => g.Wydruki).FirstOrDefault(x => x.Id == id);
            return w == null ? null : GetDane(w);
        }

        private static WydrukDaneClass GetDane(WydrukObject w)
        {
            return new WydrukDaneClass(w.WydrukNazwa, w.Id)
            {
                WydrukFromFk = false,
                WydrukInstance = w.ReportType
            };
        }
    }
}
