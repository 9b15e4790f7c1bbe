// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraBars: bar items and the places that show them (ribbon groups, bars, popup menus,
// the status bar), over WinForms tool strips. An item is a component; every link to it shows it
// as its own tool strip item (a button, a label or a hosted editor) that raises the item's
// ItemClick. Look settings (appearances, images, controllers) are plain values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right,
        Far
    }

    public enum BarButtonStyle
    {
        Default,
        Check,
        DropDown,
        CheckDropDown
    }

    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    /// <summary>Look of an item in its states; kept as plain values.</summary>
    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class BarItemImageOptions
    {
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public Image Image { get; set; }
        public System.Windows.Forms.Padding Padding { get; set; }
    }

    /// <summary>A command of a bar, ribbon group, status bar or popup menu.</summary>
    public class BarItem : Component
    {
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private string hint;

        internal event EventHandler Changed;

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        /// <summary>
        /// ImageIndex and LargeImageIndex are ignored in this stub, where a strip item shows only
        /// ImageOptions.Image; DevExpress also takes the image at these indexes from the image
        /// lists of the manager or ribbon.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public BarItemLinkAlignment Alignment { get; set; }
        /// <summary>
        /// SuperTip is only stored in this stub, so the tool tip shows Hint alone, whereas
        /// DevExpress shows the super tip when one is set.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }

        public string Hint
        {
            get { return hint; }
            set { hint = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        /// <summary>Never takes the item off every place that shows it; Always puts it back.</summary>
        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        public void PerformClick()
        {
            OnClick(null);
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void OnClick(BarItemLink link)
        {
            if (!Enabled)
            {
                return;
            }
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
            Manager?.OnItemClick(this, link);
        }

        /// <summary>The tool strip item that shows this item for one link.</summary>
        internal virtual ToolStripItem CreateStripItem(BarItemLink link)
        {
            var button = new ToolStripButton();
            button.Click += (s, e) => OnClick(link);
            return button;
        }

        internal virtual void UpdateStripItem(ToolStripItem stripItem, BarItemLink link)
        {
            stripItem.Text = Caption;
            stripItem.ToolTipText = Hint;
            stripItem.Enabled = Enabled;
            stripItem.Available = link.Visible && Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
            stripItem.Alignment = Alignment == BarItemLinkAlignment.Right || Alignment == BarItemLinkAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            stripItem.Image = ImageOptions.Image;
        }
    }

    /// <summary>A button of a bar or ribbon.</summary>
    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
            manager?.Items.Add(this);
        }

        /// <summary>
        /// Only DropDown changes the strip item in this stub: Check and CheckDropDown give a plain
        /// push button that does not stay pressed, unlike DevExpress check buttons, which toggle a
        /// down state on each click.
        /// </summary>
        public BarButtonStyle ButtonStyle { get; set; }
        /// <summary>The menu shown under the button (a drop-down button).</summary>
        public PopupMenu DropDownControl { get; set; }
        /// <summary>The whole button opens the drop-down menu rather than running ItemClick.</summary>
        public bool ActAsDropDown { get; set; }
        public int LargeWidth { get; set; }

        internal override ToolStripItem CreateStripItem(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.DropDown && DropDownControl != null)
            {
                if (ActAsDropDown)
                {
                    var button = new ToolStripDropDownButton { DropDown = DropDownControl };
                    button.DropDownOpening += (s, e) => DropDownControl.ShowLinks();
                    return button;
                }
                var split = new ToolStripSplitButton { DropDown = DropDownControl };
                split.DropDownOpening += (s, e) => DropDownControl.ShowLinks();
                split.ButtonClick += (s, e) => OnClick(link);
                return split;
            }
            return base.CreateStripItem(link);
        }
    }

    /// <summary>A caption shown on a bar or status bar.</summary>
    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateStripItem(BarItemLink link)
        {
            // The label has no click handler in this stub, so clicking it raises no ItemClick,
            // whereas a DevExpress static item raises ItemClick when clicked.
            return new ToolStripLabel();
        }
    }

    /// <summary>An editor on a bar: its caption and the WinForms editor its repository item stands
    /// for (a date picker, a check box, a combo box over the items or the lookup's data source).</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private readonly List<Control> editors = new List<Control>();
        private bool showing;

        public event EventHandler EditValueChanged;

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public int EditHeight { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                foreach (var editor in editors)
                {
                    Show(editor);
                }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override ToolStripItem CreateStripItem(BarItemLink link)
        {
            var editor = CreateEditor();
            editor.Width = EditWidth;
            if (EditHeight > 0 && !(editor is ComboBox))
            {
                editor.Height = EditHeight;
            }
            editors.Add(editor);
            Show(editor);

            var label = new Label { AutoSize = true, Margin = new Padding(0, 6, 0, 0) };
            var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, BackColor = Color.Transparent };
            panel.Controls.Add(label);
            panel.Controls.Add(editor);
            return new ToolStripControlHost(panel);
        }

        internal override void UpdateStripItem(ToolStripItem stripItem, BarItemLink link)
        {
            base.UpdateStripItem(stripItem, link);
            var panel = (FlowLayoutPanel)((ToolStripControlHost)stripItem).Control;
            panel.Controls[0].Text = Caption;
            panel.Controls[0].Visible = !string.IsNullOrEmpty(Caption);
        }

        private Control CreateEditor()
        {
            if (Edit is RepositoryItemDateEdit)
            {
                var picker = new DateTimePicker { Format = DateTimePickerFormat.Short };
                picker.ValueChanged += (s, e) => Take(picker.Value);
                return picker;
            }
            if (Edit is RepositoryItemCheckEdit)
            {
                var check = new CheckBox { AutoSize = true };
                check.CheckedChanged += (s, e) => Take(check.Checked);
                return check;
            }
            // Every repository item that is not a date, check or lookup edit becomes a fixed-list
            // combo box here. For example, the ribbon's search item, whose Edit is a
            // RepositoryItemTextEdit, shows an empty drop-down list that cannot take typed text.
            // DevExpress shows a text box for a text edit.
            var lookUp = Edit as RepositoryItemLookUpEdit;
            var combo = new ComboBox { DropDownStyle = lookUp != null ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
            combo.DropDown += (s, e) => Fill(combo);
            combo.SelectedIndexChanged += (s, e) => Take(lookUp != null ? combo.SelectedValue : combo.SelectedItem);
            Fill(combo);
            return combo;
        }

        /// <summary>Puts the repository item's current list into the combo box.</summary>
        private void Fill(ComboBox combo)
        {
            showing = true;
            try
            {
                if (Edit is RepositoryItemLookUpEdit lookUp)
                {
                    combo.DisplayMember = lookUp.DisplayMember;
                    combo.ValueMember = lookUp.ValueMember;
                    combo.DataSource = lookUp.DataSource;
                }
                else if (Edit is RepositoryItemComboBox list)
                {
                    combo.Items.Clear();
                    foreach (var item in (IEnumerable)list.Items)
                    {
                        combo.Items.Add(item);
                    }
                }
                Show(combo);
            }
            finally
            {
                showing = false;
            }
        }

        /// <summary>A value chosen in one editor becomes the item's value.</summary>
        private void Take(object value)
        {
            if (!showing)
            {
                EditValue = value;
            }
        }

        /// <summary>Shows the item's value in one editor.</summary>
        private void Show(Control editor)
        {
            var was = showing;
            showing = true;
            try
            {
                if (editor is DateTimePicker picker)
                {
                    if (editValue is DateTime date)
                    {
                        picker.Value = date;
                    }
                }
                else if (editor is CheckBox check)
                {
                    check.Checked = editValue is bool b && b;
                }
                else if (editor is ComboBox combo)
                {
                    if (combo.DataSource != null && !string.IsNullOrEmpty(combo.ValueMember))
                    {
                        if (editValue != null)
                        {
                            combo.SelectedValue = editValue;
                        }
                        else
                        {
                            combo.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        if (editValue != null && !combo.Items.Contains(editValue))
                        {
                            combo.Items.Add(editValue);
                        }
                        combo.SelectedItem = editValue;
                    }
                }
            }
            finally
            {
                showing = was;
            }
        }
    }

    /// <summary>One place where an item is shown.</summary>
    public class BarItemLink
    {
        private bool beginGroup;
        private bool visible = true;

        internal event Action Changed;

        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }

        /// <summary>The item's caption: setting it renames the item everywhere.</summary>
        public string Caption
        {
            get { return Item.Caption; }
            set { Item.Caption = value; }
        }

        /// <summary>A separator goes before this link.</summary>
        public bool BeginGroup
        {
            get { return beginGroup; }
            set { beginGroup = value; Changed?.Invoke(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(); }
        }

        /// <summary>The tool strip item for this link, kept in step with the item's settings.</summary>
        internal ToolStripItem CreateStripItem()
        {
            var stripItem = Item.CreateStripItem(this);
            Item.UpdateStripItem(stripItem, this);
            Item.Changed += (s, e) => Item.UpdateStripItem(stripItem, this);
            return stripItem;
        }
    }

    public class BarItemLinkCollection : ObservedCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item)
        {
            return Insert(Count, item);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = Add(item);
            link.BeginGroup = beginGroup;
            return link;
        }

        public BarItemLink Insert(int index, BarItem item)
        {
            var link = new BarItemLink(item);
            Insert(index, link);
            return link;
        }

        /// <summary>Takes every link of the item off.</summary>
        public void Remove(BarItem item)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].Item == item)
                {
                    RemoveAt(i);
                }
            }
        }

        /// <summary>Puts the links, with separators where a group begins, on a tool strip.</summary>
        internal void ShowOn(ToolStripItemCollection target)
        {
            foreach (var link in this)
            {
                if (link.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                target.Add(link.CreateStripItem());
            }
        }

        protected override void InsertItem(int index, BarItemLink item)
        {
            item.Changed += OnChanged;
            base.InsertItem(index, item);
        }
    }

    /// <summary>The items a manager or ribbon knows.</summary>
    public class BarItems : ObservedCollection<BarItem>
    {
        public void AddRange(params BarItem[] items)
        {
            base.AddRange(items);
        }
    }

    /// <summary>An item placed on a bar by the designer.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
        /// <summary>
        /// BeginGroup has no setter and the only constructor takes the item alone, so it is always
        /// false here and links added through LinksPersistInfo never start a group; DevExpress also
        /// offers a constructor that takes the begin-group flag.
        /// </summary>
        public bool BeginGroup { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        internal BarItemLinkCollection Links { get; set; }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (var info in infos)
            {
                Add(info);
            }
        }

        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            Links.Add(item.Item, item.BeginGroup);
        }
    }

    /// <summary>A menu of items shown under a drop-down button or at a point.</summary>
    public class PopupMenu : ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu()
        {
            ItemLinks = new BarItemLinkCollection();
            LinksPersistInfo = new LinksInfo { Links = ItemLinks };
        }

        public PopupMenu(IContainer container) : base(container)
        {
            ItemLinks = new BarItemLinkCollection();
            LinksPersistInfo = new LinksInfo { Links = ItemLinks };
        }

        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The menu shows the links as they are when it opens.</summary>
        protected override void OnOpening(CancelEventArgs e)
        {
            ShowLinks();
            base.OnOpening(e);
        }

        /// <summary>Puts the links into the menu; a drop-down button does it before it opens (Mono opens no menu without items).</summary>
        internal void ShowLinks()
        {
            Items.Clear();
            ItemLinks.ShowOn(Items);
        }
    }

    /// <summary>A tool bar kept by a bar manager, shown in the dock control of its side.</summary>
    public class Bar
    {
        public Bar()
        {
            ItemLinks = new BarItemLinkCollection();
            ItemLinks.Changed += Show;
            LinksPersistInfo = new LinksInfo { Links = ItemLinks };
        }

        internal ToolStrip Strip { get; } = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };

        public BarManager Manager { get; set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public bool Visible
        {
            get { return Strip.Visible; }
            set { Strip.Visible = value; }
        }

        internal void Show()
        {
            Strip.Items.Clear();
            ItemLinks.ShowOn(Strip.Items);
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawBorder { get; set; } = true;
        public bool MultiLine { get; set; }
    }

    public class Bars : Collection<Bar>
    {
        public void AddRange(Bar[] bars)
        {
            foreach (var bar in bars)
            {
                Add(bar);
            }
        }
    }

    /// <summary>Keeps the items and bars of a form and puts each bar in the dock control of its side.</summary>
    public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container?.Add(this);
        }

        public event ItemClickEventHandler ItemClick;

        public Bars Bars { get; } = new Bars();
        public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();
        public BarItems Items { get; } = new BarItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public BarAndDockingController Controller { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public Bar MainMenu { get; set; }

        internal void OnItemClick(BarItem item, BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(item, link));
        }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (var bar in Bars)
            {
                // BarDockStyle.None and Standalone fall through to Top in this stub, so such bars
                // go in the top dock control, whereas DevExpress floats a None bar and places a
                // Standalone bar in its own standalone dock control.
                var dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom
                    : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                foreach (var control in DockControls)
                {
                    if (control.Dock == dock && bar.Strip.Parent != control)
                    {
                        bar.Strip.Dock = dock == DockStyle.Left || dock == DockStyle.Right ? DockStyle.Fill : DockStyle.Top;
                        control.Controls.Add(bar.Strip);
                        break;
                    }
                }
                // Bars are docked only during EndInit in this stub, so a bar added to Bars
                // afterwards is never placed in a dock control. DockRow and DockCol are ignored:
                // each bar goes into the first dock control of its side, in the order of Bars,
                // whereas DevExpress docks bars added at run time and orders them by row and
                // column.
                bar.Show();
            }
        }
    }

    /// <summary>The strip along one side of a form that holds the bars docked there.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public BarManager Manager { get; set; }
    }

    /// <summary>Shared look of bars and ribbons; kept as plain values.</summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController()
        {
        }

        public BarAppearances AppearancesBar { get; } = new BarAppearances();
        public RibbonAppearances AppearancesRibbon { get; } = new RibbonAppearances();
        public BarProperties PropertiesBar { get; } = new BarProperties();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarAppearances
    {
        public BarItemAppearances BarAppearance { get; } = new BarItemAppearances();
        public BarItemAppearances StatusBarAppearance { get; } = new BarItemAppearances();
    }

    public class RibbonAppearances
    {
        public AppearanceObject FormCaption { get; } = new AppearanceObject();
        public AppearanceObject Item { get; } = new AppearanceObject();
        public AppearanceObject ItemDescription { get; } = new AppearanceObject();
        public AppearanceObject ItemDisabled { get; } = new AppearanceObject();
        public AppearanceObject ItemHovered { get; } = new AppearanceObject();
        public AppearanceObject ItemPressed { get; } = new AppearanceObject();
        public AppearanceObject PageCategory { get; } = new AppearanceObject();
        public AppearanceObject PageGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject PageHeader { get; } = new AppearanceObject();
    }

    public class BarProperties
    {
        public bool AllowLinkLighting { get; set; } = true;
    }
}
