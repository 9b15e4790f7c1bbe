using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Audyt.DataLoaders;
using Common.Audyt.View.Dialogs;
using Common.Core.View.Controls;
using Common.Enums;
using Common.Optima;
using Common.Types;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Meltalix.Business;

namespace Common.Audyt.View.Views
{
    /// <summary>
    /// Audyt rejestru VAT: zapisy wybranego rejestru programu FK z miesiąca, z fakturą rozpoznaną
    /// przez OCR i stanem sprawdzenia; zapisy z błędem są wyróżnione, sprawdzone zapisuje się
    /// przyciskiem "Zapisz" (AudytCheck).
    /// </summary>
    public class RejestryView : BaseView
    {
        private BindingSource rejestryBindingSource;
        private GridView rejestryGridView;
        private LayoutControl layoutControl;
        private MonthYearEdit okresEdit;
        private ComboBoxEdit rejestrEdit;
        private CheckEdit bledneCheck;
        private CheckEdit niesprawdzoneCheck;
        private SimpleButton zapiszButton;
        private SimpleButton showDocButton;
        private ScanViewer viewer;
        private SplitterItem splitterItem1;

        public RejestryView(ContextApp context) : base(context, "rejestr")
        {
            InitializeView();
        }

        /// <summary>
        /// Po zalogowaniu: lista rejestrów programu FK i loader właściwy dla programu
        /// </summary>
        protected override void AfterLogin(string info)
        {
            rejestrEdit.Properties.Items.Clear();

            if (programy is OptimaClass optima)
            {
                if (optima.RejestryZakup == null)
                    optima.GetNazwyRejestrow();

                foreach (string nazwa in optima.RejestryZakup.Concat(optima.RejestrySprzedazy))
                    rejestrEdit.Properties.Items.Add(nazwa);

                loader = new RejestryOptimaLoader(rejestryBindingSource, programy, context);
            }
            else
            {
                rejestrEdit.Properties.Items.Add("Zakup");
                rejestrEdit.Properties.Items.Add("Sprzedaż");

                loader = new RejestryInsertLoader(rejestryBindingSource, programy, context);
            }

            if (rejestrEdit.Properties.Items.Count > 0)
                rejestrEdit.SelectedIndex = 0;

            loader.SetLoginKnt(login_knt);
        }

        /// <summary>
        /// Pobranie zapisów rejestru z wybranego miesiąca
        /// </summary>
        public void LoadRejestry()
        {
            if (loader == null)
                return;

            loader.LoadData(okresEdit.FirstMonthDay, okresEdit.LastMonthDay, bledneCheck.Checked, niesprawdzoneCheck.Checked, rejestrEdit.Text);

            rejestryGridView.RefreshData();

            loading = false;
        }

        public override void LogoutFK()
        {
            loader = null;

            rejestryBindingSource.Clear();

            rejestrEdit.Properties.Items.Clear();
        }

        public override void ClearBindingList()
        {
            rejestryBindingSource.Clear();
        }

        public override void CloseLayout()
        {
            if (dlg != null)
                dlg.Close();

            viewer.ClosePdf();
        }

        public override void OnSelectAll()
        {
            if (loader == null || !BeforeSelectAllMsg())
                return;

            foreach (RejestryVat r in rejestryBindingSource.List)
            {
                if (!r.ReadOnly)
                    r.Poprawny = true;
            }

            rejestryGridView.RefreshData();
        }

        public override void PrintDocument()
        {
            if (loader == null)
                return;

            var wiersze = rejestryBindingSource.List.Cast<RejestryVat>().ToList();

            using (SaveDialog save = new SaveDialog(context.LoginUser.Name, okresEdit.DateTime) { Context = context })
            {
                if (save.ShowDialog() != DialogResult.OK)
                    return;

                string filtr = "VaN_VaNID IN (" + string.Join(",", wiersze.Select(r => r.IDProgramFK)) + ")";

                loader.PrintDocument(System.IO.Path.Combine(Application.StartupPath, "Wydruki", "AudytRejestrVAT"), save.NazwaPliku, filtr, save.Notatki, save.Okres, wiersze.Count(r => r.Poprawny), string.Empty);
            }
        }

        protected override void OnCheckVat()
        {
            var r = rejestryGridView.GetFocusedRow() as RejestryVat;

            if (r != null && !string.IsNullOrEmpty(r.NIP))
                CheckVat(r.NIP);
        }

        protected override string GetDocumentPath()
        {
            var r = rejestryGridView.GetFocusedRow() as RejestryVat;

            if (r == null || loader == null)
                return string.Empty;

            return loader.GetDocumentPath(r.IDProgramFK);
        }

        private void ZapiszButton_Click(object sender, EventArgs e)
        {
            if (loader == null)
                return;

            int sprawdzone = loader.Save();

            if (statystyka != null)
                statystyka.IloscFakturWprowadzonych += sprawdzone;

            if (elementy_stats != null)
                elementy_stats[TypElementowStats.AllErrors] = rejestryBindingSource.List.Cast<RejestryVat>().Count(r => r.IsError || r.OcrError);

            rejestryGridView.RefreshData();
        }

        private void ShowDocButton_Click(object sender, EventArgs e)
        {
            ShowDocument(showDocButton, viewer, splitterItem1, GetDocumentPath());
        }

