// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraGrid.Views.Grid: the table view (rows and columns) and its banded form. Rows,
// focus, selection and filter are those of the grid's DataGridView; style options are plain values.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Shows the rows as a table of the visible columns.</summary>
    public class GridView : ColumnView
    {
        private readonly HashSet<int> expandedMasterRows = new HashSet<int>();

        public GridView()
        {
        }

        public GridView(GridControl grid)
        {
            GridControl = grid;
        }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public new GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        /// <summary>
        /// GroupSummary stays null until ApplyOptions runs, unlike DevExpress, where the collection
        /// already exists when the view is created.
        /// </summary>
        public GridSummaryItemCollection GroupSummary { get; private set; }

        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int IndicatorWidth { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int LevelIndent { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public string ChildGridLevelName { get; set; }

        public event RowClickEventHandler RowClick;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        /// <summary>Group footers are not drawn by the stand-in, so this is never raised.</summary>
        public event FooterCellCustomDrawEventHandler CustomDrawRowFooterCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event MasterRowCanExpandEventHandler MasterRowCanExpand;
        public event MasterRowCanExpandEventHandler MasterRowExpanding;
        /// <summary>
        /// MasterRowGetRelationCount and MasterRowGetRelationName are never raised in this stub,
        /// unlike DevExpress, which asks them for a master row's relations. Every expand and
        /// collapse here uses relation index 0.
        /// </summary>
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event CustomMasterRowEventHandler MasterRowCollapsed;
        public event PrintInitializeEventHandler PrintInitialize;
        /// <summary>
        /// ShowingEditor is never raised in this stub, unlike DevExpress, which raises it before
        /// opening a cell editor and lets a handler cancel it.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler ShowingEditor;

        internal override void ApplyOptions(GridControl grid)
        {
            base.ApplyOptions(grid);
            if (GroupSummary == null) GroupSummary = new GridSummaryItemCollection(this, null);
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            // The indicator column is shown only when a CustomDrawRowIndicator handler exists. In
            // DevExpress, ShowIndicator alone shows it.
            grid.RowHeadersVisible = OptionsView.ShowIndicator && CustomDrawRowIndicator != null;
            if (IndicatorWidth > 0) grid.RowHeadersWidth = Math.Max(4, IndicatorWidth);
            if (RowHeight > 0) grid.RowTemplate.Height = RowHeight;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            if (Appearance.Row.Font != null) grid.DefaultCellStyle.Font = Appearance.Row.Font;
            if (Appearance.HeaderPanel.Font != null) grid.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
        }

        public void HideFindPanel()
        {
            ClearFindFilter();
        }

        /// <summary>Where the point (in grid coordinates) falls: which row, which column.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { HitPoint = point };
            var grid = GridControl;
            if (grid == null) return info;
            var hit = grid.HitTest(point.X, point.Y);
            if (hit.ColumnIndex >= 0) info.Column = grid.Columns[hit.ColumnIndex].Tag as GridColumn;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = HandleOfIndex(hit.RowIndex);
                    info.HitTest = GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = HandleOfIndex(hit.RowIndex);
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = GridHitTest.Column;
                    break;
                case DataGridViewHitTestType.None:
                    info.HitTest = GridHitTest.EmptyRow;
                    break;
            }
            return info;
        }

        // ---- master rows ------------------------------------------------------------------

        public bool GetMasterRowExpanded(int rowHandle)
        {
            return expandedMasterRows.Contains(rowHandle);
        }

        public bool GetMasterRowExpandedEx(int rowHandle, int relationIndex)
        {
            // relationIndex is ignored, so this answers for the row as a whole. DevExpress reports
            // whether that particular relation's detail is expanded.
            return GetMasterRowExpanded(rowHandle);
        }

        /// <summary>The view of the relation's level (its LevelTemplate) while the row is expanded; it shows,
        /// in a grid of its own, the list the row's property named by the level's RelationName holds.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            if (!GetMasterRowExpanded(rowHandle)) return null;
            var nodes = GridControl?.LevelTree.Nodes;
            var view = nodes != null && relationIndex >= 0 && relationIndex < nodes.Count ? nodes[relationIndex].LevelTemplate : null;
            var row = GetRow(rowHandle);
            var rows = view == null ? null : row?.GetType().GetProperty(nodes[relationIndex].RelationName ?? "")?.GetValue(row);
            if (rows == null) return view;
            if (view.GridControl == null || view.GridControl == GridControl)
                new GridControl { BindingContext = GridControl.BindingContext ?? new BindingContext(), MainView = view };
            if (view.GridControl.DataSource != rows) view.GridControl.DataSource = rows;
            return view;
        }

        /// <summary>Expands the row's detail when the handlers say it has one.</summary>
        public void SetMasterRowExpanded(int rowHandle, bool expand)
        {
            if (!expand)
            {
                if (expandedMasterRows.Remove(rowHandle)) MasterRowCollapsed?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, 0));
                return;
            }
            if (!IsValidRowHandle(rowHandle)) return;
            var empty = new MasterRowEmptyEventArgs(rowHandle, 0);
            MasterRowEmpty?.Invoke(this, empty);
            var can = new MasterRowCanExpandEventArgs(rowHandle, 0) { Allow = !empty.IsEmpty };
            MasterRowCanExpand?.Invoke(this, can);
            if (can.Allow) MasterRowExpanding?.Invoke(this, can);
            if (!can.Allow) return;
            var childList = new MasterRowGetChildListEventArgs(rowHandle, 0);
            // The ChildList a handler sets is dropped in this stub. GetDetailView instead reads
            // the detail rows from the row property named by the level's RelationName. In
            // DevExpress, the list a handler supplies here becomes the detail's data.
            MasterRowGetChildList?.Invoke(this, childList);
            if (expandedMasterRows.Add(rowHandle)) MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, 0));
        }

        // ---- editor / grouping ------------------------------------------------------------

        public void RefreshEditor(bool updateEditorValue)
        {
            // updateEditorValue is ignored, and the active edit is always refreshed. In
            // DevExpress, the argument chooses whether the editor's value is also reloaded.
            GridControl?.RefreshEdit();
        }

        /// <summary>
        /// This method does nothing in this stub, unlike DevExpress, which expands every group row.
        /// </summary>
        public void ExpandAllGroups() { }

        // ---- grid events ------------------------------------------------------------------

        internal override void OnCellStyle(DataGridViewCellFormattingEventArgs e, GridColumn column, DataGridViewRow row)
        {
            int handle = HandleOfIndex(row.Index);
            if (RowStyle != null)
            {
                var args = new RowStyleEventArgs(handle, new AppearanceObject());
                RowStyle(this, args);
                ApplyAppearance(args.Appearance, e.CellStyle);
            }
            // RowStyleEventArgs.HighPriority is ignored. The cell style is applied after the row
            // style, so a RowCellStyle color always wins. In DevExpress, a high-priority row
            // appearance takes precedence over cell appearances.
            if (RowCellStyle != null)
            {
                var args = new RowCellStyleEventArgs(handle, column, e.Value, new AppearanceObject());
                RowCellStyle(this, args);
                ApplyAppearance(args.Appearance, e.CellStyle);
            }
        }

        internal static void ApplyAppearance(AppearanceObject appearance, DataGridViewCellStyle style)
        {
            if (appearance.Font != null) style.Font = appearance.Font;
            if (!appearance.BackColor.IsEmpty) style.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) style.ForeColor = appearance.ForeColor;
        }

        internal override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            var grid = GridControl;
            if (CustomDrawRowIndicator == null || !grid.RowHeadersVisible) return;
            var bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height);
            var args = new RowIndicatorCustomDrawEventArgs(e.Graphics, bounds, HandleOfIndex(e.RowIndex));
            CustomDrawRowIndicator(this, args);
            if (!args.Handled && !string.IsNullOrEmpty(args.Info.DisplayText))
            {
                TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, grid.RowHeadersDefaultCellStyle.Font ?? grid.Font, bounds,
                    grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            }
        }

        internal override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var handle = HandleOfIndex(e.RowIndex);
            RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta), handle));
        }

        internal override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(e.Button, 2, e.X, e.Y, e.Delta), HandleOfIndex(e.RowIndex)));
            }
            base.OnCellMouseDoubleClick(e);
        }

        /// <summary>A right click asks PopupMenuShowing for the menu of the place clicked and shows it.</summary>
        internal override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right || PopupMenuShowing == null) return;
            var hit = CalcHitInfo(e.Location);
            if (hit.InRow && !IsRowSelected(hit.RowHandle) && GridControl.MultiSelect)
            {
                ClearSelection();
                SelectRow(hit.RowHandle);
            }
            var menuType = hit.InRow ? GridMenuType.Row : hit.InColumn ? GridMenuType.Column : GridMenuType.User;
            var menu = new GridViewMenu(this);
            var args = new PopupMenuShowingEventArgs(menu, hit, menuType, e.Location);
            PopupMenuShowing(this, args);
            if (args.Allow && args.Menu != null) args.Menu.ShowPopup(GridControl, e.Location);
        }
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowViewCaption { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public DevExpress.Utils.DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public DevExpress.XtraEditors.WaitAnimationOptions WaitAnimationOptions { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public int CheckBoxSelectorColumnWidth { get; set; }
    }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public DetailMode DetailMode { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableFooterMenu { get; set; } = true;
    }

    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect,
        CheckBoxRowSelect
    }

    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }

    public enum DetailMode
    {
        Default,
        Classic,
        Embedded
    }

    public enum GridMenuType
    {
        User,
        Summary,
        Column,
        Group,
        Row,
        AutoFilter
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>The row indicator cell about to be drawn; DisplayText is written in it.</summary>
    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle)
        {
            Graphics = graphics;
            Bounds = bounds;
            RowHandle = rowHandle;
            Info = new IndicatorObjectInfoArgs { IsRowIndicator = rowHandle >= 0 };
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
        public bool Handled { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class IndicatorObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public bool IsRowIndicator { get; set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class FooterCellCustomDrawEventArgs : EventArgs
    {
        public GridColumn Column { get; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>The cell's drawing info (its DisplayText is the args' own).</summary>
        public FooterCellCustomDrawEventArgs Info => this;
    }

    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    /// <summary>The menu about to be shown for a place of the view; handlers add items or cancel it (Allow).</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridViewMenu menu, GridHitInfo hitInfo, GridMenuType menuType, Point point)
        {
            Menu = menu;
            HitInfo = hitInfo;
            MenuType = menuType;
            Point = point;
        }

        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public GridMenuType MenuType { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class MasterRowEventArgs : EventArgs
    {
        public MasterRowEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
    }

    public class MasterRowEmptyEventArgs : MasterRowEventArgs
    {
        public MasterRowEmptyEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
        public bool IsEmpty { get; set; }
    }

    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);

    public class MasterRowCanExpandEventArgs : MasterRowEventArgs
    {
        public MasterRowCanExpandEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
        public bool Allow { get; set; } = true;
    }

    public delegate void MasterRowCanExpandEventHandler(object sender, MasterRowCanExpandEventArgs e);

    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        public int RelationCount { get; set; }
    }

    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class MasterRowGetRelationNameEventArgs : MasterRowEventArgs
    {
        public MasterRowGetRelationNameEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
        public string RelationName { get; set; }
    }

    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public class MasterRowGetChildListEventArgs : MasterRowEventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
        public System.Collections.IList ChildList { get; set; }
    }

    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class CustomMasterRowEventArgs : MasterRowEventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
    }

    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Which part of a grid view a point falls on.</summary>
    public enum GridHitTest
    {
        None,
        RowCell,
        RowIndicator,
        Column,
        ColumnPanel,
        EmptyRow,
        Footer,
        GroupPanel,
        Row
    }

    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public GridHitTest HitTest { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row;
        public bool InColumn => HitTest == GridHitTest.Column;
    }
}
