// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.Utils.Menu: menu items of popup menus; a popup menu is shown as a ContextMenuStrip
// whose items raise the Click of the menu items.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>Something that shows the popup menus of editors (a ribbon or bar manager).</summary>
    public interface IDXMenuManager
    {
    }

    /// <summary>One entry of a popup menu.</summary>
    public class DXMenuItem
    {
        public DXMenuItem()
        {
        }

        public DXMenuItem(string caption, EventHandler click) : this(caption, click, null)
        {
        }

        public DXMenuItem(string caption, EventHandler click, Image image)
        {
            Caption = caption;
            Image = image;
            if (click != null) Click += click;
        }

        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }

        public event EventHandler Click;

        /// <summary>Raises Click as a choice of the item does.</summary>
        public void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal virtual ToolStripItem CreateStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled };
            item.Click += (s, e) => OnClick();
            return item;
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
    }

    /// <summary>A menu entry that holds other entries.</summary>
    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem()
        {
        }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal override ToolStripItem CreateStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateStripItem();
            AddItems(item.DropDownItems);
            return item;
        }

        internal void AddItems(ToolStripItemCollection target)
        {
            foreach (var child in Items)
            {
                if (!child.Visible) continue;
                if (child.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(child.CreateStripItem());
            }
        }
    }

    /// <summary>A popup menu; ShowPopup shows its visible items as a ContextMenuStrip.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu()
        {
        }

        public void ShowPopup(Control control, Point position)
        {
            var strip = new ContextMenuStrip();
            AddItems(strip.Items);
            if (strip.Items.Count == 0)
            {
                strip.Dispose();
                return;
            }
            strip.Closed += (s, e) => strip.BeginInvoke((Action)strip.Dispose);
            strip.Show(control, position);
        }
    }
}