        private void RejestryGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // pokazanie dokumentu możliwe dopiero po wybraniu zapisu
            if (showDocButton.Tag == null)
                showDocButton.Tag = 0;
            else if (Convert.ToInt32(showDocButton.Tag) == 1)
                ShowPdf(viewer, GetDocumentPath());
        }

        private void RejestryGridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (!(rejestryGridView.GetRow(e.RowHandle) is RejestryVat r))
                return;

            if (r.OcrError || r.IsError)
                e.Appearance.BackColor = Color.MistyRose;
            else if (r.Poprawny)
                e.Appearance.BackColor = Color.Honeydew;
        }

        private static GridColumn Kolumna(string pole, string naglowek, int indeks, bool edycja)
        {
            var col = new GridColumn { FieldName = pole, Caption = naglowek, Name = "col" + pole, Visible = true, VisibleIndex = indeks };
            col.OptionsColumn.AllowEdit = edycja;
            return col;
        }

        private static LayoutControlItem Element(Control control, string tekst, int x, int y, int w, int h, int tw)
        {
            return new LayoutControlItem
            {
                Control = control,
                Name = "item" + control.Name,
                Text = tekst,
                TextVisible = tw > 0,
                TextSize = new Size(tw, 20),
                Location = new Point(x, y),
                Size = new Size(w, h)
            };
        }

        private void InitializeView()
        {
            rejestryBindingSource = new BindingSource { DataSource = typeof(RejestryVat) };

            grid = new GridControl { Name = "rejestryGrid" };
            rejestryGridView = new GridView { Name = "rejestryGridView" };
            grid.MainView = rejestryGridView;
            grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { rejestryGridView });
            rejestryGridView.GridControl = grid;
            grid.DataSource = rejestryBindingSource;
            rejestryGridView.OptionsView.ShowGroupPanel = false;
            rejestryGridView.Columns.AddRange(new GridColumn[]
            {
                Kolumna("NrDokumentu", "Numer dokumentu", 0, false),
                Kolumna("DataDok", "Data dokumentu", 1, false),
                Kolumna("DataOpe", "Data operacji", 2, false),
                Kolumna("NazwaKnt", "Kontrahent", 3, false),
                Kolumna("NIP", "NIP", 4, false),
                Kolumna("Netto", "Netto", 5, false),
                Kolumna("Vat", "VAT", 6, false),
                Kolumna("Brutto", "Brutto", 7, false),
                Kolumna("StatusVatInfo", "Płatnik VAT", 8, false),
                Kolumna("OcrError", "Błąd OCR", 9, false),
                Kolumna("IsError", "Błąd", 10, true),
                Kolumna("Poprawny", "Poprawny", 11, true),
                Kolumna("Opis", "Opis", 12, true)
            });
            rejestryGridView.FocusedRowChanged += RejestryGridView_FocusedRowChanged;
            rejestryGridView.RowStyle += RejestryGridView_RowStyle;
            rejestryGridView.PopupMenuShowing += RejestrVatView_PopupMenuShowing;

            okresEdit = new MonthYearEdit { Name = "okresEdit" };
            okresEdit.DateTime = DateTime.Today.AddMonths(-1);
            rejestrEdit = new ComboBoxEdit { Name = "rejestrEdit" };
            bledneCheck = new CheckEdit { Name = "bledneCheck", Text = "Tylko błędne" };
            niesprawdzoneCheck = new CheckEdit { Name = "niesprawdzoneCheck", Text = "Niesprawdzone" };
            zapiszButton = new SimpleButton { Name = "zapiszButton", Text = "Zapisz" };
            zapiszButton.Click += ZapiszButton_Click;
            showDocButton = new SimpleButton { Name = "showDocButton", Text = Common.Audyt.Langs.Audyt.PokazDokument };
            showDocButton.Click += ShowDocButton_Click;
            viewer = new ScanViewer { Name = "viewer" };

            splitterItem1 = new SplitterItem { Name = "splitterItem1", Location = new Point(600, 30), Size = new Size(5, 540) };
            splitterItem1.IsCollapsed = true;

            var root = new LayoutControlGroup { Name = "Root", Size = new Size(980, 590), GroupBordersVisible = false };
            root.Items.Add(Element(okresEdit, "Okres", 0, 0, 190, 30, 45));
            root.Items.Add(Element(rejestrEdit, "Rejestr", 190, 0, 230, 30, 50));
            root.Items.Add(Element(bledneCheck, string.Empty, 420, 0, 120, 30, 0));
            root.Items.Add(Element(niesprawdzoneCheck, string.Empty, 540, 0, 130, 30, 0));
            root.Items.Add(Element(zapiszButton, string.Empty, 670, 0, 100, 30, 0));
            root.Items.Add(Element(showDocButton, string.Empty, 770, 0, 190, 30, 0));
            root.Items.Add(Element(grid, string.Empty, 0, 30, 600, 540, 0));
            root.Items.Add(splitterItem1);
            root.Items.Add(Element(viewer, string.Empty, 605, 30, 355, 540, 0));

            layoutControl = new LayoutControl { Name = "layoutControl", Dock = DockStyle.Fill };
            layoutControl.Root = root;

            Controls.Add(layoutControl);
            Size = new Size(980, 590);
        }
    }
}
