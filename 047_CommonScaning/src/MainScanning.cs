using Common.UI;
using Meltalix.Business;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Common.Scaning
{
    /// <summary>
    /// Scanning into a folder through the system's scanner program (SANE's scanimage): each scan
    /// becomes a PDF named with the time in dir; the list holds the files made (empty when the
    /// scanner gave nothing or failed, the error being shown).
    /// </summary>
    public class MainScanning
    {
        public static List<string> ScanToDir(string dir, ContextApp context, bool wieleStron = false)
        {
            var pliki = new List<string>();
            var plik = Path.Combine(dir, "skan_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".pdf");
            try
            {
                var psi = new ProcessStartInfo("scanimage", (wieleStron ? "--batch-count=-1 " : "") + "--format=pdf --output-file \"" + plik + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                };
                using (var p = Process.Start(psi))
                {
                    string blad = p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    if (p.ExitCode != 0 || !File.Exists(plik))
                        throw new Exception("Błąd skanowania: " + blad);
                }
                pliki.Add(plik);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
            return pliki;
        }
    }
}
