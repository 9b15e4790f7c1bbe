using System;
using System.Windows.Forms;

namespace Common.Enova.Dialogs
{
    /// <summary>
    /// Logowanie do enova dla modułów (LoginFkCore.LoginFkWithModules): okno logowania do bazy,
    /// które już daje DialogItemResult z zalogowanym programem i okresem roboczym (bieżący miesiąc).
    /// </summary>
    public class LoginEnovaDialog : LoginEnovaBaseDialog
    {
        protected override void OnOkClick()
        {
            base.OnOkClick();
            if (DialogResult != DialogResult.OK)
                return;
            var dzis = DateTime.Today;
            DialogItemResult.DataOd = new DateTime(dzis.Year, dzis.Month, 1);
            DialogItemResult.DataDo = dzis;
            DialogItemResult.OkresRoboczy = new DateTime(dzis.Year, dzis.Month, 1);
        }
    }
}
