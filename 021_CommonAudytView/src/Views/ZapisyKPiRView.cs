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
    /// Audyt zapisów KPiR: zapisy księgi programu FK z miesiąca, z dokumentem VAT, fakturą
    /// rozpoznaną przez OCR i stanem sprawdzenia; zapisy z błędem są wyróżnione, sprawdzone
    /// zapisuje się przyciskiem "Zapisz" (AudytCheck).
    /// </summary>
    public class ZapisyKPiRView : BaseView
    {
        private BindingSource zapisyBindingSource;
        private GridView zapisyGridView;
        private LayoutControl layoutControl;
        private MonthYearEdit okresEdit;
        private CheckEdit bledneCheck;
        private CheckEdit niesprawdzoneCheck;
        private SimpleButton zapiszButton;
        private SimpleButton showDocButton;
        private ScanViewer viewer;
        private SplitterItem splitterItem1;

        public ZapisyKPiRView(ContextApp context) : base(context, "kpir")
        {
            InitializeView();
        }

        /// <summary>
        /// Po zalogowaniu: loader właściwy dla programu FK
        /// </summary>
        protected override void AfterLogin(string info)
        {
            if (programy is OptimaClass)
                loader = new ZapisyKPiROptimaLoader(zapisyBindingSource, programy, context);
            else
                loader = new ZapisyKPiRInsertLoader(zapisyBindingSource, programy, context);

            loader.SetLoginKnt(login_knt);
        }

        /// <summary>
        /// Pobranie zapisów KPiR z wybranego miesiąca
        /// </summary>
        public void LoadZapisy()
        {
            if (loader == null)
                return;

            loader.LoadData(okresEdit.FirstMonthDay, okresEdit.LastMonthDay, bledneCheck.Checked, niesprawdzoneCheck.Checked, string.Empty);

            zapisyGridView.RefreshData();

            loading = false;
        }

        public override void LogoutFK()
        {
            loader = null;

            zapisyBindingSource.Clear();
        }

        public override void ClearBindingList()
        {
            zapisyBindingSource.Clear();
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

            foreach (ZapisyKPiR r in zapisyBindingSource.List)
            {
                if (!r.ReadOnly)
                    r.Poprawny = true;
            }

            zapisyGridView.RefreshData();
        }

        public override void PrintDocument()
        {
            if (loader == null)
                return;

            var wiersze = zapisyBindingSource.List.Cast<ZapisyKPiR>().ToList();

            using (SaveDialog save = new SaveDialog(context.LoginUser.Name, okresEdit.DateTime) { Context = context })
            {
                if (save.ShowDialog() != DialogResult.OK)
                    return;

                string filtr = "KPR_KPRID IN (" + string.Join(",", wiersze.Select(r => r.ZapisID)) + ")";

                loader.PrintDocument(System.IO.Path.Combine(Application.StartupPath, "Wydruki", "AudytKPiR"), save.NazwaPliku, filtr, save.Notatki, save.Okres, wiersze.Count(r => r.Poprawny), string.Empty);
            }
        }

        protected override void OnCheckVat()
        {
            var r = zapisyGridView.GetFocusedRow() as ZapisyKPiR;

            if (r != null && !string.IsNullOrEmpty(r.NIP))
                CheckVat(r.NIP);
        }

        protected override string GetDocumentPath()
        {
            var r = zapisyGridView.GetFocusedRow() as ZapisyKPiR;

            if (r == null || loader == null)
                return string.Empty;

            return loader.GetDocumentPath(r.RvatID);
        }

        private void ZapiszButton_Click(object sender, EventArgs e)
        {
            if (loader == null)
                return;

            int sprawdzone = loader.Save();

            if (statystyka != null)
                statystyka.IloscFakturWprowadzonych += sprawdzone;

            if (elementy_stats != null)
                elementy_stats[TypElementowStats.AllErrors] = zapisyBindingSource.List.Cast<ZapisyKPiR>().Count(r => r.IsError || r.OcrError);

            zapisyGridView.RefreshData();
        }

        private void ShowDocButton_Click(object sender, EventArgs e)
        {
            ShowDocument(showDocButton, viewer, splitterItem1, GetDocumentPath());
        }

        private void ZapisyGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // pokazanie dokumentu możliwe dopiero po wybraniu zapisu
            if (showDocButton.Tag == null)
                showDocButton.Tag = 0;
            else if (Convert.ToInt32(showDocButton.Tag) == 1)
                ShowPdf(viewer, GetDocumentPath());
        }

        private void ZapisyGridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (!(zapisyGridView.GetRow(e.RowHandle) is ZapisyKPiR r))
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
            zapisyBindingSource = new BindingSource { DataSource = typeof(ZapisyKPiR) };

            grid = new GridControl { Name = "zapisyGrid" };
            zapisyGridView = new GridView { Name = "zapisyGridView" };
            grid.MainView = zapisyGridView;
            grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { zapisyGridView });
            zapisyGridView.GridControl = grid;
            grid.DataSource = zapisyBindingSource;
            zapisyGridView.OptionsView.ShowGroupPanel = false;
            zapisyGridView.Columns.AddRange(new GridColumn[]
            {
                Kolumna("Lp", "Lp", 0, false),
                Kolumna("DataOpe", "Data operacji", 1, false),
                Kolumna("NrDokumentu", "Numer dokumentu", 2, false),
                Kolumna("NazwaKnt", "Kontrahent", 3, false),
                Kolumna("NIP", "NIP", 4, false),
                Kolumna("KategoriaOpis", "Kategoria", 5, false),
                Kolumna("Sprzedaz", "Sprzedaż", 6, false),
                Kolumna("Pozostale", "Pozostałe przychody", 7, false),
                Kolumna("Towary", "Zakup towarów", 8, false),
                Kolumna("Uboczne", "Koszty uboczne", 9, false),
                Kolumna("Wynagrodzenie", "Wynagrodzenia", 10, false),
                Kolumna("Inne", "Pozostałe wydatki", 11, false),
                Kolumna("KwotaVat", "VAT", 12, false),
                Kolumna("StatusVatInfo", "Płatnik VAT", 13, false),
                Kolumna("OcrError", "Błąd OCR", 14, false),
                Kolumna("IsError", "Błąd", 15, true),
                Kolumna("Poprawny", "Poprawny", 16, true),
                Kolumna("Opis", "Opis", 17, true)
            });
            zapisyGridView.FocusedRowChanged += ZapisyGridView_FocusedRowChanged;
            zapisyGridView.RowStyle += ZapisyGridView_RowStyle;
            zapisyGridView.PopupMenuShowing += RejestrVatView_PopupMenuShowing;

            okresEdit = new MonthYearEdit { Name = "okresEdit" };
            okresEdit.DateTime = DateTime.Today.AddMonths(-1);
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
