using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Common.Core.View.Controls;

namespace Common.Core.View.Views
{
    /// <summary>
    /// Okno modułu FK z listą (mainGrid/mainView) i panelem filtrów (groupControl1) pod listą.
    /// Do menu dochodzi grupa eksportu (export_group) z eksportem listy do CSV.
    /// </summary>
    public class BaseGridFkView : BaseLoginFkView
    {
        protected GroupControl groupControl1;

        protected GridControl mainGrid;

        protected GridView mainView;

        protected RibbonPageGroup export_group;

        public BaseGridFkView()
        {
            InitializeGrid();
        }

        private void InitializeGrid()
        {
            groupControl1 = new GroupControl();
            mainGrid = new GridControl();
            mainView = new GridView();
            mainView.RowClick += MainView_RowClick;
            BaseGridView.UlozListe(this, groupControl1, mainGrid, mainView, 84);
            PerformLayout();
        }

        public override void CreateMenu(string module_name)
        {
            base.CreateMenu(module_name);

            export_group = CreateGroup("Eksport");
            CreateButtonItem("Eksportuj do CSV", export_group, 20, new ItemClickEventHandler(ExportExcel_ItemClick));
        }

        /// <summary>
        /// Pokazuje lub ukrywa panel filtrów pod listą; lista zajmuje wtedy jego miejsce.
        /// </summary>
        protected void ShowFilterPanel(bool show)
        {
            groupControl1.Visible = show;
        }

        private void MainView_RowClick(object sender, RowClickEventArgs e)
        {
            // Dwuklik na wierszu danych
            if (e.Clicks == 2 && e.RowHandle >= 0)
            {
                RowClick();
            }
        }

        /// <summary>
        /// Dwuklik na wierszu listy - nadpisywane w klasach pochodnych
        /// </summary>
        protected virtual void RowClick()
        {
        }

        protected override bool ExportToCsv(string file_name)
        {
            mainView.ExportToCsv(file_name);
            return true;
        }
    }
}
