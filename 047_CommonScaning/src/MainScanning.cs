using Common.UI;
using Meltalix.Business;
using Meltalix.Business.Wrappers;
using Meltalix.DB.Model;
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
        private readonly Kontrahenci klient;
        private readonly ContextApp context;

        public MainScanning(Kontrahenci klient, ContextApp context)
        {
            this.klient = klient;
            this.context = context;
        }

        /// <summary>
        /// Skanuje do katalogu tymczasowego i wczytuje skany do katalogu zakupów klienta (wielostronicowe:
        /// jeden dokument z wielu stron, inaczej dokument na stronę); zwraca ścieżki wczytanych plików.
        /// </summary>
        public List<string> Scan(bool wieleStron)
        {
            string dir = Path.Combine(Path.GetTempPath(), "skan_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var pliki = ScanToDir(dir, context, wieleStron);
                if (pliki.Count == 0)
                    return new List<string>();
                return ClientFileWrapper.DoCopyFiles2(context, klient, pliki.ToArray(), string.Empty, wieleStron, "pl", context.LoginUser.ID, false, false, false);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Skanuje i wczytuje skany (dokument na stronę) do katalogu zakupów klienta z przyrostkiem nazwy
        /// sufiks; zwraca ścieżki wczytanych plików.
        /// </summary>
        public List<string> ScanToDir(ContextApp context, string sufiks)
        {
            string dir = Path.Combine(Path.GetTempPath(), "skan_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var pliki = ScanToDir(dir, context);
                if (pliki.Count == 0)
                    return new List<string>();
                return ClientFileWrapper.DoCopyFiles2(context, klient, pliki.ToArray(), sufiks, false, "pl", context.LoginUser.ID, false, false, false);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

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
