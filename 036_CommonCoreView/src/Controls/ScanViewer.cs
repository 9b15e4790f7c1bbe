using System.Windows.Forms;

using Common.Core.Items;
using DevExpress.XtraPdfViewer;

namespace Common.Core.View.Controls
{
    /// <summary>
    /// Podgląd skanu (PDF) w oknach modułów: LoadPdf pokazuje plik ze skalą z ScanViewerSettings
    /// (ZoomFactor -1 = dopasowanie strony), ClosePdf zwalnia plik.
    /// </summary>
    public class ScanViewer : PdfViewer
    {
        /// <summary>
        /// Pole edycyjne, do którego trafia tekst zaznaczony na skanie (może być puste)
        /// </summary>
        public Control EditControl { get; set; }

        /// <summary>
        /// Obiekt OCR odczytujący zaznaczony fragment skanu (może być pusty)
        /// </summary>
        public object OcrClass { get; set; }

        public ScanViewerSettings ScanViewerSettings { get; set; }

        /// <summary>
        /// Czy pokazywać przycisk zapisu pliku
        /// </summary>
        public bool ShowSaveBtn { get; set; }

        /// <summary>
        /// Pokazany plik (pusty, gdy nic nie pokazano)
        /// </summary>
        public string FilePath { get; private set; } = string.Empty;

        public void LoadPdf(string file)
        {
            if (ScanViewerSettings != null && ScanViewerSettings.ZoomFactor > 0)
            {
                ZoomFactor = ScanViewerSettings.ZoomFactor;
                ZoomMode = PdfZoomMode.Custom;
            }
            LoadDocument(file);
            FilePath = file;
        }

        public void ClosePdf()
        {
            CloseDocument();
            FilePath = string.Empty;
        }
    }
}
