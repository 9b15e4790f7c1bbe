/*
 * Lists the files directly inside one folder, sorted by name, and opens the focused file through
 * FileHelper on a button click or double-click. Folder starts as a per-type subfolder of the
 * program's start path. It can be replaced through a folder browser, and each change rereads the
 * list. Only the top level is read; subfolders are not shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.Functions;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Repozytorium dokumentów (procedury wewnętrzne GIIF lub RODO): pliki katalogu
    /// AmlDocs\GIIF lub AmlDocs\RODO obok programu albo katalogu wybranego przyciskiem
    /// "Zmień folder"; "Otwórz" otwiera plik programem skojarzonym.
    /// </summary>
    public class FilesViewerDialog : BaseDialog
    {
        /// <summary>Wiersz listy plików.</summary>
        public class PlikItem
        {
            public string Nazwa { get; set; }
            public DateTime DataModyfikacji { get; set; }
            public long Rozmiar { get; set; }
            public string Sciezka { get; set; }
        }

        private readonly RepositoryType typ;
        private GridView plikiView;
        private LabelControl folderLabel;
        private XtraFolderBrowserDialog folderDialog;

        /// <summary>
        /// LoadForm reads this property, so a value set before the dialog is shown replaces the
        /// default folder.
        /// </summary>
        public string Folder { get; set; }

        public List<PlikItem> Pliki { get; private set; } = new List<PlikItem>();

        public FilesViewerDialog(RepositoryType typ)
        {
            this.typ = typ;
            // Any type other than RODO maps to the GIIF folder.
            Folder = Path.Combine(ContextApp.START_APP_PATH, "AmlDocs", typ == RepositoryType.RODO ? "RODO" : "GIIF");
            InitializeComponent();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            LoadPliki();
        }

        private void LoadPliki()
        {
            folderLabel.Text = Folder;
            // A missing folder gives an empty list rather than an exception, so the grid simply
            // shows no rows.
            Pliki = Directory.Exists(Folder)
                ? new DirectoryInfo(Folder).GetFiles()
                    .OrderBy(x => x.Name)
                    .Select(x => new PlikItem { Nazwa = x.Name, DataModyfikacji = x.LastWriteTime, Rozmiar = x.Length, Sciezka = x.FullName })
                    .ToList()
                : new List<PlikItem>();
            plikiView.GridControl.DataSource = Pliki;
        }

        private void OtworzButton_Click(object sender, EventArgs e)
        {
            var plik = plikiView.GetFocusedRow() as PlikItem;
            if (plik == null)
            {
                CommonDialogs.MessageBoxInfo("Wybierz plik do otwarcia");
                return;
            }
            try
            {
                // Failure to start the file is caught and shown, and the dialog stays open.
                FileHelper.StartProcess(plik.Sciezka);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        private void ZmienFolderButton_Click(object sender, EventArgs e)
        {
            folderDialog.SelectedPath = Folder;
            // Cancelling the browser keeps the current folder and list.
            if (folderDialog.ShowDialog() != DialogResult.OK)
                return;
            Folder = folderDialog.SelectedPath;
            LoadPliki();
        }

        /// <summary>
        /// The view's DoubleClick shares the Otwórz handler, so the focused row decides which file
        /// opens either way.
        /// </summary>
        private void InitializeComponent()
        {
            folderDialog = new XtraFolderBrowserDialog();
            var buttonsPanel = new PanelControl { Name = "buttonsPanel", Dock = DockStyle.Top, Height = 34 };
            folderLabel = new LabelControl { Name = "folderLabel", AutoSize = false, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            buttonsPanel.Controls.Add(folderLabel);
            var otworz = DialogLayout.AddButton(buttonsPanel, "otworzButton", "Otwórz", OtworzButton_Click);
            otworz.ImageOptions.Image = Properties.Resources.otworz;
            var zmien = DialogLayout.AddButton(buttonsPanel, "zmienFolderButton", "Zmień folder", ZmienFolderButton_Click);
            zmien.ImageOptions.Image = Properties.Resources.zmienFolder;
            var gridPanel = new PanelControl { Name = "gridPanel", Dock = DockStyle.Fill };
            plikiView = DialogLayout.CreateGrid(gridPanel, "plikiGrid", "Nazwa", "Nazwa pliku", "DataModyfikacji", "Data modyfikacji", "Rozmiar", "Rozmiar");
            plikiView.DoubleClick += OtworzButton_Click;
            Controls.Add(gridPanel);
            Controls.Add(buttonsPanel);
            gridPanel.BringToFront();
            Name = "FilesViewerDialog";
            Text = typ == RepositoryType.RODO ? "Procedury wewnętrzne RODO" : "Procedury wewnętrzne GIIF";
            ClientSize = new System.Drawing.Size(700, 440);
        }
    }
}
