/*
 * Declares a settable list of WydrukiGrupa, plus Init and lookups of WydrukDaneClass entries by
 * group name or id.
 */
using System.Collections.Generic;

namespace Common.FK.Items.Interfaces;
public interface IWydrukiManager
{
    List<WydrukiGrupa> Grupy { get; set; }

    void Init();

    List<WydrukDaneClass> GetWydrukiList(string groupName);

    WydrukDaneClass GetWydrukiById(int id);
}
