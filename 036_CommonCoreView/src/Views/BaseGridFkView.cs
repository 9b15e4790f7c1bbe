using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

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
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainView)).BeginInit();
            SuspendLayout();
            // 
            // groupControl1
            // 
            groupControl1.Name = "groupControl1";
            groupControl1.Text = "Filtry";
            groupControl1.Dock = DockStyle.Bottom;
            groupControl1.Height = 84;
            // 
            // mainGrid
            // 
            mainGrid.Name = "mainGrid";
            mainGrid.Dock = DockStyle.Fill;
            mainGrid.MainView = mainView;
            mainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { mainView });
            // 
            // mainView
            // 
            mainView.Name = "mainView";
            mainView.GridControl = mainGrid;
            mainView.RowClick += MainView_RowClick;

            Controls.Add(groupControl1);
            Controls.Add(mainGrid);
            // Lista wypełnia miejsce pozostałe po wstążce, pasku stanu i panelu filtrów.
            mainGrid.BringToFront();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainView)).EndInit();
            ResumeLayout(false);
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
