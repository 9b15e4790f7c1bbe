using Common.PDF;
using Common.UI;
using Meltalix.Business;
using Meltalix.Business.Wrappers;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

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
        /// Skanuje strony do katalogu tymczasowego i wczytuje je (dokument na stronę, jak "Wczytaj plik") do
        /// katalogu sprzedaży lub zakupów klienta; zwraca ścieżki wczytanych plików.
        /// </summary>
        public List<string> Scan(bool sprzedaz)
        {
            string dir = Path.Combine(Path.GetTempPath(), "skan_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var pliki = ScanToDir(dir, context, true);
                if (pliki.Count == 0)
                    return new List<string>();
                return ClientFileWrapper.DoCopyFiles2(context, klient, pliki.ToArray(), string.Empty, false, "pl", context.LoginUser.ID, false, false, sprzedaz);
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

        /// <summary>
        /// Skanuje do dir jeden plik PDF (wielostronicowy: strony do końca podajnika lub do odmowy kolejnej
        /// strony); zwraca listę z tym plikiem.
        /// </summary>
        public static List<string> ScanToDir(string dir, ContextApp context, bool wieleStron = false)
        {
            var pliki = new List<string>();
            var strony = Path.Combine(dir, "skan_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_");
            var obrazy = new List<Image>();
            try
            {
                var psi = new ProcessStartInfo("scanimage", (wieleStron ? "--batch-prompt --batch=\"" + strony + "%d.png\"" : "--output-file \"" + strony + "1.png\"") + " --format=png")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardInput = true,
                    CreateNoWindow = true,
                };
                using (var p = Process.Start(psi))
                {
                    string blad = string.Empty, linia;
                    while ((linia = p.StandardError.ReadLine()) != null)
                    {
                        blad += linia + Environment.NewLine;
                        if (!linia.StartsWith("Press Ctrl + D"))
                            continue;
                        if (File.Exists(strony + "1.png") && CommonDialogs.MessageBoxYesNo("Skanować kolejną stronę?") != DialogResult.Yes)
                            p.StandardInput.Close();
                        else
                            p.StandardInput.WriteLine();
                    }
                    p.WaitForExit();
                    if (p.ExitCode != 0 || !File.Exists(strony + "1.png"))
                        throw new Exception("Błąd skanowania: " + blad);
                }
                for (int i = 1; File.Exists(strony + i + ".png"); i++)
                    obrazy.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(strony + i + ".png"))));
                var pdf = new ExportImages2Pdf(dir);
                pdf.Export(obrazy, "pl", context.LoginUser.ID);
                pliki.Add(pdf.FileInfo.FullName);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
            finally
            {
                obrazy.ForEach(o => o.Dispose());
                for (int i = 1; File.Exists(strony + i + ".png"); i++)
                    File.Delete(strony + i + ".png");
            }
            return pliki;
        }
    }
}
