using Meltalix.DB.Model;
using System;

namespace Common.Kadry.Items
{
    /// <summary>
    /// Pobranie dokumentów, które klient przekazał na platformie, z zakresu dat.
    /// </summary>
    public class DownloadKadryFilesParam
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public Kontrahenci Klient { get; set; }
    }
}
