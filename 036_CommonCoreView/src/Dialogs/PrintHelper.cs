using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Common.UI;
using DevExpress.Pdf;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Drukowanie plików PDF: drukarkę wybiera się raz, w oknie wydruku, dla wszystkich plików.
    /// </summary>
    public class PrintHelper
    {
        /// <summary>
        /// Drukuje podane pliki PDF na drukarce wybranej w oknie wydruku. Pliki, których nie ma, są pomijane
        /// i wymieniane w komunikacie po wydruku.
        /// </summary>
        public void MultiPrint(string[] files)
        {
            if (files == null || files.Length == 0)
            {
                return;
            }

            using (var dialog = new PrintDialog { UseEXDialog = true, AllowSomePages = false })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                var missing = new List<string>();
                foreach (string file in files)
                {
                    if (string.IsNullOrEmpty(file) || !File.Exists(file))
                    {
                        missing.Add(file);
                        continue;
                    }
                    using (var processor = new PdfDocumentProcessor())
                    {
                        processor.LoadDocument(file);
                        processor.Print(new PdfPrinterSettings(dialog.PrinterSettings));
                    }
                }

                if (missing.Count > 0)
                {
                    CommonDialogs.MessageBoxError("Nie znaleziono plików do wydruku:" + Environment.NewLine + string.Join(Environment.NewLine, missing));
                }
            }
        }
    }
}
