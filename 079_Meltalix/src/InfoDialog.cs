using System;
using System.Drawing;
using System.Windows.Forms;
using Antidatum.Interfaces;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace Meltalix
{
    /// <summary>
    /// Pytanie strażnika bezczynności (Antidatum) o dalszą pracę. AntidatumMain tworzy je na wątku
    /// swojego zegara i czyta UserCommit zaraz po ShowDlg, więc okno pokazywane jest w wątku okien
    /// programu (przez pierwsze otwarte okno), a ShowDlg czeka na odpowiedź. Bez odpowiedzi przez
    /// CloseSeconds sekund okno zamyka się jak przy "Zamknij program".
    /// </summary>
    public class InfoDialog : IInfoDialog
    {
        public int CloseSeconds { get; set; } = 60;

        public bool UserCommit { get; private set; }

        public void ShowDlg()
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired)
            {
                owner.Invoke(new Action(() => Pokaz(owner)));
            }
            else
            {
                Pokaz(owner);
            }
        }

        private void Pokaz(Form owner)
        {
            using (InfoDialogForm form = new InfoDialogForm(CloseSeconds))
            {
                UserCommit = form.ShowDialog(owner) == DialogResult.OK;
            }
        }
    }

    /// <summary>
    /// Okno pytania: "Kontynuuj pracę" (OK) albo "Zamknij program" (Cancel); co sekundę odlicza
    /// czas na odpowiedź, po nim zamyka się z Cancel.
    /// </summary>
    public class InfoDialogForm : BaseOkCancelDialog
    {
        private readonly LabelControl komunikatLabel;
        private readonly Timer odliczanie;
        private int pozostalo;

        public InfoDialogForm(int close_seconds) : base("Kontynuuj pracę")
        {
            pozostalo = close_seconds;

            komunikatLabel = new LabelControl();
            komunikatLabel.Name = "komunikatLabel";
            komunikatLabel.Location = new Point(12, 12);
            komunikatLabel.Size = new Size(380, 60);
            mainPanel.Controls.Add(komunikatLabel);

            cancelButton.Text = "Zamknij program";
            cancelButton.Width = 120;
            okButton.Width = 120;
            UlozPrzyciski();

            Name = "InfoDialogForm";
            Text = "Brak aktywności";
            ClientSize = new Size(420, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            UstawKomunikat();

            odliczanie = new Timer { Interval = 1000 };
            odliczanie.Tick += Odliczanie_Tick;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            odliczanie.Start();
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            odliczanie.Stop();
            base.OnFormClosed(e);
        }

        private void Odliczanie_Tick(object sender, EventArgs e)
        {
            pozostalo--;
            UstawKomunikat();
            if (pozostalo <= 0)
            {
                odliczanie.Stop();
                DialogResult = DialogResult.Cancel;
            }
        }

        private void UstawKomunikat()
        {
            komunikatLabel.Text = "Od dłuższego czasu nie było żadnej aktywności w programie."
                + Environment.NewLine + "Program zostanie zamknięty za " + Math.Max(pozostalo, 0) + " s."
                + Environment.NewLine + "Czy chcesz kontynuować pracę?";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                odliczanie.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
