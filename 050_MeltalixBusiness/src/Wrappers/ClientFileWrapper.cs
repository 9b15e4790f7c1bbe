using Common.Enums;
using Meltalix.DB;
using Meltalix.DB.Model;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Meltalix.Business.Wrappers
{
    /// <summary>
    /// Wczytanie plików dokumentów do katalogów klienta (ClientMainPathGenerator), skąd odczytuje je
    /// OCR. Plik PDF wczytany jako jednostronicowy jest dzielony na pliki po jednej stronie, jako
    /// wielostronicowy jest kopiowany w całości; inne pliki (obrazy) są kopiowane bez zmian.
    /// Nazwa pliku: nazwa źródła, numer pliku, numer strony, użytkownik i przyrostek (np. _WB).
    /// </summary>
    public static class ClientFileWrapper
    {
        private const string FileFilter = "Dokumenty (*.pdf;*.jpg;*.jpeg;*.png;*.tif;*.tiff)|*.pdf;*.jpg;*.jpeg;*.png;*.tif;*.tiff";

        /// <summary>
        /// Wybór plików w oknie dialogowym i ich wczytanie do katalogu klienta: zakupów albo, gdy
        /// klient skanuje sprzedaż i użytkownik tak wybierze, sprzedaży; wyciag kieruje pliki do
        /// katalogu wyciągów.
        /// </summary>
        public static void CopyFile(ContextApp context, Kontrahenci knt, bool multi, bool scanSale, int userId, bool ai = false, string suffix = "", bool wyciag = false)
        {
            using (var dlg = new OpenFileDialog { Multiselect = true, Filter = FileFilter })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                bool sale = scanSale && MessageBox.Show("Czy wczytane dokumenty są dokumentami sprzedaży?", "Wczytanie dokumentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                context.ShowWaiter("Wczytywanie dokumentów");
                try
                {
                    DoCopyFiles2(context, knt, dlg.FileNames, suffix, multi, "pl", userId, ai, wyciag, sale);
                }
                finally
                {
                    context.CloseWaiter();
                }
            }
        }

        /// <summary>
        /// Wczytuje podane pliki do katalogu klienta; zwraca ścieżki utworzonych plików.
        /// </summary>
        public static List<string> DoCopyFiles2(ContextApp context, Kontrahenci knt, string[] files, string suffix, bool multi, string lang, int userId, bool ai, bool wyciag, bool sale)
        {
            var paths = new ClientMainPathGenerator(knt);
            var target = wyciag ? paths.WyciagPath : sale ? paths.SprzedazPath : paths.ZakupPath;
            Directory.CreateDirectory(target.DocumentPath);

            var result = new List<string>();
            for (int idx = 0; idx < files.Length; idx++)
            {
                string nazwa = Path.GetFileNameWithoutExtension(files[idx]) + suffix;
                result.AddRange(multi
                    ? MultiPagePdf(target.DocumentPath, files[idx], lang, idx, userId, nazwa)
                    : OnePagePdf(target.DocumentPath, files[idx], lang, idx, userId, nazwa));
            }

            paths.Dispose();
            return result;
        }

        /// <summary>
        /// Dzieli PDF na pliki po jednej stronie w katalogu dir; inny plik kopiuje bez zmian.
        /// </summary>
        public static List<string> OnePagePdf(string dir, string file, string lang, int idx, int userId, string nazwa)
        {
            if (!IsPdf(file))
            {
                return MultiPagePdf(dir, file, lang, idx, userId, nazwa);
            }

            var result = new List<string>();
            using (var source = PdfReader.Open(file, PdfDocumentOpenMode.Import))
            {
                for (int page = 0; page < source.PageCount; page++)
                {
                    string path = FreeName(dir, nazwa, idx, page + 1, userId, ".pdf");
                    using (var one = new PdfDocument())
                    {
                        one.AddPage(source.Pages[page]);
                        one.Save(path);
                    }

                    result.Add(path);
                }
            }

            return result;
        }

        /// <summary>
        /// Kopiuje plik w całości do katalogu dir.
        /// </summary>
        public static List<string> MultiPagePdf(string dir, string file, string lang, int idx, int userId, string nazwa)
        {
            string path = FreeName(dir, nazwa, idx, 0, userId, Path.GetExtension(file).ToLowerInvariant());
            File.Copy(file, path);
            return new List<string> { path };
        }

        /// <summary>
        /// Dokument wprowadzany ręcznie: wpis w DaneFaktury z danymi faktury (xml), bez pliku.
        /// </summary>
        public static DaneFaktury SendHandWrittingDocs(Kontrahenci knt, string xml, ContextApp context)
        {
            return Savers.AddDaneFaktury(context.DbSession, knt, string.Empty, xml, 0, false, DaneFakturyType.Meltalix, context.LoginUser);
        }

        private static bool IsPdf(string file)
        {
            return string.Equals(Path.GetExtension(file), ".pdf", StringComparison.OrdinalIgnoreCase);
        }

        private static string FreeName(string dir, string nazwa, int idx, int page, int userId, string ext)
        {
            string name = page > 0 ? string.Format("{0}_{1}_{2}_{3}", nazwa, idx, page, userId) : string.Format("{0}_{1}_{2}", nazwa, idx, userId);
            string path = Path.Combine(dir, name + ext);
            for (int s = 1; File.Exists(path); s++)
            {
                path = Path.Combine(dir, string.Format("{0}_{1}{2}", name, s, ext));
            }

            return path;
        }
    }
}
