using System;
using System.Drawing;
using Common.UI.Controls;
using System.Windows.Forms;

namespace Common.Enova.Dialogs
{
    /// <summary>
    /// Logowanie do enova dla modułów (LoginFkCore.LoginFkWithModules): okno logowania do bazy,
    /// które już daje DialogItemResult z zalogowanym programem i okresem roboczym (bieżący miesiąc), z opcjami
    /// (OpcjeLogowaniaFk).
    /// </summary>
    public class LoginEnovaDialog : LoginEnovaBaseDialog
    {
        private readonly OpcjeLogowaniaFk opcje = new OpcjeLogowaniaFk(true, true) { Location = new Point(0, 115) };

        public LoginEnovaDialog()
        {
            mainPanel.Controls.Add(opcje);
            ClientSize = new Size(380, 190 + opcje.Height);
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            if (DialogResult != DialogResult.OK)
                return;
            var dzis = DateTime.Today;
            DialogItemResult.DataOd = new DateTime(dzis.Year, dzis.Month, 1);
            DialogItemResult.DataDo = dzis;
            DialogItemResult.OkresRoboczy = new DateTime(dzis.Year, dzis.Month, 1);
            opcje.Wypelnij(DialogItemResult);
        }
    }
}
