/*
 * Hosts a PDF viewer below a top strip with Open and Save As buttons. Open loads a user-chosen
 * file into the viewer, and Save As copies the currently shown file to a path the user picks.
 * OpenPdfVisible and SavePdfVisible only show or hide the buttons. LoadFile can also be called
 * directly to show a file.
 */
using System.Windows.Forms;

using Common.IOHelper;
using Common.IOHelper.Events;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;

namespace Common.Core.View.Controls
{
    /// <summary>
    /// Podgląd PDF z paskiem przycisków "Otwórz" i "Zapisz jako" (widocznych wg OpenPdfVisible / SavePdfVisible).
    /// </summary>
    public class PdfViewControl : XtraUserControl
    {
        private readonly PdfViewer viewer;

        private readonly FlowLayoutPanel buttonsPanel;

        private readonly SimpleButton openButton;

        private readonly SimpleButton saveButton;

        public PdfViewControl()
        {
            viewer = new PdfViewer { Name = "viewer", Dock = DockStyle.Fill };

            openButton = new SimpleButton { Name = "openButton", Text = "Otwórz", Width = 90 };
            openButton.Click += (s, e) => OpenFile();
            saveButton = new SimpleButton { Name = "saveButton", Text = "Zapisz jako", Width = 90 };
            saveButton.Click += (s, e) => SaveFile();

            buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            buttonsPanel.Controls.Add(openButton);
            buttonsPanel.Controls.Add(saveButton);

            // The viewer is added before the panel: the top-docked panel, added last, is docked
            // first, and the Fill viewer takes the remaining space beneath it.
            Controls.Add(viewer);
            Controls.Add(buttonsPanel);
        }

        public bool OpenPdfVisible
        {
            get { return openButton.Visible; }
            set { openButton.Visible = value; }
        }

        public bool SavePdfVisible
        {
            get { return saveButton.Visible; }
            set { saveButton.Visible = value; }
        }

        /// <summary>
        /// Pokazany plik (null, gdy nic nie pokazano)
        /// </summary>
        public string FileName => viewer.DocumentFilePath;

        public void LoadFile(string file)
        {
            viewer.LoadDocument(file);
        }

        private void OpenFile()
        {
            using (var dialog = new OpenFileDialog { Filter = "PDF|*.pdf" })
            {
                // Cancelling the dialog leaves the current document shown.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    LoadFile(dialog.FileName);
                }
            }
        }

        private void SaveFile()
        {
            // With no file path there is nothing to copy, so no save dialog is opened.
            if (viewer.DocumentFilePath == null)
            {
                return;
            }
            // The path is captured in a local before the dialog opens, and the save handler copies
            // from that value.
            string source = viewer.DocumentFilePath;
            var saver = new SaveFileHelper(System.IO.Path.GetFileNameWithoutExtension(source));
            saver.AddFilter("PDF", "pdf");
            // The file on disk is copied byte for byte rather than re-saved from the viewer. The
            // overwrite flag replaces an existing target without error.
            saver.SaveFileOkEvent += (SaveFileOkEvent e) => System.IO.File.Copy(source, e.FileName, true);
            saver.Save();
        }
    }
}
