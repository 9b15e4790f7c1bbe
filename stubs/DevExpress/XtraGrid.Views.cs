// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraGrid.Views.Base: a view shows the bound rows of its GridControl (a DataGridView)
// with its visible columns. A row handle is the position of a row among the rows the view shows
// (the rows meeting the filter). The view's events are raised from the DataGridView's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing the grid's rows.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int initCount;

        public string Name { get; set; }
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public bool IsInitializing => initCount > 0;

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                ApplyColumns();
            }
        }

        /// <summary>The rows the view is bound to (the grid's DataSource).</summary>
        public object DataSource => gridControl?.DataSource;

        /// <summary>Sets up the grid's columns from the view's settings.</summary>
        internal abstract void ApplyColumns();

        internal virtual void OnDataChanged() { }
        internal virtual void OnDataSourceChanged() { }
        internal virtual void OnCurrentCellChanged() { }
        internal virtual void OnSelectionChanged() { }
        internal virtual void OnCellValueChanged(int rowIndex, int columnIndex) { }
        internal virtual void OnCellFormatting(DataGridViewCellFormattingEventArgs e) { }
        internal virtual void OnCellPainting(DataGridViewCellPaintingEventArgs e) { }
        internal virtual void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e) { }
        internal virtual void OnCellMouseClick(DataGridViewCellMouseEventArgs e) { }
        internal virtual void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e) { }

        internal virtual void OnMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal virtual void OnMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal virtual void OnMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        internal virtual void OnKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal virtual void OnKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
        internal virtual void OnKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
        internal virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }

        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Click;
        public event EventHandler DoubleClick;

        protected void RaiseDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            ApplyColumns();
        }

        /// <summary>Ends the edit of the focused cell, writing its value to the row.</summary>
        public bool PostEditor()
        {
            return gridControl == null || gridControl.EndEdit();
        }

        public void CloseEditor()
        {
            gridControl?.EndEdit();
        }

        /// <summary>Shows the grid as busy until HideLoadingPanel.</summary>
        public void ShowLoadingPanel()
        {
            // Only the wait cursor is turned on, while DevExpress shows a loading panel over the
            // view instead.
            if (gridControl != null) gridControl.UseWaitCursor = true;
        }

        public void HideLoadingPanel()
        {
            if (gridControl != null) gridControl.UseWaitCursor = false;
        }

        public bool Focus()
        {
            return gridControl != null && gridControl.Focus();
        }

        public void Invalidate()
        {
            gridControl?.Invalidate();
        }

        public virtual void RefreshData()
        {
            gridControl?.RefreshDataSource();
        }

        /// <summary>Writes the view's columns (order, visibility, width) to an XML file.</summary>
        public virtual void SaveLayoutToXml(string xmlFile) { }

        /// <summary>Reads the columns' order, visibility and width written by SaveLayoutToXml.</summary>
        public virtual void RestoreLayoutFromXml(string xmlFile) { }

        internal virtual void SaveLayout(Stream stream) { }
        internal virtual void RestoreLayout(Stream stream) { }
    }

    /// <summary>A view made of columns bound to the fields of the rows.</summary>
    public abstract class ColumnView : BaseView
    {
        private CriteriaOperator activeFilterCriteria;
        private string findFilterText;
        private int lastFocusedHandle = GridControl.InvalidRowHandle;
        private bool applyingFilter;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            ActiveFilter = new ViewFilter(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        public ViewFilter ActiveFilter { get; }
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public bool ActiveFilterEnabled { get; set; } = true;

        /// <summary>The condition the shown rows meet (null: every row).</summary>
        public CriteriaOperator ActiveFilterCriteria
        {
            get { return activeFilterCriteria; }
            set
            {
                activeFilterCriteria = value;
                ApplyFilter();
                ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string ActiveFilterString
        {
            get { return CriteriaOperator.ToString(activeFilterCriteria); }
            set { ActiveFilterCriteria = CriteriaOperator.Parse(value); }
        }

        public event EventHandler ColumnFilterChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler DataSourceChanged;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event SelectionChangedEventHandler SelectionChanged;

        // ---- rows -------------------------------------------------------------------------

        /// <summary>The grid rows the view shows, in order; a row's handle is its position here.</summary>
        internal List<DataGridViewRow> ShownRows()
        {
            var grid = GridControl;
            if (grid == null) return new List<DataGridViewRow>();
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && !r.IsNewRow).ToList();
        }

        internal int HandleOf(DataGridViewRow row)
        {
            if (row == null || !row.Visible) return GridControl.InvalidRowHandle;
            return ShownRows().IndexOf(row);
        }

        internal int HandleOfIndex(int rowIndex)
        {
            var grid = GridControl;
            if (grid == null || rowIndex < 0 || rowIndex >= grid.Rows.Count) return GridControl.InvalidRowHandle;
            return HandleOf(grid.Rows[rowIndex]);
        }

        internal DataGridViewRow RowOf(int rowHandle)
        {
            var rows = ShownRows();
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public int RowCount => ShownRows().Count;
        public int DataRowCount => RowCount;

        public bool IsValidRowHandle(int rowHandle)
        {
            return RowOf(rowHandle) != null;
        }

        public bool IsEmpty => RowCount == 0;

        /// <summary>The bound object of the row, or null.</summary>
        public object GetRow(int rowHandle)
        {
            return RowOf(rowHandle)?.DataBoundItem;
        }

        /// <summary>Handle of the row with focus; InvalidRowHandle when no row has it.</summary>
        public int FocusedRowHandle
        {
            get
            {
                var row = GridControl?.CurrentRow;
                return row == null ? GridControl.InvalidRowHandle : HandleOf(row);
            }
            set { FocusRow(RowOf(value), FocusedColumn); }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                var cell = GridControl?.CurrentCell;
                return cell == null ? null : GridControl.Columns[cell.ColumnIndex].Tag as GridColumn;
            }
            set { FocusRow(GridControl?.CurrentRow, value); }
        }

        private void FocusRow(DataGridViewRow row, GridColumn column)
        {
            var grid = GridControl;
            if (grid == null || row == null) return;
            var cells = row.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).ToList();
            var cell = cells.FirstOrDefault(c => column != null && grid.Columns[c.ColumnIndex].Tag == column) ?? cells.FirstOrDefault();
            if (cell == null) return;
            grid.CurrentCell = cell;
            if (!grid.MultiSelect)
            {
                grid.ClearSelection();
                row.Selected = true;
            }
        }

        /// <summary>The bound object of the row with focus, or null.</summary>
        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public void MoveNext() { if (FocusedRowHandle < RowCount - 1) FocusedRowHandle = FocusedRowHandle + 1; }

        // ---- selection --------------------------------------------------------------------

        public int SelectedRowsCount => GetSelectedRows().Length;

        /// <summary>Handles of the selected rows in order (the focused row when none is selected).</summary>
        public int[] GetSelectedRows()
        {
            var rows = ShownRows();
            var selected = Enumerable.Range(0, rows.Count).Where(i => rows[i].Selected).ToArray();
            if (selected.Length == 0 && FocusedRowHandle >= 0 && GridControl?.MultiSelect != true) return new[] { FocusedRowHandle };
            return selected;
        }

        public bool IsRowSelected(int rowHandle)
        {
            return RowOf(rowHandle)?.Selected ?? false;
        }

        public void SelectRow(int rowHandle)
        {
            var row = RowOf(rowHandle);
            if (row != null) row.Selected = true;
        }

        public void UnselectRow(int rowHandle)
        {
            var row = RowOf(rowHandle);
            if (row != null) row.Selected = false;
        }

        public void SelectAll()
        {
            foreach (var r in ShownRows()) r.Selected = true;
        }

        public void ClearSelection()
        {
            GridControl?.ClearSelection();
        }

        // ---- cell values ------------------------------------------------------------------

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return OperandProperty.GetValue(GetRow(rowHandle), fieldName);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            // CustomColumnDisplayText is not applied here, so this text, and so ExportToCsv, can
            // differ from what the grid cell shows, while DevExpress returns the text the handler
            // set.
            var value = GetRowCellValue(rowHandle, column);
            if (value == null) return string.Empty;
            if (!string.IsNullOrEmpty(column?.DisplayFormat.FormatString) && value is IFormattable f) return f.ToString(column.DisplayFormat.FormatString, null);
            return value.ToString();
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            return GetRowCellDisplayText(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });
        }

        /// <summary>Writes the value to the row's field and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return;
            var row = GetRow(rowHandle);
            if (row == null) return;
            SetValue(row, column.FieldName, value);
            RowOf(rowHandle)?.DataGridView?.InvalidateRow(RowOf(rowHandle).Index);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            SetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value);
        }

        internal static void SetValue(object row, string path, object value)
        {
            if (row == null || string.IsNullOrEmpty(path)) return;
            int dot = path.LastIndexOf('.');
            var owner = dot < 0 ? row : OperandProperty.GetValue(row, path.Substring(0, dot));
            if (owner == null) return;
            var prop = TypeDescriptor.GetProperties(owner).Find(dot < 0 ? path : path.Substring(dot + 1), true);
            if (prop == null || prop.IsReadOnly) return;
            if (value != null && value != DBNull.Value && !prop.PropertyType.IsInstanceOfType(value))
            {
                var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
            }
            prop.SetValue(owner, value);
        }

        public bool UpdateCurrentRow()
        {
            return PostEditor();
        }

        /// <summary>Removes the row's object from the bound list.</summary>
        public void DeleteRow(int rowHandle)
        {
            var item = GetRow(rowHandle);
            var grid = GridControl;
            if (item == null || grid == null) return;
            if (item is DataRowView view)
            {
                view.Delete();
                return;
            }
            var manager = grid.BindingContext?[grid.DataSource, grid.DataMember] as CurrencyManager;
            var list = manager?.List ?? grid.DataSource as IList;
            if (list == null || list.IsReadOnly || list.IsFixedSize) return;
            list.Remove(item);
            if (!(list is IBindingList)) grid.RefreshDataSource();
        }

        public void RefreshRow(int rowHandle)
        {
            var row = RowOf(rowHandle);
            if (row != null) GridControl.InvalidateRow(row.Index);
        }

        /// <summary>
        /// The column is ignored and the whole row is redrawn, where DevExpress redraws only the
        /// one cell.
        /// </summary>
        public void RefreshRowCell(int rowHandle, GridColumn column)
        {
            RefreshRow(rowHandle);
        }

        public void LayoutChanged()
        {
            ApplyColumns();
        }

        // ---- filter -----------------------------------------------------------------------

        /// <summary>Shows only the rows meeting the filter text in any shown column.</summary>
        public void ApplyFindFilter(string text)
        {
            findFilterText = text;
            ApplyFilter();
        }

        public void ClearFindFilter()
        {
            ApplyFindFilter(null);
        }

        /// <summary>Hides the grid rows that do not meet the view's filter and shows the rest.</summary>
        internal void ApplyFilter()
        {
            var grid = GridControl;
            if (grid == null || grid.MainView != this || applyingFilter) return;
            applyingFilter = true;
            try
            {
                var focused = GetFocusedRow();
                var criteria = new List<CriteriaOperator>();
                if (ActiveFilterEnabled && activeFilterCriteria != null) criteria.Add(activeFilterCriteria);
                criteria.AddRange(Columns.Select(c => c.FilterInfo.FilterCriteria).Where(q => q != null));
                var shownColumns = Columns.Where(c => c.Visible).ToList();
                Func<object, bool> fits = item => criteria.All(q => CriteriaOperator.Fit(q, item)) && FitsFind(item, shownColumns);
                var source = grid.DataSource;
                if (source == null) return;
                if (grid.BoundSource != source)
                {
                    grid.BoundSource = source;
                }
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                var fit = rows.Select(r => fits(r.DataBoundItem)).ToList();
                if (rows.Count > 0 && !fit.Contains(true))
                {
                    // No row passes: the grid shows none (the bound row of the current position can't be hidden).
                    grid.BoundSource = null;
                    return;
                }
                // Rows that fit are shown first, so the position can move onto one of them before the others are hidden.
                for (int i = 0; i < rows.Count; i++)
                    if (fit[i] && !rows[i].Visible) rows[i].Visible = true;
                var manager = grid.BindingContext?[source, grid.DataMember] as CurrencyManager;
                int firstFit = fit.IndexOf(true);
                if (manager != null && firstFit >= 0 && manager.Position >= 0 && manager.Position < fit.Count && !fit[manager.Position])
                {
                    int keep = rows.FindIndex(r => r.DataBoundItem == focused && fit[rows.IndexOf(r)]);
                    grid.CurrentCell = null;
                    manager.Position = keep >= 0 ? keep : firstFit;
                }
                for (int i = 0; i < rows.Count; i++)
                {
                    if (rows[i].Visible == fit[i]) continue;
                    if (!fit[i] && grid.CurrentRow == rows[i]) grid.CurrentCell = null;
                    rows[i].Visible = fit[i];
                }
                if (grid.CurrentRow == null || !grid.CurrentRow.Visible)
                {
                    var shown = ShownRows();
                    var keepRow = shown.FirstOrDefault(r => r.DataBoundItem == focused) ?? shown.FirstOrDefault();
                    FocusRow(keepRow, null);
                }
            }
            finally
            {
                applyingFilter = false;
            }
        }

        private bool FitsFind(object item, List<GridColumn> columns)
        {
            if (string.IsNullOrEmpty(findFilterText)) return true;
            return columns.Any(c => (Convert.ToString(OperandProperty.GetValue(item, c.FieldName)) ?? string.Empty)
                .IndexOf(findFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        /// <summary>Sorts the rows by the columns' SortOrder when the bound list can sort.</summary>
        internal void ApplySort()
        {
            var grid = GridControl;
            if (grid == null || grid.MainView != this) return;
            // Only the sorted column with the lowest SortIndex is applied, and only when the bound
            // list supports sorting, whereas DevExpress sorts by every sorted column and over any
            // data source.
            var column = Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).FirstOrDefault();
            var gridColumn = column == null ? null : grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(q => q.Tag == column);
            if (gridColumn == null || string.IsNullOrEmpty(gridColumn.DataPropertyName)) return;
            var list = grid.DataSource as IBindingList ?? (grid.DataSource as IListSource)?.GetList() as IBindingList;
            if (list == null || !list.SupportsSorting) return;
            grid.Sort(gridColumn, column.SortOrder == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        // ---- summaries --------------------------------------------------------------------

        /// <summary>Works the summary out over the rows the view shows.</summary>
        internal object CalcSummary(GridSummaryItem item, string fieldName)
        {
            var rows = ShownRows();
            var values = rows.Select(r => OperandProperty.GetValue(r.DataBoundItem, fieldName)).ToList();
            var present = values.Where(v => v != null && v != DBNull.Value).ToList();
            switch (item.SummaryType)
            {
                case SummaryItemType.Sum:
                    return present.Sum(v => Convert.ToDecimal(v));
                case SummaryItemType.Count:
                    return rows.Count;
                case SummaryItemType.Average:
                    return present.Count == 0 ? (object)null : present.Average(v => Convert.ToDecimal(v));
                case SummaryItemType.Min:
                    return present.Count == 0 ? null : present.Aggregate((a, b) => CriteriaOperator.Compare(a, b) <= 0 ? a : b);
                case SummaryItemType.Max:
                    return present.Count == 0 ? null : present.Aggregate((a, b) => CriteriaOperator.Compare(a, b) >= 0 ? a : b);
                case SummaryItemType.Custom:
                    var start = new CustomSummaryEventArgs(CustomSummaryProcess.Start, item, GridControl.InvalidRowHandle, null, null);
                    CustomSummaryCalculate?.Invoke(this, start);
                    object total = start.TotalValue;
                    for (int i = 0; i < rows.Count; i++)
                    {
                        var step = new CustomSummaryEventArgs(CustomSummaryProcess.Calculate, item, i, values[i], total);
                        CustomSummaryCalculate?.Invoke(this, step);
                        total = step.TotalValue;
                    }
                    var end = new CustomSummaryEventArgs(CustomSummaryProcess.Finalize, item, GridControl.InvalidRowHandle, null, total);
                    CustomSummaryCalculate?.Invoke(this, end);
                    return end.TotalValue;
                default:
                    return null;
            }
        }

        // ---- columns ----------------------------------------------------------------------

        public List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        internal void ColumnsChanged()
        {
            if (!IsInitializing) ApplyColumns();
        }

        /// <summary>The columns the grid shows for this view.</summary>
        internal virtual IEnumerable<GridColumn> ShownColumns()
        {
            return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);
        }

        internal virtual void ApplyOptions(GridControl grid)
        {
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
        }

        internal override void ApplyColumns()
        {
            var grid = GridControl;
            if (grid == null || grid.MainView != this || IsInitializing)
            {
                return;
            }
            ApplyOptions(grid);
            var itemProperties = ItemProperties(grid.DataSource);
            grid.Columns.Clear();
            foreach (var c in ShownColumns())
            {
                var property = itemProperties?.Find(c.FieldName ?? string.Empty, true);
                var type = property == null ? null : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                DataGridViewColumn column = type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                column.Name = c.Name ?? c.FieldName;
                column.Tag = c;
                if (!string.IsNullOrEmpty(c.FieldName) && !c.FieldName.Contains(".")) column.DataPropertyName = c.FieldName;
                column.HeaderText = c.GetCaption();
                column.ReadOnly = c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit;
                column.ToolTipText = c.ToolTip;
                if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString)) column.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                if (c.Width > 0) column.Width = c.Width;
                if (c.MinWidth > 2) column.MinimumWidth = c.MinWidth;
                column.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                grid.Columns.Add(column);
            }
            ApplyFilter();
        }

        /// <summary>The properties of the bound rows (of a typed list, a list of T or its first item).</summary>
        private static PropertyDescriptorCollection ItemProperties(object source)
        {
            if (source is IListSource listSource) source = listSource.GetList();
            if (source is ITypedList typed) return typed.GetItemProperties(null);
            if (source == null) return null;
            var itemType = source.GetType().GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            if (itemType != null && itemType != typeof(object)) return TypeDescriptor.GetProperties(itemType);
            var first = (source as IEnumerable)?.Cast<object>().FirstOrDefault();
            return first == null ? null : TypeDescriptor.GetProperties(first);
        }

        // ---- grid events ------------------------------------------------------------------

        internal override void OnDataChanged()
        {
            ApplyFilter();
        }

        internal override void OnDataSourceChanged()
        {
            // A view with no columns gets one per browsable property of the rows (DevExpress' AutoPopulateColumns, on by default).
            if (Columns.Count == 0)
            {
                foreach (PropertyDescriptor p in ItemProperties(GridControl?.DataSource) ?? new PropertyDescriptorCollection(null))
                    if (p.IsBrowsable) Columns.Add(new GridColumn { Name = "col" + p.Name, FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = Columns.Count });
            }
            ApplyColumns();
            ApplySort();
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void OnCurrentCellChanged()
        {
            if (applyingFilter) return;
            int handle = FocusedRowHandle;
            if (handle == lastFocusedHandle) return;
            int previous = lastFocusedHandle;
            lastFocusedHandle = handle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
            FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(handle, GetRow(handle)));
        }

        internal override void OnSelectionChanged()
        {
            // Always reported as a Refresh of the focused row, whereas DevExpress reports Add or
            // Remove with the row that changed.
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, FocusedRowHandle));
        }

        internal override void OnCellValueChanged(int rowIndex, int columnIndex)
        {
            var grid = GridControl;
            if (grid == null || rowIndex < 0 || columnIndex < 0) return;
            var column = grid.Columns[columnIndex].Tag as GridColumn;
            var value = grid.Rows[rowIndex].Cells[columnIndex].Value;
            int handle = HandleOfIndex(rowIndex);
            if (column != null && column.FieldName != null && column.FieldName.Contains("."))
            {
                SetValue(grid.Rows[rowIndex].DataBoundItem, column.FieldName, value);
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(handle, column, value));
            // Raised after each edited cell here, while in DevExpress RowUpdated comes once, when
            // the row's edits are posted as focus leaves it.
            RowUpdated?.Invoke(this, new RowObjectEventArgs(handle, grid.Rows[rowIndex].DataBoundItem));
        }

        /// <summary>Raised after an edited cell's value was written to its row.</summary>
        public event RowObjectEventHandler RowUpdated;

        internal override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var grid = GridControl;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null) return;
            var row = grid.Rows[e.RowIndex];
            if (column.FieldName != null && column.FieldName.Contains("."))
            {
                var value = OperandProperty.GetValue(row.DataBoundItem, column.FieldName);
                e.Value = value is IFormattable f && !string.IsNullOrEmpty(e.CellStyle.Format) ? f.ToString(e.CellStyle.Format, null) : value;
                e.FormattingApplied = !(e.Value is bool);
            }
            if (CustomColumnDisplayText != null)
            {
                // The row handle is passed as ListSourceRowIndex, which differs from the row's
                // index in the data source once the filter hides rows, whereas DevExpress passes
                // the data source index.
                var args = new CustomColumnDisplayTextEventArgs(column, HandleOfIndex(e.RowIndex), OperandProperty.GetValue(row.DataBoundItem, column.FieldName), Convert.ToString(e.Value));
                CustomColumnDisplayText(this, args);
                if (!(e.Value is bool))
                {
                    e.Value = args.DisplayText;
                    e.FormattingApplied = true;
                }
            }
            OnCellStyle(e, column, row);
        }

        internal virtual void OnCellStyle(DataGridViewCellFormattingEventArgs e, GridColumn column, DataGridViewRow row)
        {
        }

        internal override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var grid = GridControl;
            var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null) return;
            int handle = HandleOfIndex(e.RowIndex);
            var text = Convert.ToString(e.FormattedValue);
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, handle, column,
                OperandProperty.GetValue(grid.Rows[e.RowIndex].DataBoundItem, column.FieldName), text);
            bool drawn = false;
            args.DefaultDrawer = a =>
            {
                if (drawn) return;
                drawn = true;
                DrawCell(e, a.DisplayText);
            };
            CustomDrawCell(this, args);
            if (args.Handled)
            {
                e.Handled = true;
            }
            else if (args.DisplayText != text)
            {
                DrawCell(e, args.DisplayText);
                e.Handled = true;
            }
        }

        private static void DrawCell(DataGridViewCellPaintingEventArgs e, string displayText)
        {
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            e.PaintBackground(e.ClipBounds, selected);
            var color = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            TextRenderer.DrawText(e.Graphics, displayText, e.CellStyle.Font, e.CellBounds, color,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        internal override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            RaiseDoubleClick(new MouseEventArgs(e.Button, 2, e.X, e.Y, e.Delta));
        }

        // ---- layout -----------------------------------------------------------------------

        internal override void SaveLayout(Stream stream)
        {
            // Only each column's name, visible index and width are written, in this stub's own XML
            // shape, while DevExpress's layout also holds sorting, filtering and other view
            // settings in its own format.
            var doc = new XDocument(new XElement("View",
                Columns.Select(c => new XElement("Column",
                    new XAttribute("Name", c.Name ?? string.Empty),
                    new XAttribute("VisibleIndex", c.VisibleIndex),
                    new XAttribute("Width", c.Width)))));
            doc.Save(stream);
        }

        internal override void RestoreLayout(Stream stream)
        {
            var doc = XDocument.Load(stream);
            BeginInit();
            foreach (var e in doc.Root.Elements("Column"))
            {
                var c = Columns.ColumnByName((string)e.Attribute("Name"));
                if (c == null) continue;
                c.VisibleIndex = (int)e.Attribute("VisibleIndex");
                c.Width = (int)e.Attribute("Width");
            }
            EndInit();
        }

        public override void SaveLayoutToXml(string xmlFile)
        {
            using (var stream = File.Create(xmlFile)) SaveLayout(stream);
        }

        public override void RestoreLayoutFromXml(string xmlFile)
        {
            if (!File.Exists(xmlFile)) return;
            using (var stream = File.OpenRead(xmlFile)) RestoreLayout(stream);
        }

        /// <summary>Writes the shown rows' display texts of the visible columns (captions first) as CSV.</summary>
        public void ExportToCsv(string filePath)
        {
            Func<string, string> q = t => t != null && (t.Contains(",") || t.Contains("\"") || t.Contains("\n")) ? "\"" + t.Replace("\"", "\"\"") + "\"" : t;
            var columns = VisibleColumns;
            var lines = new List<string> { string.Join(",", columns.Select(c => q(c.GetCaption()))) };
            for (int i = 0; i < RowCount; i++)
            {
                lines.Add(string.Join(",", columns.Select(c => q(GetRowCellDisplayText(i, c)))));
            }
            File.WriteAllLines(filePath, lines, System.Text.Encoding.UTF8);
        }
    }

    /// <summary>The filter of a view: its criteria and its columns' filters.</summary>
    public class ViewFilter
    {
        private readonly ColumnView view;

        internal ViewFilter(ColumnView view)
        {
            this.view = view;
        }

        public int Count => view.Columns.Count(c => c.FilterInfo.FilterCriteria != null) + (view.ActiveFilterCriteria != null ? 1 : 0);

        /// <summary>Gives the column the filter; the rows are filtered at once.</summary>
        public void Add(ViewColumnFilterInfo filter)
        {
            if (filter?.Column != null) filter.Column.FilterInfo = filter.Filter;
        }

        public void Add(GridColumn column, ColumnFilterInfo filter)
        {
            Add(new ViewColumnFilterInfo(column, filter));
        }

        /// <summary>Drops every filter of the view.</summary>
        public void Clear()
        {
            foreach (var c in view.Columns) c.ClearFilter();
            view.ActiveFilterCriteria = null;
        }
    }

    public class ColumnViewOptionsFind
    {
        /// <summary>
        /// No find panel is ever shown in this stub, whatever this is set to, unlike DevExpress,
        /// which keeps the find panel visible when it is true.
        /// </summary>
        public bool AlwaysVisible { get; set; }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FocusLeaveOnTab { get; set; }
    }

    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int focusedRowHandle, object row)
        {
            FocusedRowHandle = focusedRowHandle;
            Row = row;
        }

        public int FocusedRowHandle { get; }
        public object Row { get; }
    }

    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>A cell about to be drawn: the handler may change DisplayText or draw it itself (Handled).</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            Graphics = graphics;
            Bounds = bounds;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
        /// <summary>
        /// Nothing here reads Appearance, so colors or a font a handler sets on it do not change
        /// the default drawing, unlike DevExpress, which draws the cell with them.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>Draws on the cell.</summary>
        public GridGraphicsCache Cache => new GridGraphicsCache(Graphics);

        /// <summary>Draws the cell (background and DisplayText) now; the handler may draw over it.</summary>
        public void DefaultDraw()
        {
            DefaultDrawer?.Invoke(this);
            Handled = true;
        }

        internal Action<RowCellCustomDrawEventArgs> DefaultDrawer { get; set; }
    }

    /// <summary>Drawing helpers over a Graphics.</summary>
    public class GridGraphicsCache
    {
        public GridGraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public void DrawImage(Image image, Point point)
        {
            if (image != null) Graphics.DrawImage(image, point);
        }

        public void FillRectangle(Brush brush, Rectangle bounds)
        {
            Graphics.FillRectangle(brush, bounds);
        }

        public Brush GetSolidBrush(Color color)
        {
            // A new brush on each call, which the cache neither keeps nor disposes, while
            // DevExpress's cache hands out brushes it keeps and reuses.
            return new SolidBrush(color);
        }
    }

    /// <summary>The look of a text that draws the text itself.</summary>
    public class GridTextAppearance : AppearanceObject
    {
        public void DrawString(GridGraphicsCache cache, string text, Rectangle bounds)
        {
            var color = ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor;
            TextRenderer.DrawText(cache.Graphics, text, Font ?? Control.DefaultFont, bounds, color,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class PrintInitializeEventArgs : EventArgs
    {
        public object PrintingSystem { get; set; }
        public object Link { get; set; }
    }

    public delegate void PrintInitializeEventHandler(object sender, PrintInitializeEventArgs e);
}
