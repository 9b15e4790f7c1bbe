/*
 * Printout request: the printout id, variables by name, and the selected objects, with both
 * collections starting empty.
 */
using System.Collections.Generic;

namespace Meltalix.Data.Items
{
    public class WydrykParams
    {
        public int IdWydruk { get; set; }

        public Dictionary<string, WydrukVar> Vars { get; set;  } = new Dictionary<string, WydrukVar>();

        public IList<object> Zaznaczenia { get; set; } = new List<object>();
    }
}
