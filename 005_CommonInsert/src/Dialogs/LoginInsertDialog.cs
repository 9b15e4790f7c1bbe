/*
 * Extends the base login dialog with a composite purchase/sale check box and the OpcjeLogowaniaFk
 * options, and implements ILoginFkDialog. After the base OK handler logs in, a LoginFkDialogResult
 * is built, but only when the dialog result is OK. ShowLoginDlg returns that result, or null
 * otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.UI.Controls;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.Insert.Dialogs
{
    /// <summary>
    /// Logowanie do firmy InsERT GT dla modułów (LoginFkCore.LoginFkWithModules): po OK
    /// DialogItemResult niesie zalogowany program i bieżący miesiąc jako okres, a zaznaczona opcja
    /// "zakup/sprzedaż złożona" otwiera dokumenty panelu w widoku z dekretem; pozostałe opcje: OpcjeLogowaniaFk.
    /// </summary>
    public class LoginInsertDialog : LoginInsertBaseDialog, ILoginFkDialog
    {
        private readonly CheckEdit zlozonaCheckEdit = new CheckEdit { Name = "zlozonaCheckEdit", Text = "Zakup/sprzedaż złożona (dekret)", Location = new Point(110, 100), Size = new Size(230, 20) };
        private readonly OpcjeLogowaniaFk opcje = new OpcjeLogowaniaFk(true, true) { Location = new Point(0, 125) };

        public LoginInsertDialog()
        {
            mainPanel.Controls.Add(zlozonaCheckEdit);
            mainPanel.Controls.Add(opcje);
            // The height grows with the options control placed at y=125, so the controls below the
            // password stay visible.
            ClientSize = new Size(360, 175 + opcje.Height);
        }

        public IProgramFKClass Program => Insert;

        public bool IsEva { get; set; }

        public LoginFkDialogResult DialogItemResult { get; private set; }

        public LoginFkDialogResult ShowLoginDlg()
        {
            // Returns null on cancel or when the dialog did not end with OK.
            return ShowDialog() == DialogResult.OK ? DialogItemResult : null;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // When the login failed, no result is built and any earlier DialogItemResult is kept.
            if (DialogResult != DialogResult.OK)
                return;
            var dzis = DateTime.Today;
            // On the 17th of a month, DataOd and OkresRoboczy are the 1st of that month and DataDo
            // is the 17th.
            DialogItemResult = new LoginFkDialogResult
            {
                ProgramFK = Insert,
                DataOd = new DateTime(dzis.Year, dzis.Month, 1),
                DataDo = dzis,
                OkresRoboczy = new DateTime(dzis.Year, dzis.Month, 1),
                ZakupSprzedazZlozona = zlozonaCheckEdit.Checked
            };
            // The options control fills its own fields into the result after the base fields are
            // set.
            opcje.Wypelnij(DialogItemResult);
        }
    }
}
