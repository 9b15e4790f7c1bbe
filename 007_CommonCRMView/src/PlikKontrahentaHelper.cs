using System.Diagnostics;
using System.IO;
using Common.UI;
using Meltalix.DB.Model;

namespace Common.CRM.View
{
    /// <summary>
    /// Otwiera plik klienta programem skojarzonym z jego rozszerzeniem.
    /// </summary>
    public static class PlikKontrahentaHelper
    {
        /// <summary>
        /// Ścieżka względna pliku liczy się od folderu dir; brak pliku na liście nic nie robi,
        /// brak pliku na dysku daje komunikat.
        /// </summary>
        public static void OpenFile(PlikiKontrahenta plik, string dir)
        {
            if (plik == null || string.IsNullOrEmpty(plik.SciezkaPliku))
                return;

            var path = plik.SciezkaPliku;
            if (!Path.IsPathRooted(path) && !string.IsNullOrEmpty(dir))
                path = Path.Combine(dir, path);

            if (!File.Exists(path))
            {
                CommonDialogs.MessageBoxError("Plik nie istnieje: " + path);
                return;
            }
            Process.Start(path);
        }
    }
}
