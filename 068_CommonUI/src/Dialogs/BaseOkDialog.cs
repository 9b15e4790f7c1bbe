using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Common.UI.Dialogs
{
    /// <summary>
    /// Okno z panelem treści (mainPanel) i przyciskiem zatwierdzenia na dole.
    /// Kliknięcie przycisku sprawdza formularz (IsFormValid) i woła OnOkClick; o zamknięciu okna
    /// decyduje OnOkClick, ustawiając DialogResult.
    /// </summary>
    public class BaseOkDialog : BaseDialog
    {
        protected PanelControl mainPanel;
        protected PanelControl buttonsPanel;
        protected SimpleButton okButton;

        public BaseOkDialog() : this("OK")
        {
        }

        public BaseOkDialog(string okText)
        {
            mainPanel = new PanelControl();
            mainPanel.Name = "mainPanel";
            mainPanel.Dock = DockStyle.Fill;

            buttonsPanel = new PanelControl();
            buttonsPanel.Name = "buttonsPanel";
            buttonsPanel.Dock = DockStyle.Bottom;
            buttonsPanel.Height = 40;

            okButton = new SimpleButton();
            okButton.Name = "okButton";
            okButton.Text = okText;
            okButton.Size = new Size(90, 26);
            okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            okButton.Click += OkButton_Click;
            buttonsPanel.Controls.Add(okButton);

            Controls.Add(mainPanel);
            Controls.Add(buttonsPanel);
            mainPanel.BringToFront();
            UlozPrzyciski();
            buttonsPanel.Resize += (s, e) => UlozPrzyciski();
        }

        /// <summary>Zatwierdzenie formularza; klasy pochodne ustawiają tu DialogResult.</summary>
        protected virtual void OnOkClick()
        {
        }

        /// <summary>Przyciski od prawej krawędzi panelu: najpierw ostatni dodany.</summary>
        protected virtual void UlozPrzyciski()
        {
            int x = buttonsPanel.ClientSize.Width - 8;
            for (int i = buttonsPanel.Controls.Count - 1; i >= 0; i--)
            {
                Control c = buttonsPanel.Controls[i];
                x -= c.Width;
                c.Location = new Point(x, (buttonsPanel.ClientSize.Height - c.Height) / 2);
                x -= 6;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            buttonsPanel.SendToBack();
            base.OnLoad(e);
            mainPanel.BringToFront();
            UlozPrzyciski();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (!IsFormValid())
            {
                return;
            }
            OnOkClick();
        }
    }
}
