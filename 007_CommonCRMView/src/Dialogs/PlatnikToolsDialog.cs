/*
 * Shows where an external program is installed and whether it is running, and lets the user start
 * it or kill it. Odswiez reads both facts from PlatnikFunctions into the two labels. It runs when
 * the form loads and again after each start or close attempt, so the labels show the outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Zeus.Logic;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Narzędzia programu Płatnik: gdzie jest zainstalowany, czy działa; uruchomienie i zamknięcie.
    /// </summary>
    public class PlatnikToolsDialog : BaseOkDialog
    {
        private readonly LabelControl sciezkaLabel;
        private readonly LabelControl stanLabel;

        public PlatnikToolsDialog() : base("Zamknij")
        {
            Text = "Płatnik narzędzia";
            Size = new System.Drawing.Size(560, 240);
            sciezkaLabel = mainPanel.Wiersz("Folder programu", new LabelControl { Name = "sciezkaLabel" });
            stanLabel = mainPanel.Wiersz("Stan", new LabelControl { Name = "stanLabel" });
            var uruchom = mainPanel.Wiersz("", new SimpleButton { Name = "uruchomButton", Text = "Uruchom Płatnika" });
            var zamknij = mainPanel.Wiersz("", new SimpleButton { Name = "zamknijButton", Text = "Zamknij Płatnika" });
            uruchom.Click += (s, e) => Uruchom();
            zamknij.Click += (s, e) => Zamknij();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            Odswiez();
        }

        private void Odswiez()
        {
            var path = PlatnikFunctions.PlatnikPath;
            sciezkaLabel.Text = string.IsNullOrEmpty(path) ? "Płatnik nie jest zainstalowany" : path;
            stanLabel.Text = PlatnikFunctions.IsPlatnikRun() ? "Uruchomiony" : "Nie działa";
        }

        public void Uruchom()
        {
            var path = PlatnikFunctions.PlatnikPath;
            if (string.IsNullOrEmpty(path))
            {
                CommonDialogs.MessageBoxInfo("Płatnik nie jest zainstalowany");
                return;
            }
            // Starting is skipped when the program already runs, but the labels are still
            // refreshed.
            if (!PlatnikFunctions.IsPlatnikRun())
            {
                // The first executable name is preferred. If that file is missing, the second name
                // is used without a further existence check, and a failed start is reported by the
                // catch below.
                var exe = Path.Combine(path, "P2Start.exe");
                if (!File.Exists(exe))
                    exe = Path.Combine(path, "Platnik.exe");
                try
                {
                    Process.Start(exe);
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex);
                }
            }
            Odswiez();
        }

        public void Zamknij()
        {
            var p = PlatnikFunctions.GetPlatnikProcessThread();
            if (p != null)
            {
                // Kill ends the process at once. The wait of up to 5000 ms gives it time to exit
                // before Odswiez checks the running state again.
                p.Kill();
                p.WaitForExit(5000);
            }
            Odswiez();
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            DialogResult = DialogResult.OK;
        }
    }
}
