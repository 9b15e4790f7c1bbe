using System;
using System.Windows.Forms;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.Insert.Dialogs
{
    /// <summary>
    /// Logowanie do firmy InsERT GT dla modułów (LoginFkCore.LoginFkWithModules): po OK
    /// DialogItemResult niesie zalogowany program i bieżący miesiąc jako okres.
    /// </summary>
    public class LoginInsertDialog : LoginInsertBaseDialog, ILoginFkDialog
    {
        public IProgramFKClass Program => Insert;

        public bool IsEva { get; set; }

        public LoginFkDialogResult DialogItemResult { get; private set; }

        public LoginFkDialogResult ShowLoginDlg()
        {
            return ShowDialog() == DialogResult.OK ? DialogItemResult : null;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            if (DialogResult != DialogResult.OK)
                return;
            var dzis = DateTime.Today;
            DialogItemResult = new LoginFkDialogResult
            {
                ProgramFK = Insert,
                DataOd = new DateTime(dzis.Year, dzis.Month, 1),
                DataDo = dzis,
                OkresRoboczy = new DateTime(dzis.Year, dzis.Month, 1)
            };
        }
    }
}
