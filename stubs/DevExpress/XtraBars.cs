// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraBars: menu bar items and the ribbon, over WinForms tool strips.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    /// <summary>A button of a bar or ribbon.</summary>
    public class BarButtonItem : ToolStripButton
    {
        public int Id { get; set; }

        /// <summary>Never takes the button off its bar; Always puts it back.</summary>
        public BarItemVisibility Visibility
        {
            get { return Available ? BarItemVisibility.Always : BarItemVisibility.Never; }
            set { Available = value == BarItemVisibility.Always; }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>The command bar at the top of a form.</summary>
    public class RibbonControl : ToolStrip, ISupportInitialize
    {
        /// <summary>The item that folds the ribbon away (not put on the strip here).</summary>
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;
    }
}
