/*
 * Builds, in code, a module window whose body is a layout control with two stacked items: a panel
 * holding the grid on top and a filter group box below. The constructor first builds this layout
 * and then calls the virtual CreateMenuItems, which creates the context-menu item list. Grid
 * events go to virtual hooks: a right-click on a row goes to ShowMenu with that row's handle, and
 * a double-click on a data row goes to RowClick. ShowFilterPanel grows or shrinks the grid item so
 * that it takes over or gives back the filter area.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Common.Core.View.Views
{
    /// <summary>
    /// Okno modułu z listą (mainGrid/mainView w panelControl1) i panelem filtrów (groupControl1) pod nią,
    /// ułożonymi w layoutControl1. Menu kontekstowe listy: pozycje z CreateMenuItems dodawane w ShowMenu.
    /// </summary>
    public class BaseGridModuleView : BaseModuleView
    {
        protected LayoutControl layoutControl1;

        protected LayoutControlGroup layoutControlGroup1;

        protected PanelControl panelControl1;

        protected GridControl mainGrid;

        protected GridView mainView;

        protected GroupControl groupControl1;

        protected LayoutControlItem layoutControlItem1;

        protected LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Pozycje menu kontekstowego listy
        /// </summary>
        protected List<DXMenuItem> menu_items;

        public BaseGridModuleView()
        {
            InitializeGrid();

            // CreateMenuItems is virtual and called from the constructor, so an override runs
            // before the derived class's constructor body and must not rely on fields set there.
            CreateMenuItems();
        }

        private void InitializeGrid()
        {
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            panelControl1 = new PanelControl();
            mainGrid = new GridControl();
            mainView = new GridView();
            groupControl1 = new GroupControl();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            // BeginInit and SuspendLayout defer layout until all properties are set. Each one has
            // a matching EndInit or ResumeLayout at the end, and the pairs must stay balanced.
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            SuspendLayout();
            // 
            // mainGrid
            // 
            mainGrid.Name = "mainGrid";
            mainGrid.Dock = DockStyle.Fill;
            // MainView and ViewCollection register the view with the grid, and GridControl on the
            // view below links it back.
            mainGrid.MainView = mainView;
            mainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { mainView });
            // 
            // mainView
            // 
            mainView.Name = "mainView";
            mainView.GridControl = mainGrid;
            mainView.RowClick += MainView_RowClick;
            mainView.PopupMenuShowing += MainView_PopupMenuShowing;
            // 
            // panelControl1
            // 
            panelControl1.Name = "panelControl1";
            panelControl1.Controls.Add(mainGrid);
            panelControl1.Size = new Size(921, 226);
            // 
            // groupControl1
            // 
            groupControl1.Name = "groupControl1";
            groupControl1.Text = "Filtry";
            groupControl1.Size = new Size(921, 84);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Name = "layoutControlItem2";
            // The grid item sits at the top and is 230 high. The filter item starts at y 230 and
            // is 88 high, so together they fill 318.
            layoutControlItem2.Control = panelControl1;
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Size = new Size(925, 230);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Control = groupControl1;
            layoutControlItem1.Location = new Point(0, 230);
            layoutControlItem1.Size = new Size(925, 88);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.GroupBordersVisible = false;
            // The root group lists both items, and its borders and caption are hidden so only the
            // items show.
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, layoutControlItem1 });
            layoutControlGroup1.Size = new Size(945, 338);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControl1
            // 
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Dock = DockStyle.Fill;
            // Both controls are added to the layout control, which places them where their items
            // say.
            layoutControl1.Controls.Add(panelControl1);
            layoutControl1.Controls.Add(groupControl1);
            layoutControl1.Root = layoutControlGroup1;

            Controls.Add(layoutControl1);
            // Układ wypełnia miejsce pozostałe po wstążce i pasku stanu.
            layoutControl1.BringToFront();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ResumeLayout(false);
            // ResumeLayout(false) skips layout at each step, and this single PerformLayout lays
            // out everything at once.
            PerformLayout();
        }

        /// <summary>
        /// Pokazuje lub ukrywa panel filtrów pod listą; lista zajmuje wtedy jego miejsce.
        /// </summary>
        protected void ShowFilterPanel(bool show)
        {
            // With the starting sizes, hiding gives bottom 230 + 88 = 318, so the grid item
            // becomes 318 high. Showing gives 230, its original height.
            int bottom = show ? layoutControlItem1.Location.Y : layoutControlItem1.Location.Y + layoutControlItem1.Size.Height;
            // The grid item is resized before the filter item's visibility changes.
            layoutControlItem2.Size = new Size(layoutControlItem2.Size.Width, bottom - layoutControlItem2.Location.Y);

            layoutControlItem1.Visibility = show ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        /// <summary>
        /// Tworzy pozycje menu kontekstowego listy; klasy pochodne dodają swoje po base.CreateMenuItems()
        /// </summary>
        protected virtual void CreateMenuItems()
        {
            // Each call creates a new list, so overrides must call the base first and then add
            // their items.
            menu_items = new List<DXMenuItem>();
        }

        /// <summary>
        /// Menu kontekstowe na wierszu rowHandle; klasy pochodne dodają do e.Menu swoje pozycje po base.ShowMenu
        /// </summary>
        protected virtual void ShowMenu(PopupMenuShowingEventArgs e, int rowHandle)
        {
            // Focusing the clicked row makes the menu's actions apply to it. The base adds no menu
            // items itself.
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
            // Menu tylko na wierszu danych
            if (!e.HitInfo.InRow)
            {
                return;
            }
            // HitInfo.RowHandle is the row under the mouse, which may differ from the row focused
            // before.
            ShowMenu(e, e.HitInfo.RowHandle);
        }

        private void MainView_RowClick(object sender, RowClickEventArgs e)
        {
            // Reacts to two clicks on a row with a non-negative handle, which excludes group rows
            // and special rows such as the new-item row.
            if (e.Clicks == 2 && e.RowHandle >= 0)
            {
                RowClick();
            }
        }
    }
}
