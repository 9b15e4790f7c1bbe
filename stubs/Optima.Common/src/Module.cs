// Stand-in for the Optima host program's module names (Optima.Common).
using System.Collections.Generic;

namespace Optima.Common
{
    public enum Module
    {
        KPirCda,
        KHCda,
        KHPlusCda,
        KadryPlace,
        KadryPlacePlus,
        KasaBank,
        KasaBankPlus,
        L_Logistyka,
        L_SrodkiTrwale,
        L_ObrotMagazynowy
    }

    public class ModuleCollection : List<Module>
    {
    }
}
