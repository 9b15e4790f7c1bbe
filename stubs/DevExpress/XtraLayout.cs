// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraLayout: a panel that places each control in the cell of its layout item, with
// the item's caption beside it. Cells that reach the right or bottom edge of the root group
// grow with the panel.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize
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
                Place(root, grow);
            }
            base.OnLayout(levent);
        }

        private void Place(LayoutControlGroup group, Size grow)
        {
            foreach (var baseItem in group.Items)
            {
                if (baseItem is LayoutControlGroup inner)
                {
                    Place(inner, grow);
                    continue;
                }
                var item = baseItem as LayoutControlItem;
                if (item == null)
                {
                    continue;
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
                    label.Bounds = new Rectangle(cell.X, cell.Y, item.TextSize.Width, item.Control?.Height ?? cell.Height);
                }
                if (item.Control != null)
                {
                    item.Control.Bounds = new Rectangle(cell.X + textWidth, cell.Y, cell.Width - textWidth, cell.Height);
                }
            }
        }
    }

    public class BaseLayoutItem : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Point Location { get; set; }
        public Size Size { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public Size TextSize { get; set; }
    }
}
