using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Podgląd pliku PDF w osobnym oknie, na podanym ekranie (np. drugim monitorze) rozciągniętym na cały ekran.
    /// ChangeFile podmienia pokazany plik.
    /// </summary>
    public class PdfViewDialog : XtraForm
    {
        public PdfViewer viewer;

        public PdfViewDialog(string file) : this(file, null)
        {
        }

        public PdfViewDialog(string file, Screen screen)
        {
            viewer = new PdfViewer();
            viewer.Name = "viewer";
            viewer.Dock = DockStyle.Fill;
            viewer.ZoomMode = PdfZoomMode.PageLevel;
            Controls.Add(viewer);

            Text = "Podgląd dokumentu";
            ClientSize = new Size(800, 900);
            ShowInTaskbar = false;

            if (screen != null)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = screen.WorkingArea;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                StartPosition = FormStartPosition.CenterParent;
            }

            ChangeFile(file);
        }

        /// <summary>
        /// Pokazany plik
        /// </summary>
        public string FileName => viewer.DocumentFilePath;

        public void ChangeFile(string file)
        {
            viewer.LoadDocument(file);
            Text = "Podgląd dokumentu - " + System.IO.Path.GetFileName(file);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Zwalnia obrazy stron; plik można potem usunąć.
            viewer.CloseDocument();
            base.OnFormClosed(e);
        }
    }
}
