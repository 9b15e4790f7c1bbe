// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraGrid: a grid control over a WinForms DataGridView; its view says which columns
// of the bound rows are shown. Style settings (Appearance, Options*) are plain values.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>Shows the rows of DataSource with the columns of MainView.</summary>
    public class GridControl : DataGridView
    {
        private BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            MultiSelect = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
            }
        }

        protected override void OnCreateControl()
        {
            mainView?.ApplyColumns();
            base.OnCreateControl();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing the grid's rows.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                ApplyColumns();
            }
        }

        /// <summary>Sets up the grid's columns from the view's settings.</summary>
        internal abstract void ApplyColumns();

        public void BeginInit() { }

        public void EndInit()
        {
            ApplyColumns();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();

        /// <summary>Index of the row with focus; negative when no row has it.</summary>
        public int FocusedRowHandle
        {
            get { return GridControl?.CurrentRow?.Index ?? -1; }
        }

        public int SelectedRowsCount
        {
            get { return GridControl?.SelectedRows.Count ?? 0; }
        }

        /// <summary>The bound object of the row with focus, or null.</summary>
        public object GetFocusedRow()
        {
            return GridControl?.CurrentRow?.DataBoundItem;
        }

        internal override void ApplyColumns()
        {
            var grid = GridControl;
            if (grid == null || grid.MainView != this)
            {
                return;
            }
            grid.Columns.Clear();
            foreach (var c in Columns.Where(q => q.Visible).OrderBy(q => q.VisibleIndex))
            {
                var column = new DataGridViewTextBoxColumn
                {
                    Name = c.Name,
                    DataPropertyName = c.FieldName,
                    HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption,
                    ReadOnly = c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit
                };
                if (c.Width > 0) column.Width = c.Width;
                grid.Columns.Add(column);
            }
        }
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
    }
}
