// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraWizard: a wizard is a panel showing one page at a time above Back / Next (Finish
// on the last page) / Cancel buttons. Next and Back raise NextClick / PrevClick before moving (a
// handler may set Handled to stay), Finish raises FinishClick and Cancel raises CancelClick.
// Appearances and the wizard style are plain values.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWizard
{
    public enum WizardStyle
    {
        Wizard97,
        WizardAero
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page)
        {
            Page = page;
        }

        public BaseWizardPage Page { get; }
        /// <summary>Set by a handler to keep the wizard on its page.</summary>
        public bool Handled { get; set; }
    }

    /// <summary>One step of a wizard.</summary>
    public class BaseWizardPage : Panel
    {
        /// <summary>
        /// Changing AllowNext or AllowBack does not refresh the buttons in this stub. The buttons
        /// are enabled again only when the page, the page list or a button text changes. DevExpress
        /// enables or disables the button as soon as the property is set.
        /// </summary>
        public bool AllowNext { get; set; } = true;
        public bool AllowBack { get; set; } = true;
    }

    public class WizardPage : BaseWizardPage
    {
        public string DescriptionText { get; set; }
    }

    public class WizardPageCollection : ObservedCollection<BaseWizardPage>
    {
    }

    public class WizardAppearanceCollection
    {
        public AppearanceObject AeroWizardTitle { get; } = new AppearanceObject();
        public AppearanceObject ExteriorPage { get; } = new AppearanceObject();
        public AppearanceObject ExteriorPageTitle { get; } = new AppearanceObject();
        public AppearanceObject Page { get; } = new AppearanceObject();
        public AppearanceObject PageTitle { get; } = new AppearanceObject();
    }

    public class WizardControl : Panel, ISupportInitialize
    {
        private readonly Panel pageArea = new Panel { Dock = DockStyle.Fill };
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 30, Padding = new Padding(8, 8, 8, 0) };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
        private readonly Button cancelButton = new Button { AutoSize = true };
        private readonly Button nextButton = new Button { AutoSize = true };
        private readonly Button prevButton = new Button { AutoSize = true };
        private BaseWizardPage selectedPage;
        private string nextText = "&Next >";
        private string previousText = "< &Back";
        private string finishText = "&Finish";
        private string cancelText = "Cancel";

        public WizardControl()
        {
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(nextButton);
            buttons.Controls.Add(prevButton);
            Controls.Add(pageArea);
            Controls.Add(title);
            Controls.Add(buttons);
            nextButton.Click += (s, e) => Next();
            prevButton.Click += (s, e) => Previous();
            cancelButton.Click += (s, e) => CancelClick?.Invoke(this, new CancelEventArgs());
            Pages.Changed += () =>
            {
                if (selectedPage == null || !Pages.Contains(selectedPage))
                {
                    SelectedPage = Pages.Count > 0 ? Pages[0] : null;
                }
                else
                {
                    ShowButtons();
                }
            };
            ShowButtons();
        }

        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event EventHandler SelectedPageChanged;

        public WizardPageCollection Pages { get; } = new WizardPageCollection();
        public WizardAppearanceCollection Appearance { get; } = new WizardAppearanceCollection();
        /// <summary>
        /// The style is only stored here, and both values give the same layout, whereas DevExpress
        /// draws Wizard97 and Aero wizards differently.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }

        public string NextText
        {
            get { return nextText; }
            set { nextText = value; ShowButtons(); }
        }

        public string PreviousText
        {
            get { return previousText; }
            set { previousText = value; ShowButtons(); }
        }

        public string FinishText
        {
            get { return finishText; }
            set { finishText = value; ShowButtons(); }
        }

        public string CancelText
        {
            get { return cancelText; }
            set { cancelText = value; ShowButtons(); }
        }

        public BaseWizardPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                pageArea.Controls.Clear();
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    pageArea.Controls.Add(value);
                }
                // Only the page's Text is shown, as the title, and DescriptionText is never
                // displayed in this stub, while DevExpress shows it under the title.
                title.Text = value?.Text;
                ShowButtons();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private bool OnLastPage
        {
            get { return selectedPage != null && Pages.IndexOf(selectedPage) == Pages.Count - 1; }
        }

        private void ShowButtons()
        {
            var index = selectedPage == null ? -1 : Pages.IndexOf(selectedPage);
            nextButton.Text = OnLastPage ? finishText : nextText;
            prevButton.Text = previousText;
            cancelButton.Text = cancelText;
            nextButton.Enabled = selectedPage == null || selectedPage.AllowNext;
            prevButton.Enabled = index > 0 && selectedPage.AllowBack;
        }

        private void Next()
        {
            if (OnLastPage || selectedPage == null)
            {
                var args = new CancelEventArgs();
                FinishClick?.Invoke(this, args);
                return;
            }
            var e = new WizardCommandButtonClickEventArgs(selectedPage);
            NextClick?.Invoke(this, e);
            if (!e.Handled)
            {
                SelectedPage = Pages[Pages.IndexOf(selectedPage) + 1];
            }
        }

        private void Previous()
        {
            var index = selectedPage == null ? -1 : Pages.IndexOf(selectedPage);
            if (index <= 0)
            {
                return;
            }
            var e = new WizardCommandButtonClickEventArgs(selectedPage);
            PrevClick?.Invoke(this, e);
            if (!e.Handled)
            {
                SelectedPage = Pages[index - 1];
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
