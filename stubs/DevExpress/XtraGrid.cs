// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraGrid: a grid control over a WinForms DataGridView; its view says which columns
// of the bound rows are shown, filters them and raises the view's events. Style settings
// (Appearance, Options*) are plain values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>Shows the rows of DataSource with the columns of MainView.</summary>
    public class GridControl : DataGridView
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        private BaseView mainView;
        private object dataSource;
        private bool rebinding;

        public void BeginInit() => ((System.ComponentModel.ISupportInitialize)this).BeginInit();

        public void EndInit() => ((System.ComponentModel.ISupportInitialize)this).EndInit();

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            MultiSelect = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>The rows shown (a list, a table...). While a filter lets no row through the
        /// DataGridView is left unbound, but this stays the source given.</summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                base.DataSource = value;
            }
        }

        /// <summary>What the DataGridView is bound to now (null while no row passes the filter).</summary>
        internal object BoundSource
        {
            get { return base.DataSource; }
            set
            {
                rebinding = true;
                try { base.DataSource = value; }
                finally { rebinding = false; }
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        /// <summary>The tool tip component of the grid (kept as set).</summary>
        public object ToolTipController { get; set; }
        /// <summary>The bar manager whose look the grid's menus follow (kept as set).</summary>
        public object MenuManager { get; set; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
            }
        }

        public event ViewFocusEventHandler FocusedViewChanged;

        /// <summary>Reads the rows of DataSource again.</summary>
        public void RefreshDataSource()
        {
            var source = DataSource;
            if (source == null) return;
            if (BoundSource != source)
            {
                mainView?.OnDataChanged();
                return;
            }
            if (source is BindingSource bs)
            {
                bs.ResetBindings(false);
                return;
            }
            var context = BindingContext;
            if (context != null)
            {
                var manager = context[source, DataMember] as CurrencyManager;
                if (manager != null)
                {
                    manager.Refresh();
                    mainView?.OnDataChanged();
                    return;
                }
            }
            DataSource = null;
            DataSource = source;
        }

        /// <summary>The view shown at the point (the main view), or null outside the grid.</summary>
        public BaseView GetViewAt(System.Drawing.Point point)
        {
            return ClientRectangle.Contains(point) ? mainView : null;
        }

        /// <summary>Makes the control ready for use before it is shown.</summary>
        public void ForceInitialize()
        {
            mainView?.ApplyColumns();
        }

        protected override void OnCreateControl()
        {
            mainView?.ApplyColumns();
            base.OnCreateControl();
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            mainView?.OnDataChanged();
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (!rebinding) mainView?.OnDataSourceChanged();
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            mainView?.OnCurrentCellChanged();
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            mainView?.OnSelectionChanged();
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            mainView?.OnCellValueChanged(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            mainView?.OnCellFormatting(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            mainView?.OnCellPainting(e);
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            mainView?.OnRowPostPaint(e);
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            mainView?.OnCellMouseClick(e);
        }

        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDoubleClick(e);
            mainView?.OnCellMouseDoubleClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mainView?.OnMouseUp(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mainView?.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mainView?.OnMouseMove(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            mainView?.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            mainView?.OnKeyUp(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            mainView?.OnKeyPress(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            mainView?.OnClick(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs(null, mainView));
        }
    }

    public class ViewFocusEventArgs : EventArgs
    {
        public ViewFocusEventArgs(BaseView prevView, BaseView view)
        {
            PreviousView = prevView;
            View = view;
        }

        public BaseView PreviousView { get; }
        public BaseView View { get; }
    }

    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);

    /// <summary>The detail levels of a grid (master rows and their relations).</summary>
    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    /// <summary>A detail level: the view that shows the rows of a relation.</summary>
    public class GridLevelNode : Component
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
    }

    /// <summary>A summary of a field over the view's rows (sum, count, ... or worked out by the view's CustomSummaryCalculate).</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem()
        {
        }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        /// <summary>The view whose rows are summed up.</summary>
        internal ColumnView View { get; set; }
        /// <summary>The column whose field is summed up when FieldName is empty.</summary>
        internal GridColumn Column { get; set; }

        public void SetSummary(SummaryItemType summaryType, string displayFormat)
        {
            SummaryType = summaryType;
            DisplayFormat = displayFormat;
        }

        /// <summary>The summary over the rows the view shows now.</summary>
        public object SummaryValue
        {
            get { return (View ?? Column?.View)?.CalcSummary(this, string.IsNullOrEmpty(FieldName) ? Column?.FieldName : FieldName); }
        }
    }

    /// <summary>A summary shown in a column's footer.</summary>
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem()
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType)
        {
            SummaryType = summaryType;
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag)
            : base(summaryType, fieldName, displayFormat)
        {
            Tag = tag;
        }
    }

    /// <summary>A summary of each group of rows.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem()
        {
        }

        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
            ShowInGroupColumnFooter = showInGroupColumnFooter;
        }

        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridSummaryItemCollection : List<GridSummaryItem>
    {
        private readonly ColumnView view;
        private readonly GridColumn column;

        internal GridSummaryItemCollection(ColumnView view, GridColumn column)
        {
            this.view = view;
            this.column = column;
        }

        public new void Add(GridSummaryItem item)
        {
            Attach(item);
            base.Add(item);
        }

        public new void AddRange(IEnumerable<GridSummaryItem> items)
        {
            foreach (var item in items) Add(item);
        }

        public GridSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat = "")
        {
            var item = new GridColumnSummaryItem(summaryType, fieldName, displayFormat);
            Add(item);
            return item;
        }

        private void Attach(GridSummaryItem item)
        {
            if (item == null) return;
            if (view != null) item.View = view;
            if (column != null) item.Column = column;
        }
    }

    /// <summary>A rule that formats cells (or rows) meeting its condition; kept as set.</summary>
    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        /// <summary>The condition and the look it gives (an editor's format condition rule).</summary>
        public object Rule { get; set; }
        public object Tag { get; set; }
    }

    public class GridFormatRuleCollection : List<GridFormatRule>
    {
    }

    public enum ColumnFilterMode
    {
        Value,
        DisplayText
    }
}
