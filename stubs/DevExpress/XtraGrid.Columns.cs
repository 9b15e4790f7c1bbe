// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraGrid.Columns: the columns of a view, each naming the field of the row it shows,
// with its filter, sort and summaries. Look settings are plain values.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a view: the field it shows and how.</summary>
    public class GridColumn : Component
    {
        private string fieldName;
        private string caption;
        private bool visible;
        private int visibleIndex = -1;
        private int width;
        private ColumnFilterInfo filterInfo = new ColumnFilterInfo();
        private GridColumnSummaryItem summaryItem;

        public GridColumn()
        {
            Summary = new GridSummaryItemCollection(null, this);
        }

        /// <summary>The view that holds the column.</summary>
        public ColumnView View { get; internal set; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; Changed(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed(); }
        }

        public string GetCaption()
        {
            return string.IsNullOrEmpty(Caption) ? FieldName : Caption;
        }

        /// <summary>Shown in the view; a column made visible without an index goes last.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value && visibleIndex < 0 && View != null)
                {
                    visibleIndex = View.Columns.Where(q => q != this && q.Visible).Select(q => q.VisibleIndex + 1).DefaultIfEmpty(0).Max();
                }
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visible ? visibleIndex : -1; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int GroupIndex { get; set; } = -1;
        public int SortIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder { get; set; }
        public ColumnFilterMode FilterMode { get; set; }

        /// <summary>The editor settings of the column's cells.</summary>
        public RepositoryItem ColumnEdit { get; set; }
        /// <summary>How the cell values are written (format string).</summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public GridSummaryItemCollection Summary { get; }

        /// <summary>The first footer summary of the column.</summary>
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (summaryItem == null)
                {
                    summaryItem = Summary.OfType<GridColumnSummaryItem>().FirstOrDefault();
                    if (summaryItem == null)
                    {
                        summaryItem = new GridColumnSummaryItem(SummaryItemType.None);
                        Summary.Add(summaryItem);
                    }
                }
                return summaryItem;
            }
        }

        /// <summary>The column's filter; the view shows only the rows meeting it.</summary>
        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set
            {
                filterInfo = value ?? new ColumnFilterInfo();
                View?.ApplyFilter();
            }
        }

        public void ClearFilter()
        {
            FilterInfo = new ColumnFilterInfo();
        }

        private void Changed()
        {
            View?.ColumnsChanged();
        }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool AllowShowHide { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
    }

    /// <summary>The columns of a view; found by position or by field name.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        public GridColumnCollection()
        {
        }

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        /// <summary>The column showing the field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return this.FirstOrDefault(q => q.FieldName == fieldName);
        }

        public GridColumn ColumnByName(string name)
        {
            return this.FirstOrDefault(q => q.Name == name);
        }

        public void AddRange(IEnumerable<GridColumn> columns)
        {
            foreach (var c in columns) Add(c);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            if (view != null) item.View = view;
            foreach (var s in item.Summary) s.View = view;
            view?.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            view?.ColumnsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            view?.ColumnsChanged();
        }
    }

    /// <summary>A column's filter as a condition (or its text form).</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo()
        {
        }

        public ColumnFilterInfo(string filterString)
            : this(filterString, string.Empty)
        {
        }

        public ColumnFilterInfo(string filterString, string displayText)
        {
            FilterCriteria = CriteriaOperator.Parse(filterString);
            DisplayText = displayText;
        }

        public CriteriaOperator FilterCriteria { get; }
        public string DisplayText { get; }
    }

    /// <summary>A filter given to a column of a view (ActiveFilter.Add).</summary>
    public class ViewColumnFilterInfo
    {
        public ViewColumnFilterInfo(GridColumn column, ColumnFilterInfo filter)
        {
            Column = column;
            Filter = filter;
        }

        public GridColumn Column { get; }
        public ColumnFilterInfo Filter { get; }
    }

    /// <summary>A column of a view with the order its rows are sorted in.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        private readonly ColumnView view;

        internal GridColumnSortInfoCollection(ColumnView view)
        {
            this.view = view;
        }

        public new void AddRange(IEnumerable<GridColumnSortInfo> items)
        {
            foreach (var i in items)
            {
                Add(i);
                i.Column.SortOrder = i.SortOrder;
                i.Column.SortIndex = Count - 1;
            }
            view?.ApplySort();
        }
    }

    /// <summary>A column of a tile view: a field its tile elements show.</summary>
    public class TileViewColumn : GridColumn
    {
    }
}

namespace DevExpress.Data
{
}
