// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraSplashScreen / XtraWaitForm: a "please wait" form shown over the main form.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows and closes one wait form of the given type over the parent form.</summary>
    public class SplashScreenManager
    {
        private readonly Form parentForm;
        private readonly Type waitFormType;
        private Form waitForm;

        /// <summary>
        /// The two fade flags are ignored here, so the wait form appears and closes at once,
        /// whereas DevExpress fades it in and out.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut)
        {
            this.parentForm = parentForm;
            this.waitFormType = waitFormType;
        }

        /// <summary>Milliseconds the closing may take (kept as given).</summary>
        public int ClosingDelay { get; set; }

        public bool IsSplashFormVisible
        {
            get { return waitForm != null && !waitForm.IsDisposed && waitForm.Visible; }
        }

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible)
            {
                return;
            }
            waitForm = (Form)Activator.CreateInstance(waitFormType ?? typeof(WaitForm));
            waitForm.ShowInTaskbar = false;
            waitForm.TopMost = true;
            if (parentForm != null && parentForm.Visible)
            {
                waitForm.StartPosition = FormStartPosition.Manual;
                waitForm.Location = new Point(parentForm.Left + (parentForm.Width - waitForm.Width) / 2,
                                              parentForm.Top + (parentForm.Height - waitForm.Height) / 2);
            }
            else
            {
                waitForm.StartPosition = FormStartPosition.CenterScreen;
            }
            // The form runs on the calling thread, so it repaints only when Update is called;
            // DevExpress runs its wait form on a thread of its own.
            waitForm.Show();
            waitForm.Update();
        }

        public void SetWaitFormCaption(string caption)
        {
            if (waitForm is WaitForm w) w.SetCaption(caption);
            else if (waitForm != null) waitForm.Text = caption;
            waitForm?.Update();
        }

        public void SetWaitFormDescription(string description)
        {
            (waitForm as WaitForm)?.SetDescription(description);
            waitForm?.Update();
        }

        public void CloseWaitForm()
        {
            waitForm?.Close();
            waitForm?.Dispose();
            waitForm = null;
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>Base of a wait form: a caption and a description line.</summary>
    public class WaitForm : XtraForm
    {
        private readonly Label captionLabel = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label descriptionLabel = new Label { Dock = DockStyle.Fill };

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ClientSize = new Size(260, 66);
            Padding = new Padding(12, 8, 12, 8);
            Controls.Add(descriptionLabel);
            Controls.Add(captionLabel);
        }

        public virtual void SetCaption(string caption)
        {
            captionLabel.Text = caption;
        }

        public virtual void SetDescription(string description)
        {
            descriptionLabel.Text = description;
        }
    }
}
