// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraGrid: banded, tile, explorer and layout views and the grid's popup menu. Each
// shows its rows in the grid's DataGridView like a table view; tile and explorer look settings
// (templates, item elements, image sizes) are plain values.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>The popup menu of a grid view (filled by PopupMenuShowing handlers).</summary>
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view)
        {
            View = view;
        }

        public GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Look of the context buttons shown over a view's items (kept as set).</summary>
    public class GridContextButtonOptions
    {
        public System.Drawing.Color TopPanelColor { get; set; }
        public System.Drawing.Color NearPanelColor { get; set; }
        public System.Windows.Forms.Padding TopPanelPadding { get; set; }
        public float NormalStateOpacity { get; set; } = 1F;
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A table view whose column headers are grouped under bands.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this);
        }

        public GridBandCollection Bands { get; }

        /// <summary>Columns of visible bands come in band order, then by their index in the band.</summary>
        internal override IEnumerable<GridColumn> ShownColumns()
        {
            // Bands only set the column order here, and no band header row is drawn, unlike
            // DevExpress, which shows each band's Caption above its columns.
            var inBands = Bands.Where(b => b.Visible).SelectMany(b => b.AllColumns()).Where(c => c.Visible).ToList();
            var others = base.ShownColumns().Where(c => !(c is BandedGridColumn bc) || bc.OwnerBand == null);
            return inBands.Concat(others);
        }
    }

    /// <summary>A header over a group of columns.</summary>
    public class GridBand : System.ComponentModel.Component
    {
        public GridBand()
        {
            Columns = new BandedGridColumnCollection(this);
            // Child bands get a collection with no view, so a band added to Children has View null
            // and adding it does not lay the view out again, whereas in DevExpress nested bands
            // belong to the same view as their parent.
            Children = new GridBandCollection(null);
        }

        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public object Tag { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public BandedGridColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        public BandedGridView View { get; internal set; }

        internal IEnumerable<GridColumn> AllColumns()
        {
            return Columns.OrderBy(c => c.VisibleIndex).Cast<GridColumn>()
                .Concat(Children.Where(b => b.Visible).SelectMany(b => b.AllColumns()));
        }
    }

    public class GridBandCollection : List<GridBand>
    {
        private readonly BandedGridView view;

        internal GridBandCollection(BandedGridView view)
        {
            this.view = view;
        }

        public new void Add(GridBand band)
        {
            band.View = view;
            base.Add(band);
            view?.LayoutChanged();
        }

        public new void AddRange(IEnumerable<GridBand> bands)
        {
            foreach (var b in bands) Add(b);
        }
    }

    /// <summary>The columns under a band.</summary>
    public class BandedGridColumnCollection : List<BandedGridColumn>
    {
        private readonly GridBand band;

        internal BandedGridColumnCollection(GridBand band)
        {
            this.band = band;
        }

        public new void Add(BandedGridColumn column)
        {
            column.OwnerBand = band;
            base.Add(column);
            band.View?.LayoutChanged();
        }

        public new void AddRange(IEnumerable<BandedGridColumn> columns)
        {
            foreach (var c in columns) Add(c);
        }
    }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>Shows each row as a tile; here the rows are shown as a table of the view's columns.</summary>
    public class TileView : ColumnView
    {
        public TileViewAppearances Appearance { get; } = new TileViewAppearances();
        public TileViewColumnSet ColumnSet { get; } = new TileViewColumnSet();
        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public TileViewOptionsKanban OptionsKanban { get; } = new TileViewOptionsKanban();
        public TileViewOptionsSelection OptionsSelection { get; } = new TileViewOptionsSelection();
        public GridContextButtonOptions ContextButtonOptions { get; } = new GridContextButtonOptions();
        public List<ContextItem> ContextButtons { get; } = new List<ContextItem>();
        public List<TileViewItemElement> TileTemplate { get; } = new List<TileViewItemElement>();
        public List<DevExpress.XtraEditors.TableLayout.TableColumnDefinition> TileColumns { get; } = new List<DevExpress.XtraEditors.TableLayout.TableColumnDefinition>();
        public List<DevExpress.XtraEditors.TableLayout.TableRowDefinition> TileRows { get; } = new List<DevExpress.XtraEditors.TableLayout.TableRowDefinition>();
        public List<DevExpress.XtraEditors.TableLayout.TableSpan> TileSpans { get; } = new List<DevExpress.XtraEditors.TableLayout.TableSpan>();

        public event TileViewItemClickEventHandler ItemClick;
        public event TileViewItemClickEventHandler ItemDoubleClick;
        public event TileViewItemCustomizeEventHandler ItemCustomize;
        /// <summary>
        /// Never raised in this stub, unlike DevExpress, which raises it for the context buttons of
        /// each tile.
        /// </summary>
        public event TileViewContextButtonCustomizeEventHandler ContextButtonCustomize;

        internal override IEnumerable<GridColumn> ShownColumns()
        {
            var shown = base.ShownColumns().ToList();
            if (shown.Count > 0) return shown;
            var fields = TileTemplate.Select(t => t.Column).Where(c => c != null).Distinct().ToList();
            return fields.Count > 0 ? fields : Columns.ToList();
        }

        internal override void ApplyOptions(GridControl grid)
        {
            base.ApplyOptions(grid);
            grid.MultiSelect = OptionsSelection.MultiSelect;
        }

        internal override void OnCellStyle(DataGridViewCellFormattingEventArgs e, GridColumn column, DataGridViewRow row)
        {
            // Raised once for every formatted cell with a fresh copy of the template, and whatever
            // the handler changes in args is dropped, so it has no effect on what is shown, unlike
            // DevExpress, which raises it once per tile and draws the changed elements.
            if (ItemCustomize == null) return;
            var args = new TileViewItemCustomizeEventArgs(HandleOfIndex(row.Index), TileTemplate);
            ItemCustomize(this, args);
        }

        internal override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            ItemClick?.Invoke(this, new TileViewItemClickEventArgs(new TileViewItem(HandleOfIndex(e.RowIndex))));
        }

        internal override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) ItemDoubleClick?.Invoke(this, new TileViewItemClickEventArgs(new TileViewItem(HandleOfIndex(e.RowIndex))));
            base.OnCellMouseDoubleClick(e);
        }

        /// <summary>Where the point falls: the row (tile) under it and its elements.</summary>
        public TileViewHitInfo CalcHitInfo(Point point)
        {
            var info = new TileViewHitInfo { HitPoint = point };
            var grid = GridControl;
            if (grid == null) return info;
            var hit = grid.HitTest(point.X, point.Y);
            if (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader)
            {
                info.RowHandle = HandleOfIndex(hit.RowIndex);
                info.HitTest = DevExpress.XtraEditors.TileControlHitTest.Item;
                // Each element's ImageBounds stays an empty rectangle here, while DevExpress fills
                // in where the element's image is drawn.
                info.ItemInfo = new TileViewItemInfo(TileTemplate.Select(t => new TileViewElementInfo(t)).ToList());
            }
            return info;
        }
    }

    public class TileViewAppearances
    {
        public AppearanceObject ItemFocused { get; } = new AppearanceObject();
        public AppearanceObject ItemSelected { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class TileViewColumnSet
    {
        public GridColumn GroupColumn { get; set; }
    }

    public enum TileViewLayoutMode
    {
        Default,
        List,
        Kanban,
        Table
    }

    public enum HighlightFocusedTileStyle
    {
        Default,
        None,
        Border,
        Flat,
        Content
    }

    public class TileViewOptionsTiles
    {
        public TileViewLayoutMode LayoutMode { get; set; }
        public HighlightFocusedTileStyle HighlightFocusedTileStyle { get; set; }
        public Size ItemSize { get; set; }
        public Padding ItemPadding { get; set; }
        public Padding Padding { get; set; }
        public int IndentBetweenGroups { get; set; }
        public int RowCount { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }
    }

    public class TileViewOptionsKanban
    {
        public DefaultBoolean ShowGroupBackground { get; set; }
        public List<KanbanGroup> Groups { get; } = new List<KanbanGroup>();
        public List<ContextItem> GroupHeaderContextButtons { get; } = new List<ContextItem>();
    }

    /// <summary>A kanban column: the rows whose group column holds GroupValue.</summary>
    public class KanbanGroup
    {
        public object GroupValue { get; set; }
        public string Caption { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class TileViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    /// <summary>A text or image element of a tile, showing a column's value.</summary>
    public class TileViewItemElement
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public bool ImageVisible { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public AppearanceObjectState Appearance { get; } = new AppearanceObjectState();
        public DevExpress.XtraEditors.TileItemContentAlignment TextAlignment { get; set; }
        public TileViewItemElementImageOptions ImageOptions { get; } = new TileViewItemElementImageOptions();
        public int Width { get; set; }
    }

    public class TileViewItemElementImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.XtraEditors.TileControlImageToTextAlignment ImageToTextAlignment { get; set; }
        public Size SvgImageSize { get; set; }
        public DevExpress.XtraEditors.TileItemContentAlignment ImageAlignment { get; set; }
        public DevExpress.XtraEditors.TileItemImageScaleMode ImageScaleMode { get; set; }
    }

    /// <summary>The look of an element in its states.</summary>
    public class AppearanceObjectState
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    /// <summary>The tile of a row.</summary>
    public class TileViewItem
    {
        internal TileViewItem(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
        public bool Checked { get; set; }
    }

    public class TileViewItemClickEventArgs : EventArgs
    {
        public TileViewItemClickEventArgs(TileViewItem item)
        {
            Item = item;
        }

        public TileViewItem Item { get; }
    }

    public delegate void TileViewItemClickEventHandler(object sender, TileViewItemClickEventArgs e);

    /// <summary>A tile about to be shown; handlers change its elements.</summary>
    public class TileViewItemCustomizeEventArgs : EventArgs
    {
        public TileViewItemCustomizeEventArgs(int rowHandle, IEnumerable<TileViewItemElement> elements)
        {
            RowHandle = rowHandle;
            Item = new TileViewItemCustomizeItem(elements);
        }

        public int RowHandle { get; }
        public TileViewItemCustomizeItem Item { get; }
    }

    public class TileViewItemCustomizeItem
    {
        internal TileViewItemCustomizeItem(IEnumerable<TileViewItemElement> elements)
        {
            Elements = elements.Select(e => new TileViewItemElement { Name = e.Name, Column = e.Column, Text = e.Text, Image = e.Image, Visible = e.Visible }).ToList();
        }

        public List<TileViewItemElement> Elements { get; }
        public bool Checked { get; set; }

        public TileViewItemElement GetElementByName(string name)
        {
            return Elements.FirstOrDefault(e => e.Name == name);
        }
    }

    public delegate void TileViewItemCustomizeEventHandler(object sender, TileViewItemCustomizeEventArgs e);

    public class TileViewContextButtonCustomizeEventArgs : EventArgs
    {
        public int RowHandle { get; }
        public ContextItem Item { get; }
    }

    public delegate void TileViewContextButtonCustomizeEventHandler(object sender, TileViewContextButtonCustomizeEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    /// <summary>Where a point of a tile view falls: the row (tile) and its elements.</summary>
    public class TileViewHitInfo
    {
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public DevExpress.XtraEditors.TileControlHitTest HitTest { get; set; }
        public TileViewItemInfo ItemInfo { get; set; }
    }

    public class TileViewItemInfo
    {
        internal TileViewItemInfo(List<TileViewElementInfo> elements)
        {
            Elements = elements;
        }

        public List<TileViewElementInfo> Elements { get; }
    }

    public class TileViewElementInfo
    {
        internal TileViewElementInfo(TileViewItemElement element)
        {
            Element = element;
        }

        public TileViewItemElement Element { get; }
        public Rectangle ImageBounds { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.WinExplorer
{
    /// <summary>Shows each row as an icon with a text (here: a table of the text and group columns).</summary>
    public class WinExplorerView : ColumnView
    {
        public WinExplorerViewColumns ColumnSet { get; } = new WinExplorerViewColumns();
        public WinExplorerViewOptionsView OptionsView { get; } = new WinExplorerViewOptionsView();
        public WinExplorerViewOptionsSelection OptionsSelection { get; } = new WinExplorerViewOptionsSelection();
        public WinExplorerViewOptionsImageLoad OptionsImageLoad { get; } = new WinExplorerViewOptionsImageLoad();
        public WinExplorerViewStyleOptionsCollection OptionsViewStyles { get; } = new WinExplorerViewStyleOptionsCollection();
        public WinExplorerViewAppearances Appearance { get; } = new WinExplorerViewAppearances();
        public List<ContextItem> ContextButtons { get; } = new List<ContextItem>();
        public GridContextButtonOptions ContextButtonOptions { get; } = new GridContextButtonOptions();
        public int GroupCount { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        /// <summary>
        /// ContextButtonCustomize, ContextButtonClick and CustomDrawGroupItem are never raised in
        /// this stub, unlike DevExpress, which raises them while drawing or clicking context
        /// buttons and group headers.
        /// </summary>
        public event WinExplorerViewContextButtonCustomizeEventHandler ContextButtonCustomize;
        public event ContextItemClickEventHandler ContextButtonClick;
        public event WinExplorerViewCustomDrawGroupItemEventHandler CustomDrawGroupItem;
        public event WinExplorerViewItemClickEventHandler ItemClick;
        public event WinExplorerViewItemClickEventHandler ItemDoubleClick;

        internal override IEnumerable<GridColumn> ShownColumns()
        {
            var shown = base.ShownColumns().ToList();
            if (shown.Count > 0) return shown;
            return new[] { ColumnSet.TextColumn, ColumnSet.DescriptionColumn }.Where(c => c != null).ToList();
        }

        internal override void ApplyOptions(GridControl grid)
        {
            base.ApplyOptions(grid);
            grid.MultiSelect = OptionsSelection.MultiSelect;
        }

        internal override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) ItemClick?.Invoke(this, new WinExplorerViewItemClickEventArgs(HandleOfIndex(e.RowIndex), e.Button));
        }

        internal override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) ItemDoubleClick?.Invoke(this, new WinExplorerViewItemClickEventArgs(HandleOfIndex(e.RowIndex), e.Button));
            base.OnCellMouseDoubleClick(e);
        }

        /// <summary>Where the point falls: the row (item) under it.</summary>
        public WinExplorerViewHitInfo CalcHitInfo(Point point)
        {
            var info = new WinExplorerViewHitInfo { HitPoint = point };
            var grid = GridControl;
            if (grid == null) return info;
            var hit = grid.HitTest(point.X, point.Y);
            if (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader)
            {
                info.RowHandle = HandleOfIndex(hit.RowIndex);
                info.ItemInfo = new WinExplorerItemViewInfo(info.RowHandle, grid.GetRowDisplayRectangle(hit.RowIndex, false));
            }
            return info;
        }

        /// <summary>The drawing state of the view.</summary>
        public DevExpress.XtraGrid.Views.WinExplorer.ViewInfo.WinExplorerViewInfo GetViewInfo()
        {
            // A new object on each call, so a PressedInfo set on one is gone from the next, and
            // the stub never sets PressedInfo itself, unlike DevExpress, which keeps the pressed
            // item while the mouse button is down.
            return new DevExpress.XtraGrid.Views.WinExplorer.ViewInfo.WinExplorerViewInfo(this);
        }
    }

    public class WinExplorerViewColumns
    {
        public GridColumn TextColumn { get; set; }
        public GridColumn DescriptionColumn { get; set; }
        public GridColumn GroupColumn { get; set; }
        public GridColumn ExtraLargeImageColumn { get; set; }
    }

    public enum WinExplorerViewStyle
    {
        Default,
        ExtraLarge,
        Large,
        Medium,
        Small,
        Tiles,
        List,
        Content
    }

    public enum IconItemSelectionMode
    {
        Default,
        Click,
        MultiColumn,
        Press
    }

    public class WinExplorerViewOptionsView
    {
        public WinExplorerViewStyle Style { get; set; }
    }

    public class WinExplorerViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool AllowMarqueeSelection { get; set; }
        public IconItemSelectionMode ItemSelectionMode { get; set; }
    }

    public class WinExplorerViewOptionsImageLoad
    {
        public bool AsyncLoad { get; set; }
        public bool CacheThumbnails { get; set; } = true;
        public bool LoadThumbnailImagesFromDataSource { get; set; } = true;
        public bool RandomShow { get; set; }
        public ImageContentAnimationType AnimationType { get; set; }
    }

    public class WinExplorerViewStyleOptions
    {
        public Size ImageSize { get; set; }
    }

    public class WinExplorerViewStyleOptionsCollection
    {
        public WinExplorerViewStyleOptions ExtraLarge { get; } = new WinExplorerViewStyleOptions();
        public WinExplorerViewStyleOptions Large { get; } = new WinExplorerViewStyleOptions();
        public WinExplorerViewStyleOptions Medium { get; } = new WinExplorerViewStyleOptions();
        public WinExplorerViewStyleOptions List { get; } = new WinExplorerViewStyleOptions();
    }

    public class WinExplorerViewAppearances
    {
        public AppearanceObject ItemNormal { get; } = new AppearanceObject();
        public AppearanceObject ItemHovered { get; } = new AppearanceObject();
        public AppearanceObject ItemPressed { get; } = new AppearanceObject();
        public AppearanceObject ItemSelected { get; } = new AppearanceObject();
        public AppearanceObject ItemDisabled { get; } = new AppearanceObject();
        public AppearanceObject ItemDescriptionNormal { get; } = new AppearanceObject();
        public AppearanceObject ItemDescriptionHovered { get; } = new AppearanceObject();
        public AppearanceObject GroupNormal { get; } = new AppearanceObject();
        public AppearanceObject GroupHovered { get; } = new AppearanceObject();
        public AppearanceObject GroupPressed { get; } = new AppearanceObject();
    }

    public class WinExplorerViewHitInfo
    {
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public WinExplorerItemViewInfo ItemInfo { get; set; }
        public bool InItem => ItemInfo != null;
    }

    /// <summary>The place of a row's item.</summary>
    public class WinExplorerItemViewInfo
    {
        internal WinExplorerItemViewInfo(int rowHandle, Rectangle bounds)
        {
            Row = new WinExplorerItemRow(rowHandle);
            Bounds = bounds;
        }

        public WinExplorerItemRow Row { get; }
        public Rectangle Bounds { get; }
        public bool IsSelected { get; set; }
        /// <summary>Whether the item is a group header (the table shows no group headers).</summary>
        public bool IsGroupItem => false;
    }

    public class WinExplorerItemRow
    {
        internal WinExplorerItemRow(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public class WinExplorerViewItemClickEventArgs : EventArgs
    {
        public WinExplorerViewItemClickEventArgs(int rowHandle, MouseButtons button)
        {
            RowHandle = rowHandle;
            Button = button;
        }

        public int RowHandle { get; }
        public MouseButtons Button { get; }
    }

    public delegate void WinExplorerViewItemClickEventHandler(object sender, WinExplorerViewItemClickEventArgs e);

    public class WinExplorerViewContextButtonCustomizeEventArgs : EventArgs
    {
        public int RowHandle { get; }
        public ContextItem Item { get; }
    }

    public delegate void WinExplorerViewContextButtonCustomizeEventHandler(object sender, WinExplorerViewContextButtonCustomizeEventArgs e);

    public class WinExplorerViewCustomDrawGroupItemEventArgs : EventArgs
    {
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public Rectangle TextBounds => Bounds;
        public int RowHandle { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public GridTextAppearance AppearanceText { get; } = new GridTextAppearance();
        public GridGraphicsCache Cache => new GridGraphicsCache(Graphics);

        /// <summary>Draws the group header's background and DisplayText.</summary>
        public void Draw()
        {
            // Only the caption text is drawn here, with no background, line or button, though
            // DevExpress's Draw paints the whole group header.
            DrawGroupCaption();
        }

        public void DrawGroupCaption()
        {
            if (!string.IsNullOrEmpty(DisplayText)) AppearanceText.DrawString(Cache, DisplayText, TextBounds);
        }

        /// <summary>
        /// Draws nothing in this stub, while in DevExpress it draws the group's expand button.
        /// </summary>
        public void DrawGroupCaptionButton()
        {
        }

        /// <summary>Draws the line under the group header.</summary>
        public void DrawGroupCaptionLine()
        {
            Graphics.DrawLine(SystemPens.ControlDark, Bounds.Left, Bounds.Bottom - 1, Bounds.Right, Bounds.Bottom - 1);
        }
    }

    public delegate void WinExplorerViewCustomDrawGroupItemEventHandler(object sender, WinExplorerViewCustomDrawGroupItemEventArgs e);
}

namespace DevExpress.XtraGrid.Views.WinExplorer.ViewInfo
{
    /// <summary>The items of an explorer view as laid out now (one per shown row).</summary>
    public class WinExplorerViewInfo
    {
        private readonly WinExplorerView view;

        /// <summary>The item pressed by the mouse (cleared when a drag starts).</summary>
        public WinExplorerItemViewInfo PressedInfo { get; set; }

        internal WinExplorerViewInfo(WinExplorerView view)
        {
            this.view = view;
        }

        public List<WinExplorerItemViewInfo> VisibleItems
        {
            get
            {
                var grid = view.GridControl;
                var result = new List<WinExplorerItemViewInfo>();
                if (grid == null) return result;
                for (int h = 0; h < view.RowCount; h++)
                {
                    var row = view.RowOf(h);
                    if (row == null || !row.Displayed) continue;
                    result.Add(new WinExplorerItemViewInfo(h, grid.GetRowDisplayRectangle(row.Index, false)) { IsSelected = row.Selected });
                }
                return result;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutViewOptionsView
    {
    }
}
