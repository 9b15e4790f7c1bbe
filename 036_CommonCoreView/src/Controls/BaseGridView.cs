using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;

namespace Common.Core.View.Controls
{
    /// <summary>
    /// Kontrolka z listą (mainGrid/mainView) i panelem filtrów (groupControl1) pod nią, osadzana w oknie modułu.
    /// Kontekst ustawia Init. Menu kontekstowe listy: pozycje z CreateMenuItems dodawane w ShowMenu.
    /// </summary>
    public class BaseGridView : XtraUserControl
    {
        protected ContextApp contextApp;

        protected GroupControl groupControl1;

        protected GridControl mainGrid;

        protected GridView mainView;

        /// <summary>
        /// Pozycje menu kontekstowego listy
        /// </summary>
        protected List<DXMenuItem> menu_items;

        public BaseGridView()
        {
            InitializeGrid();

            CreateMenuItems();
        }

        /// <summary>
        /// Lista kontrolki (do zapisu i odczytu układu kolumn)
        /// </summary>
        public GridControl GridView => mainGrid;

        public void Init(ContextApp context)
        {
            contextApp = context;
        }

        private void InitializeGrid()
        {
            groupControl1 = new GroupControl();
            mainGrid = new GridControl();
            mainView = new GridView();
            mainView.RowClick += MainView_RowClick;
            mainView.PopupMenuShowing += MainView_PopupMenuShowing;
            UlozListe(this, groupControl1, mainGrid, mainView, 63);
        }

        /// <summary>
        /// Lista (mainGrid/mainView) na całą kontrolkę owner i panel filtrów (groupControl1) o wysokości
        /// filtry pod nią
        /// </summary>
        internal static void UlozListe(Control owner, GroupControl groupControl1, GridControl mainGrid, GridView mainView, int filtry)
        {
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainView)).BeginInit();
            owner.SuspendLayout();
            // 
            // groupControl1
            // 
            groupControl1.Name = "groupControl1";
            groupControl1.Text = "Filtry";
            groupControl1.Dock = DockStyle.Bottom;
            groupControl1.Height = filtry;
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

            owner.Controls.Add(groupControl1);
            owner.Controls.Add(mainGrid);
            // Lista wypełnia miejsce pozostałe po panelu filtrów (i wstążce, pasku stanu okna).
            mainGrid.BringToFront();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainView)).EndInit();
            owner.ResumeLayout(false);
        }

        /// <summary>
        /// Tworzy pozycje menu kontekstowego listy
        /// </summary>
        protected virtual void CreateMenuItems()
        {
            menu_items = new List<DXMenuItem>();
        }

        /// <summary>
        /// Menu kontekstowe na wierszu rowHandle; klasy pochodne dodają do e.Menu swoje pozycje po base.ShowMenu
        /// </summary>
        protected virtual void ShowMenu(PopupMenuShowingEventArgs e, int rowHandle)
        {
            mainView.FocusedRowHandle = rowHandle;
        }

        /// <summary>
        /// Dwuklik na wierszu listy - nadpisywane w klasach pochodnych
        /// </summary>
        protected virtual void RowClick()
        {
        }

        private void MainView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (!e.HitInfo.InRow)
            {
                return;
            }
            ShowMenu(e, e.HitInfo.RowHandle);
        }

        private void MainView_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.Clicks == 2 && e.RowHandle >= 0)
            {
                RowClick();
            }
        }
    }
}
