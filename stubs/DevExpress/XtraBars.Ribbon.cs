// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraBars.Ribbon: the ribbon is a tool strip that shows the groups of its selected
// page, each group's links as tool strip items with a separator between groups; the status bar is
// a status strip; the backstage view is a list of tabs beside the selected tab's content.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlColorScheme
    {
        Default,
        Blue,
        Orange,
        Green,
        Purple,
        Red,
        Yellow
    }

    public enum RibbonVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    /// <summary>A form with a ribbon at its top and a status bar at its bottom.</summary>
    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        /// <summary>
        /// RibbonVisibility is only stored in this stub, so a Hidden value leaves the ribbon as it
        /// is, unlike DevExpress, which hides the ribbon for it.
        /// </summary>
        public RibbonVisibility RibbonVisibility { get; set; }
    }

    public delegate void RibbonMergeEventHandler(object sender, RibbonMergeEventArgs e);

    public class RibbonMergeEventArgs : EventArgs
    {
        /// <summary>
        /// MergeOwner has no setter and stays null in this stub, and nothing here raises Merge or
        /// UnMerge; DevExpress raises them, with the host ribbon as merge owner, when a child
        /// form's ribbon is merged into its parent's.
        /// </summary>
        public RibbonControl MergeOwner { get; }
    }

    /// <summary>The command bar at the top of a form.</summary>
    public class RibbonControl : ToolStrip, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        private RibbonPage selectedPage;
        private bool initializing;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
            ImageScalingSize = new Size(32, 32);
            Pages.Changed += OnPagesChanged;
        }

        /// <summary>Raised on a child ribbon when a host merges it into its own.</summary>
        public event RibbonMergeEventHandler Merge;
        public event RibbonMergeEventHandler UnMerge;

        /// <summary>The items this ribbon knows (not the tool strip's own items).</summary>
        public new BarItems Items { get; } = new BarItems();
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        /// <summary>The item that folds the ribbon away (not put on the strip here).</summary>
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        /// <summary>The ribbon's search box (not put on the strip here).</summary>
        public BarEditItem SearchEditItem { get; } = new BarEditItem { Edit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit() };
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonPageCategoriesOptions OptionsPageCategories { get; } = new RibbonPageCategoriesOptions();
        public int MaxItemId { get; set; }
        /// <summary>Least width of the ribbon's menus (menus are the strip's own here).</summary>
        public int OptionsMenuMinWidth { get; set; }
        public RibbonControlColorScheme ColorScheme { get; set; }
        public BarAndDockingController Controller { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        /// <summary>
        /// ShowApplicationButton, ColorScheme, the image lists and the other look settings are only
        /// stored in this stub and change nothing on the strip, unlike DevExpress, where they
        /// change how the ribbon is drawn.
        /// </summary>
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool AllowMdiChildButtons { get; set; } = true;
        public RibbonStatusBar StatusBar { get; set; }
        public ToolTipController ToolTipController { get; set; }

        /// <summary>
        /// This stub draws no page tabs, only the groups of one page, so another page is reached
        /// only by setting SelectedPage in code; DevExpress shows a header tab for every page that
        /// the user can click.
        /// </summary>
        public RibbonPage SelectedPage
        {
            get { return selectedPage ?? (Pages.Count > 0 ? Pages[0] : null); }
            set { selectedPage = value; ShowPage(); }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            ShowPage();
        }

        private void OnPagesChanged()
        {
            foreach (var page in Pages)
            {
                page.Changed -= ShowPage;
                page.Changed += ShowPage;
            }
            ShowPage();
        }

        /// <summary>Puts the selected page's visible groups on the strip.</summary>
        internal void ShowPage()
        {
            if (initializing)
            {
                return;
            }
            SuspendLayout();
            base.Items.Clear();
            var page = SelectedPage;
            if (page != null)
            {
                foreach (var group in page.Groups)
                {
                    if (!group.Visible)
                    {
                        continue;
                    }
                    if (base.Items.Count > 0)
                    {
                        base.Items.Add(new ToolStripSeparator());
                    }
                    var first = base.Items.Count;
                    group.ItemLinks.ShowOn(base.Items);
                    for (int i = first; i < base.Items.Count && !group.Enabled; i++)
                    {
                        base.Items[i].Enabled = false;
                    }
                }
            }
            ResumeLayout();
        }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;
    }

    public class RibbonPageCategoriesOptions
    {
        public bool ShowCaptions { get; set; } = true;
    }

    public class RibbonPageCollection : ObservedCollection<RibbonPage>
    {
        /// <summary>The page with this caption (or name).</summary>
        public RibbonPage this[string text]
        {
            get
            {
                foreach (var page in this)
                {
                    if (page.Text == text)
                    {
                        return page;
                    }
                }
                foreach (var page in this)
                {
                    if (page.Name == text)
                    {
                        return page;
                    }
                }
                return null;
            }
        }

        public void AddRange(RibbonPage[] pages)
        {
            base.AddRange(pages);
        }
    }

    /// <summary>A tab of the ribbon: its groups of items.</summary>
    public class RibbonPage : Component
    {
        private string text;

        internal event Action Changed;

        public RibbonPage()
        {
            Groups.Changed += OnGroupsChanged;
        }

        public RibbonPage(string text) : this()
        {
            this.text = text;
        }

        public string Name { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();

        public string Text
        {
            get { return text; }
            set { text = value; Changed?.Invoke(); }
        }

        private void OnGroupsChanged()
        {
            foreach (var group in Groups)
            {
                group.Changed -= OnGroupChanged;
                group.Changed += OnGroupChanged;
            }
            Changed?.Invoke();
        }

        private void OnGroupChanged()
        {
            Changed?.Invoke();
        }
    }

    public class RibbonPageGroupCollection : ObservedCollection<RibbonPageGroup>
    {
        public void AddRange(RibbonPageGroup[] groups)
        {
            base.AddRange(groups);
        }
    }

    /// <summary>A group of a ribbon page: the links of its items.</summary>
    public class RibbonPageGroup : Component
    {
        private bool visible = true;
        private bool enabled = true;

        internal event Action Changed;

        public RibbonPageGroup()
        {
            ItemLinks.Changed += () => Changed?.Invoke();
        }

        public RibbonPageGroup(string text) : this()
        {
            Text = text;
        }

        public string Name { get; set; }
        /// <summary>
        /// The group caption is kept but not shown in this stub, where groups are set apart only by
        /// separators; DevExpress draws each group's Text under its items.
        /// </summary>
        public string Text { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool ShowCaptionButton { get; set; } = true;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(); }
        }

        /// <summary>A disabled group shows its items disabled.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed?.Invoke(); }
        }
    }

    /// <summary>The status bar at the bottom of a ribbon form: the links of its items.</summary>
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            ItemLinks.Changed += ShowLinks;
        }

        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        private void ShowLinks()
        {
            Items.Clear();
            ItemLinks.ShowOn(Items);
        }
    }

    /// <summary>A full-form view: the captions of its tabs on the left, the selected tab's content beside them.</summary>
    public class BackstageViewControl : Panel, ISupportInitialize
    {
        private readonly ListBox tabs = new ListBox { Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
        private BackstageViewTabItem selectedTab;
        private bool initializing;

        public BackstageViewControl()
        {
            Controls.Add(tabs);
            tabs.SelectedIndexChanged += (s, e) =>
            {
                if (tabs.SelectedItem is BackstageViewTabItem tab && tab != selectedTab)
                {
                    SelectedTab = tab;
                }
            };
            Items.Changed += ShowTabs;
        }

        public ObservedCollection<BackstageViewItemBase> Items { get; } = new ObservedCollection<BackstageViewItemBase>();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool VisibleInDesignTime { get; set; }

        public BackstageViewTabItem SelectedTab
        {
            get { return selectedTab; }
            set { selectedTab = value; ShowSelected(); }
        }

        /// <summary>The index among the tab items (not counting other items).</summary>
        public int SelectedTabIndex
        {
            get
            {
                int index = 0;
                foreach (var item in Items)
                {
                    if (item is BackstageViewTabItem tab)
                    {
                        if (tab == selectedTab)
                        {
                            return index;
                        }
                        index++;
                    }
                }
                return -1;
            }
            set
            {
                int index = 0;
                foreach (var item in Items)
                {
                    if (item is BackstageViewTabItem tab)
                    {
                        if (index++ == value)
                        {
                            SelectedTab = tab;
                            return;
                        }
                    }
                }
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            ShowTabs();
        }

        internal void ShowTabs()
        {
            foreach (var item in Items)
            {
                item.Owner = this;
            }
            if (initializing)
            {
                return;
            }
            tabs.Items.Clear();
            foreach (var item in Items)
            {
                if (item is BackstageViewTabItem tab && tab.Visible)
                {
                    tabs.Items.Add(tab);
                }
            }
            ShowSelected();
        }

        internal void ShowSelected()
        {
            if (initializing)
            {
                return;
            }
            foreach (var item in Items)
            {
                if (item is BackstageViewTabItem tab && tab.ContentControl != null)
                {
                    if (tab == selectedTab)
                    {
                        if (tab.ContentControl.Parent != this)
                        {
                            Controls.Add(tab.ContentControl);
                        }
                        tab.ContentControl.Dock = DockStyle.Fill;
                        tab.ContentControl.BringToFront();
                    }
                    tab.ContentControl.Visible = tab == selectedTab;
                }
            }
            if (selectedTab != null && tabs.Items.Contains(selectedTab))
            {
                tabs.SelectedItem = selectedTab;
            }
        }
    }

    public class BackstageViewItemBase : Component
    {
        private bool visible = true;

        internal BackstageViewControl Owner { get; set; }

        public string Name { get; set; }
        public string Caption { get; set; }

        /// <summary>A hidden tab leaves the list of tabs.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Owner?.ShowTabs();
            }
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class BackstageViewTabItem : BackstageViewItemBase
    {
        public BackstageViewClientControl ContentControl { get; set; }

        /// <summary>Setting it makes this the owner's selected tab.</summary>
        public bool Selected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
            set
            {
                if (value && Owner != null)
                {
                    Owner.SelectedTab = this;
                }
            }
        }
    }

    /// <summary>The content of a backstage tab.</summary>
    public class BackstageViewClientControl : Panel
    {
    }
}
