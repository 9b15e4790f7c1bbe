using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Meltalix.Utils.Wrapper
{
    /// <summary>
    /// Hot-key PDF: reads the caption of the bookkeeping program's window, finds the document
    /// posted from a scan (DaneFaktury.NrDokProgramFK) whose number the caption shows, and opens
    /// or copies that scan's PDF.
    /// </summary>
    public class OpenHookPdf
    {
        private readonly ISession session;

        public OpenHookPdf(ISession session)
        {
            this.session = session;
        }

        public HookPdfResult GetValuesOptima(int processId) => GetValues(processId);

        public HookPdfResult GetValuesInsert(int processId) => GetValues(processId);

        public HookPdfResult GetValuesEnova(int processId) => GetValues(processId);

        public HookPdfResult GetValuesSage(int processId) => GetValues(processId);

        public HookPdfResult GetValuesInsertNexo(int processId) => GetValues(processId);

        private HookPdfResult GetValues(int processId)
        {
            string tytul;
            using (var p = Process.GetProcessById(processId))
            {
                tytul = p.MainWindowTitle ?? string.Empty;
            }
            return FromCaption(tytul);
        }

        /// <summary>
        /// The longest posted document number contained in the caption wins; the newest scan with
        /// that number gives the PDF.
        /// </summary>
        public HookPdfResult FromCaption(string tytul)
        {
            var hp = new HookPdfResult { Tytul = tytul ?? string.Empty };
            if (string.IsNullOrEmpty(hp.Tytul))
                return hp;
            var numery = session.Query<DaneFaktury>()
                .Where(d => d.NrDokProgramFK != null && d.NrDokProgramFK != "")
                .Select(d => d.NrDokProgramFK)
                .Distinct()
                .ToList();
            hp.NrDok = numery.Where(n => hp.Tytul.Contains(n)).OrderByDescending(n => n.Length).FirstOrDefault() ?? string.Empty;
            if (hp.NrDok.Length > 0)
            {
                hp.PdfPath = session.Query<DaneFaktury>()
                    .Where(d => d.NrDokProgramFK == hp.NrDok)
                    .OrderByDescending(d => d.ID)
                    .Select(d => d.PdfName)
                    .FirstOrDefault() ?? string.Empty;
            }
            return hp;
        }

        public void OpenPdfView(HookPdfResult hp)
        {
            Process.Start(SprawdzPlik(hp));
        }

        /// <summary>
        /// Puts the PDF on the clipboard as a file, ready to paste into a mail or a folder.
        /// </summary>
        public void CopyPdf(HookPdfResult hp)
        {
            var pliki = new StringCollection { SprawdzPlik(hp) };
            Clipboard.SetFileDropList(pliki);
        }

        private static string SprawdzPlik(HookPdfResult hp)
        {
            if (hp == null || string.IsNullOrEmpty(hp.NrDok))
                throw new Exception("Nie rozpoznano dokumentu otwartego w programie księgowym.");
            if (string.IsNullOrEmpty(hp.PdfPath) || !File.Exists(hp.PdfPath))
                throw new Exception("Brak pliku PDF dla dokumentu " + hp.NrDok + ".");
            return hp.PdfPath;
        }
    }
}
