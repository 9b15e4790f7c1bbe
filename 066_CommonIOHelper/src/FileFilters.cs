using System.Collections.Generic;
using System.Linq;

namespace Common.IOHelper
{
    /// <summary>
    /// The filter lines of a file dialog ("Opis|*.ext;*.ext2"), built from a description and
    /// extensions given as "xml", ".xml" or "*.xml".
    /// </summary>
    internal class FileFilters
    {
        private readonly List<string> filters = new List<string>();

        public void Add(string filter)
        {
            filters.Add(filter);
        }

        public void Add(string name, string[] extensions)
        {
            var patterns = extensions.Select(q => "*." + q.TrimStart('*', '.')).ToArray();
            filters.Add(string.Format("{0}|{1}", name, string.Join(";", patterns)));
        }

        public override string ToString()
        {
            return string.Join("|", filters);
        }
    }
}
