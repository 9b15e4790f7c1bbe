/*
 * Print contract bound to an IProgramFKClass, with Error and FileName settable.
 */
using Meltalix.Data.Items;
using System.Collections.Generic;

namespace Meltalix.Data.Interfaces
{
    public interface IWydruk
    {
        string Error { get; set; }
        string FileName { get; set; }
        IProgramFKClass Program { get; set; }

        /// <summary>
        /// Print reports success as bool, taking a document id, a template id, a destination path,
        /// a name and a filter name.
        /// </summary>
        bool Print(string id_dok, string wydruk_id, string dest_path, string nazwa, string filterName);
        /// <summary>
        /// PrintPrac returns a WydrukResult built from named dynamic variables and a list of
        /// selected objects.
        /// </summary>
        WydrukResult PrintPrac(string wydruk_id, Dictionary<string, WydrukVar> zmienneDyn, IList<object> zaznaczenia);
    }
}
