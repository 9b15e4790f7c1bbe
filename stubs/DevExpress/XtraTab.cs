// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraTab: a tab control and its pages, the WinForms TabControl and TabPage. A page
// that is not PageVisible leaves its tab control until it is made visible again. Appearances are
// plain values.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public DefaultBoolean ShowTabHeader { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }
    }

    public class XtraTabPage : TabPage
    {
        private TabControl hiddenFrom;
        private int hiddenAt;

        public XtraTabPageImageOptions ImageOptions { get; } = new XtraTabPageImageOptions();
        public PageAppearance Appearance { get; } = new PageAppearance();

        /// <summary>Hiding the page takes its tab off; showing it puts the tab back where it was.</summary>
        public bool PageVisible
        {
            get { return hiddenFrom == null; }
            set
            {
                if (!value && hiddenFrom == null && Parent is TabControl owner)
                {
                    hiddenFrom = owner;
                    hiddenAt = owner.TabPages.IndexOf(this);
                    owner.TabPages.Remove(this);
                }
                else if (value && hiddenFrom != null)
                {
                    hiddenFrom.TabPages.Insert(System.Math.Min(hiddenAt, hiddenFrom.TabPages.Count), this);
                    hiddenFrom = null;
                }
            }
        }
    }

    public class XtraTabPageImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>Look of the tab headers and page area; plain values.</summary>
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }
}
