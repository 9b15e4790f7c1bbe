// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraBars.Navigation: a navigation frame shows only its selected page; a tab pane
// adds a row of page buttons above them; a tile bar is a strip of tile buttons, one of them
// selected, that raises SelectedItemChanged when the user picks another.
// DevExpress.XtraBars.Docking2010: the click of a header button of a group control.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Navigation
{
    public enum SelectionColorMode
    {
        Default,
        Theme,
        UseItemBackColor
    }

    public enum TileBarItemSize
    {
        Default,
        Medium,
        Wide
    }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page)
        {
            OldPage = oldPage;
            Page = page;
        }

        public NavigationPageBase OldPage { get; }
        public NavigationPageBase Page { get; }
    }

    /// <summary>A page of a navigation frame or tab pane: a panel holding its controls.</summary>
    public class NavigationPageBase : Panel
    {
        private string caption;

        internal event Action CaptionChanged;

        public string Caption
        {
            get { return caption; }
            set { caption = value; CaptionChanged?.Invoke(); }
        }
    }

    public class NavigationPage : NavigationPageBase
    {
    }

    public class TabNavigationPage : NavigationPageBase
    {
    }

    public class NavigationPageCollection : ObservedCollection<NavigationPageBase>
    {
    }

    /// <summary>Shows one of its pages at a time, filling the frame.</summary>
    public class NavigationFrame : Panel, ISupportInitialize
    {
        private NavigationPageBase selectedPage;

        public NavigationFrame()
        {
            Pages.Changed += () => ShowSelected();
        }

        public event SelectedPageChangedEventHandler SelectedPageChanged;

        public NavigationPageCollection Pages { get; } = new NavigationPageCollection();
        public Size RegularSize { get; set; }

        public NavigationPageBase SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value == selectedPage)
                {
                    return;
                }
                var old = selectedPage;
                selectedPage = value;
                ShowSelected();
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value));
            }
        }

        public int SelectedPageIndex
        {
            get { return selectedPage == null ? -1 : Pages.IndexOf(selectedPage); }
            set { SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; }
        }

        protected virtual void ShowSelected()
        {
            foreach (var page in Pages)
            {
                if (page.Parent != this)
                {
                    Controls.Add(page);
                }
                page.Dock = DockStyle.Fill;
                page.Visible = page == selectedPage;
            }
            selectedPage?.BringToFront();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A navigation frame with a button per page above the pages.</summary>
    public class TabPane : NavigationFrame
    {
        private readonly ToolStrip headers = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };

        public TabPane()
        {
            Controls.Add(headers);
        }

        /// <summary>
        /// The button appearances are only stored in this stub and do not change how the page
        /// buttons look, unlike DevExpress, where they style the header buttons of the tab pane.
        /// </summary>
        public TabPaneAppearances AppearanceButton { get; } = new TabPaneAppearances();

        protected override void ShowSelected()
        {
            base.ShowSelected();
            headers.Items.Clear();
            foreach (var page in Pages)
            {
                var current = page;
                current.CaptionChanged -= ShowSelected;
                current.CaptionChanged += ShowSelected;
                var button = new ToolStripButton(current.Caption) { Checked = current == SelectedPage };
                button.Click += (s, e) => SelectedPage = current;
                headers.Items.Add(button);
            }
            headers.SendToBack();
        }
    }

    public class TabPaneAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class TileBarDropDownOptions
    {
        public Color BeakColor { get; set; }
        public int Height { get; set; }
    }

    /// <summary>A tile of a tile bar.</summary>
    public class TileBarItem : TileItem
    {
        public TileBarItemSize ItemSize { get; set; }
        public TileBarDropDownOptions DropDownOptions { get; } = new TileBarDropDownOptions();
    }

    public class TileBarItemCollection : ObservedCollection<TileBarItem>
    {
        /// <summary>The place of a tile (as the event arguments give it) in the group.</summary>
        public int IndexOf(TileItem item)
        {
            return item is TileBarItem barItem ? base.IndexOf(barItem) : -1;
        }
    }

    public class TileBarGroup : Component
    {
        internal event Action Changed;

        public TileBarGroup()
        {
            Items.Changed += () => Changed?.Invoke();
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public TileBarItemCollection Items { get; } = new TileBarItemCollection();
    }

    public class TileBarGroupCollection : Collection<TileBarGroup>
    {
        internal event Action Changed;

        protected override void InsertItem(int index, TileBarGroup item)
        {
            base.InsertItem(index, item);
            item.Changed += () => Changed?.Invoke();
            Changed?.Invoke();
        }
    }

    /// <summary>A strip of tile buttons: a click selects the tile and raises SelectedItemChanged.</summary>
    public class TileBar : FlowLayoutPanel, ISupportInitialize
    {
        private TileItem selectedItem;

        public TileBar()
        {
            AutoScroll = true;
            Groups.Changed += ShowTiles;
        }

        public event TileItemClickEventHandler SelectedItemChanged;

        public TileBarGroupCollection Groups { get; } = new TileBarGroupCollection();
        public bool AllowSelectedItem { get; set; }
        public AppearanceObject AppearanceGroupText { get; } = new AppearanceObject();
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public int DropDownButtonWidth { get; set; }
        public TileBarDropDownOptions DropDownOptions { get; } = new TileBarDropDownOptions();
        public object Images { get; set; }
        public int IndentBetweenGroups { get; set; }
        public int IndentBetweenItems { get; set; }
        public int ItemSize { get; set; }
        public TileItemContentAlignment ItemImageAlignment { get; set; }
        public Padding ItemPadding { get; set; }
        public int MaxId { get; set; }
        public Orientation Orientation
        {
            get { return FlowDirection == FlowDirection.TopDown ? Orientation.Vertical : Orientation.Horizontal; }
            set { FlowDirection = value == Orientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight; WrapContents = false; }
        }
        public TileControlScrollMode ScrollMode { get; set; }
        public int SelectionBorderWidth { get; set; }
        public SelectionColorMode SelectionColorMode { get; set; }
        public int WideTileWidth { get; set; } = 150;

        /// <summary>Setting it marks the tile as selected without raising SelectedItemChanged.</summary>
        public TileItem SelectedItem
        {
            get { return selectedItem; }
            set { selectedItem = value; ShowSelection(); }
        }

        private void ShowTiles()
        {
            Controls.Clear();
            foreach (var group in Groups)
            {
                foreach (var item in group.Items)
                {
                    var current = item;
                    // ItemSize, the indents, ItemPadding and the item's own size are not used in
                    // this stub: every tile is a button WideTileWidth wide and 40 high, whereas
                    // DevExpress sizes and places tiles from these settings.
                    var button = new Button { Tag = current, Width = WideTileWidth, Height = 40, TextImageRelation = TextImageRelation.ImageBeforeText };
                    button.Click += (s, e) => Select(current);
                    Controls.Add(button);
                }
            }
            ShowSelection();
        }

        /// <summary>Each tile shows its elements' text and image as they are now.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            foreach (Control control in Controls)
            {
                if (control.Tag is TileItem item)
                {
                    control.Visible = item.Visible;
                    control.Enabled = item.Enabled;
                    var text = "";
                    Image image = null;
                    // A tile here shows one text and one image only, the last non-empty element
                    // text and the first element image found (elements with texts "A" and "B" show
                    // "B"), whereas DevExpress draws every element of a tile in its own place.
                    foreach (var element in item.Elements)
                    {
                        if (!string.IsNullOrEmpty(element.Text))
                        {
                            text = element.Text;
                        }
                        image = image ?? element.ImageOptions.Image;
                    }
                    control.Text = text;
                    ((Button)control).Image = image;
                }
            }
            base.OnLayout(levent);
        }

        private void Select(TileItem item)
        {
            if (item == selectedItem)
            {
                return;
            }
            SelectedItem = item;
            SelectedItemChanged?.Invoke(this, new TileItemEventArgs(item));
            PerformLayout();
        }

        private void ShowSelection()
        {
            foreach (Control control in Controls)
            {
                var selected = AllowSelectedItem && control.Tag == selectedItem;
                // Selection is shown in this stub only as a bold caption, and only when
                // AllowSelectedItem is set; SelectionBorderWidth and SelectionColorMode are
                // ignored, whereas DevExpress draws a selection border around the selected tile.
                control.Font = new Font(Font, selected ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle
    {
        PushButton,
        CheckButton
    }

    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);

    public class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(DevExpress.XtraEditors.ButtonPanel.IBaseButton button)
        {
            Button = button;
        }

        public DevExpress.XtraEditors.ButtonPanel.IBaseButton Button { get; }
    }
}
