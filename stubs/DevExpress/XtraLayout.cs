// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraLayout: a panel that places each control in the cell of its layout item, with
// the item's caption beside it. Cells that reach the right or bottom edge of the root group
// grow with the panel. A hidden item (Visibility Never, or hidden to the customization list)
// takes its control and caption off the panel. Size limits and alignments are plain values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        SupportHorzAlignment,
        Custom
    }

    public enum TextAlignModeItem
    {
        UseParentOptions,
        AutoSize,
        CustomSize,
        AutoSizeInLayoutControl
    }

    public class LayoutControl : Panel, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        /// <summary>Space between the panel's edge and the root group's items.</summary>
        private const int RootPadding = 10;
        /// <summary>Space between a cell's edge and its control.</summary>
        private const int ItemPadding = 2;
        /// <summary>Space between a caption and its control.</summary>
        private const int TextSpacing = 4;

        private LayoutControlGroup root;
        private readonly Dictionary<LayoutControlItem, Label> captions = new Dictionary<LayoutControlItem, Label>();

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; PerformLayout(); }
        }

        /// <summary>Items taken off the layout, kept for the customization list.</summary>
        public List<BaseLayoutItem> HiddenItems { get; } = new List<BaseLayoutItem>();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit() { }

        public void EndInit()
        {
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (root != null)
            {
                var grow = new Size(ClientSize.Width - root.Size.Width, ClientSize.Height - root.Size.Height);
                Place(root, grow, true);
            }
            base.OnLayout(levent);
        }

        private void Place(LayoutControlGroup group, Size grow, bool shown)
        {
            // a collapsed splitter takes the item after it off the layout
            bool collapsed = false;
            foreach (var baseItem in group.Items)
            {
                baseItem.Changed -= OnItemChanged;
                baseItem.Changed += OnItemChanged;
                if (baseItem is SplitterItem splitter)
                {
                    collapsed = splitter.IsCollapsed;
                    continue;
                }
                if (baseItem is LayoutControlGroup inner)
                {
                    Place(inner, grow, shown && inner.Shown);
                    continue;
                }
                var item = baseItem as LayoutControlItem;
                if (item == null)
                {
                    continue;
                }
                bool hidden = collapsed;
                collapsed = false;
                if (!item.Shown || !shown || hidden)
                {
                    if (item.Control != null && item.Control.Visible)
                    {
                        item.Control.Visible = false;
                        item.ControlHidden = true;
                    }
                    if (captions.TryGetValue(item, out var hiddenLabel))
                    {
                        hiddenLabel.Visible = false;
                    }
                    continue;
                }
                if (item.ControlHidden && item.Control != null)
                {
                    item.Control.Visible = true;
                    item.ControlHidden = false;
                }
                if (item.Control != null && item.Control.Parent == null)
                {
                    Controls.Add(item.Control);
                }
                var cell = new Rectangle(item.Location.X + RootPadding, item.Location.Y + RootPadding, item.Size.Width, item.Size.Height);
                if (item.Location.X + item.Size.Width >= root.Size.Width - 2 * RootPadding) cell.Width += grow.Width;
                if (item.Location.Y + item.Size.Height >= root.Size.Height - 2 * RootPadding) cell.Height += grow.Height;
                cell.Inflate(-ItemPadding, -ItemPadding);

                var showText = item.TextVisible && !string.IsNullOrEmpty(item.Text);
                var textWidth = showText ? item.TextSize.Width + TextSpacing : 0;
                if (showText)
                {
                    if (!captions.TryGetValue(item, out var label))
                    {
                        label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                        captions[item] = label;
                        Controls.Add(label);
                    }
                    label.Text = item.Text;
                    label.Visible = true;
                    label.Bounds = new Rectangle(cell.X, cell.Y, item.TextSize.Width, item.Control?.Height ?? cell.Height);
                }
                else if (captions.TryGetValue(item, out var noText))
                {
                    noText.Visible = false;
                }
                if (item.Control != null)
                {
                    item.Control.Bounds = new Rectangle(cell.X + textWidth, cell.Y, cell.Width - textWidth, cell.Height);
                }
            }
        }

        private void OnItemChanged(object sender, EventArgs e)
        {
            PerformLayout();
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility visibility = LayoutVisibility.Always;
        private bool enabled = true;
        private bool hiddenToCustomization;

        /// <summary>Raised when the item is shown or hidden, so its layout control places it again.</summary>
        internal event EventHandler Changed;

        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; }
        public Locations TextLocation { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        /// <summary>A disabled item disables its control.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (this is LayoutControlItem item && item.Control != null)
                {
                    item.Control.Enabled = value;
                }
            }
        }

        /// <summary>Whether the item takes its place on the layout.</summary>
        internal bool Shown
        {
            get { return !hiddenToCustomization && visibility != LayoutVisibility.Never && visibility != LayoutVisibility.OnlyInCustomization; }
        }

        /// <summary>Takes the item off the layout (it stays available for customization).</summary>
        public void HideToCustomization()
        {
            hiddenToCustomization = true;
            OnChanged();
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A bar between two items of a layout; collapsed, it takes the item after it off the layout.</summary>
    public class SplitterItem : BaseLayoutItem
    {
        private bool isCollapsed;

        public bool IsCollapsed
        {
            get { return isCollapsed; }
            set { isCollapsed = value; OnChanged(); }
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public VertAlignment ContentVertAlignment { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public bool TrimClientAreaToControl { get; set; } = true;

        /// <summary>The control was hidden by the layout (not by its owner), so showing the item shows it again.</summary>
        internal bool ControlHidden { get; set; }
    }

    /// <summary>Free space of a layout.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    /// <summary>A caption on its own in a layout.</summary>
    public class SimpleLabelItem : LayoutControlItem
    {
        public SimpleLabelItem()
        {
            Control = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
            TextVisible = false;
        }

        public new string Text
        {
            get { return Control.Text; }
            set { Control.Text = value; base.Text = value; }
        }

        /// <summary>Repaints the caption now (while a long job holds the screen).</summary>
        public void Update()
        {
            Control.Update();
        }
    }

    /// <summary>A line across a layout.</summary>
    public class SimpleSeparator : LayoutControlItem
    {
        public SimpleSeparator()
        {
            Control = new Label { AutoSize = false, BorderStyle = BorderStyle.Fixed3D, Height = 2 };
            TextVisible = false;
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility
    {
        Always,
        Never,
        OnlyInCustomization,
        OnlyInRuntime
    }

    /// <summary>Space inside a layout item or group, kept as a plain value.</summary>
    public struct Padding
    {
        public Padding(int all)
        {
            Left = Right = Top = Bottom = all;
        }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}
