/*
 * Result of a search for one client: its name, its login, and the list of matching VAT register
 * documents, which starts empty.
 */
using System.Collections.Generic;
using Meltalix.Data.ProgramFkItems;

namespace Meltalix.Data.Items
{
    public class SearchInFkResultItem
    {

        public string KlientName { get; set; } = string.Empty;


        public string KlientLoginFk { get; set; } = string.Empty;


        public List<RejestrVatItem> Dokumenty { get; set; } = new List<RejestrVatItem>();

    }

}
