/*
 * Builds a monthly audit screen for accounting entries of type T. It holds a grid bound to
 * zapisyBindingSource, a month picker, two filter checks, a Zapisz button, and a scan viewer
 * beside the grid behind a splitter that starts collapsed. Subclasses supply the columns, any
 * extra filter fields and the ids used for printing and for the shown document, and they set
 * loader after login; every data action returns early while loader is null. Pobierz loads the
 * chosen month, Zapisz saves through loader and updates the statistics, and PrintDocument prints
 * the listed rows using a filter built from their ids.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Audyt.DataLoaders;
using Common.Audyt.View.Dialogs;
using Common.Core.View.Controls;
using Common.Enums;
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
    /// Wspólna część widoków audytu zapisów programu FK z miesiąca (rejestr VAT, KPiR): grid zapisów
    /// z fakturą rozpoznaną przez OCR i stanem sprawdzenia; zapisy z błędem są wyróżnione, sprawdzone
    /// zapisuje się przyciskiem "Zapisz" (AudytCheck).
    /// </summary>
    public abstract class BaseZapisyView<T> : BaseView where T : ZapisAudytu
    {
        protected BindingSource zapisyBindingSource;
        protected GridView zapisyGridView;
        private LayoutControl layoutControl;
        protected MonthYearEdit okresEdit;
        private CheckEdit bledneCheck;
        private CheckEdit niesprawdzoneCheck;
        private SimpleButton zapiszButton;
        private SimpleButton showDocButton;
        private ScanViewer viewer;
        private SplitterItem splitterItem1;

        /// <summary>
        /// Nazwa wydruku audytu i pole identyfikatora zapisu w filtrze wydruku
        /// </summary>
        private readonly string wydruk, pole_id;

        protected BaseZapisyView(ContextApp context, string view_name, string nazwa, string wydruk, string pole_id) : base(context, view_name)
        {
            this.wydruk = wydruk;
            this.pole_id = pole_id;

            // InitializeView calls the abstract Kolumny and the virtual DodajFiltr from this
            // constructor, so the overrides run before the subclass constructor body and cannot
            // rely on anything that body sets.
            InitializeView(nazwa);
        }

        /// <summary>
        /// Kolumny grida zapisów
        /// </summary>
        protected abstract GridColumn[] Kolumny();

        /// <summary>
        /// Identyfikator zapisu w filtrze wydruku
        /// </summary>
        protected abstract int IdWydruku(T r);

        /// <summary>
        /// Identyfikator dokumentu programu FK, którego skan się pokazuje
        /// </summary>
        protected abstract int IdDokumentu(T r);

        /// <summary>
        /// Dodatkowe pola filtra obok okresu
        /// </summary>
        protected virtual void DodajFiltr(LayoutControlGroup root)
        {
        }

        /// <summary>
        /// Pobranie zapisów z wybranego miesiąca
        /// </summary>
        protected void Pobierz(string rejestr)
        {
            // Without a loader, that is before AfterLogin or after LogoutFK, nothing is loaded.
            if (loader == null)
                return;

            // Passes the first and last day of the chosen month, both filter flags, and the
            // register name given by the subclass.
            loader.LoadData(okresEdit.FirstMonthDay, okresEdit.LastMonthDay, bledneCheck.Checked, niesprawdzoneCheck.Checked, rejestr);

            zapisyGridView.RefreshData();

            // loading is reset only on this path; the early return above leaves it unchanged.
            loading = false;
        }

        public override void LogoutFK()
        {
            // Dropping the loader disables loading, saving, printing and select-all until the next
            // AfterLogin creates a new one.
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

            // Rows marked ReadOnly keep their Poprawny value, and the grid is refreshed once after
            // the loop.
            foreach (T r in zapisyBindingSource.List)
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

            // Takes a snapshot of every row in the binding source, not only the visible or
            // selected ones.
            var wiersze = zapisyBindingSource.List.Cast<T>().ToList();

            using (SaveDialog save = new SaveDialog(context.LoginUser.Name, okresEdit.DateTime) { Context = context })
            {
                if (save.ShowDialog() != DialogResult.OK)
                    return;

                // For example, with ids 5 and 9 and pole_id VaN_VaNID, the filter becomes
                // "VaN_VaNID IN (5,9)".
                string filtr = pole_id + " IN (" + string.Join(",", wiersze.Select(IdWydruku)) + ")";

                // The count passed near the end is the number of listed rows marked Poprawny.
                loader.PrintDocument(System.IO.Path.Combine(Application.StartupPath, "Wydruki", wydruk), save.NazwaPliku, filtr, save.Notatki, save.Okres, wiersze.Count(r => r.Poprawny), string.Empty);
            }
        }

        protected override void OnCheckVat()
        {
            // Only the focused row is checked, and only when it has a NIP.
            var r = zapisyGridView.GetFocusedRow() as T;

            if (r != null && !string.IsNullOrEmpty(r.NIP))
                CheckVat(r.NIP);
        }

        protected override string GetDocumentPath()
        {
            var r = zapisyGridView.GetFocusedRow() as T;

            // An empty path is returned when no row is focused or no loader exists.
            if (r == null || loader == null)
                return string.Empty;

            return loader.GetDocumentPath(IdDokumentu(r));
        }

        private void ZapiszButton_Click(object sender, EventArgs e)
        {
            if (loader == null)
                return;

            // Save returns a count that is added to the number of entered invoices; the AllErrors
            // figure then counts the rows with IsError or OcrError set.
            int sprawdzone = loader.Save();

            if (statystyka != null)
                statystyka.IloscFakturWprowadzonych += sprawdzone;

            if (elementy_stats != null)
                elementy_stats[TypElementowStats.AllErrors] = zapisyBindingSource.List.Cast<T>().Count(r => r.IsError || r.OcrError);

            zapisyGridView.RefreshData();
        }

        private void ShowDocButton_Click(object sender, EventArgs e)
        {
            ShowDocument(showDocButton, viewer, splitterItem1, GetDocumentPath());
        }

        /// <summary>
        /// Tag starts as null, the first focus change turns it into 0, and while Tag equals 1 each
        /// newly focused row has its scan loaded into viewer.
        /// </summary>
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
            // Row handles that do not yield a T keep the default appearance.
            if (!(zapisyGridView.GetRow(e.RowHandle) is T r))
                return;

            // Errors take priority: a row with an error is shown red even if it is also marked
            // Poprawny, correct rows are green, and the rest keep the default colour.
            if (r.OcrError || r.IsError)
                e.Appearance.BackColor = Color.MistyRose;
            else if (r.Poprawny)
                e.Appearance.BackColor = Color.Honeydew;
        }

        protected static GridColumn Kolumna(string pole, string naglowek, int indeks, bool edycja)
        {
            // The "col" prefix gives each column a name derived from its field, and only columns
            // created with edycja set to true can be edited.
            var col = new GridColumn { FieldName = pole, Caption = naglowek, Name = "col" + pole, Visible = true, VisibleIndex = indeks };
            col.OptionsColumn.AllowEdit = edycja;
            return col;
        }

        protected static LayoutControlItem Element(Control control, string tekst, int x, int y, int w, int h, int tw)
        {
            // A tw of 0 hides the caption, while x, y, w and h fix the item's place in the root
            // group; for example, okresEdit sits at 0,0, sized 190x30, with a 45-pixel label.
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

        private void InitializeView(string nazwa)
        {
            // Setting DataSource to typeof(T) gives the grid the properties of T before any rows
            // are loaded.
            zapisyBindingSource = new BindingSource { DataSource = typeof(T) };

            grid = new GridControl { Name = nazwa + "Grid" };
            zapisyGridView = new GridView { Name = nazwa + "GridView" };
            grid.MainView = zapisyGridView;
            grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { zapisyGridView });
            zapisyGridView.GridControl = grid;
            grid.DataSource = zapisyBindingSource;
            zapisyGridView.OptionsView.ShowGroupPanel = false;
            zapisyGridView.Columns.AddRange(Kolumny());
            zapisyGridView.FocusedRowChanged += ZapisyGridView_FocusedRowChanged;
            zapisyGridView.RowStyle += ZapisyGridView_RowStyle;
            zapisyGridView.PopupMenuShowing += RejestrVatView_PopupMenuShowing;

            okresEdit = new MonthYearEdit { Name = "okresEdit" };
            // The period defaults to the month before today.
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
            // DodajFiltr runs between the period editor and the check boxes, so a subclass can
            // fill the gap from x 190 to x 420 on the first row.
            DodajFiltr(root);
            root.Items.Add(Element(bledneCheck, string.Empty, 420, 0, 120, 30, 0));
            root.Items.Add(Element(niesprawdzoneCheck, string.Empty, 540, 0, 130, 30, 0));
            root.Items.Add(Element(zapiszButton, string.Empty, 670, 0, 100, 30, 0));
            root.Items.Add(Element(showDocButton, string.Empty, 770, 0, 190, 30, 0));
            // The grid at x 0, the 5-pixel splitter at x 600 and the viewer at x 605 sit side by
            // side below the 30-pixel toolbar row.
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
