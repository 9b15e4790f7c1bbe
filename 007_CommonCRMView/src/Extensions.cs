/*
 * Logs into the FK program for the company set in the configuration, shows a dialog to choose a
 * sales document definition, then logs out again. If no company is configured, it tells the user
 * and returns null instead of logging in.
 */
using Common.Enums;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.DB;

namespace Common.CRM.View
{
    public static class Extensions
    {


        public static string PobierzDefDokDoKlienta(this ContextApp contextApp)
        {
            string toret = string.Empty;

            var program = LoginToFk(contextApp);
            // With no login the result is the empty string, the same value a cancelled dialog
            // gives.
            if (program == null) return toret;

            Dialogs.DefDokSprzDialog dialog = new Dialogs.DefDokSprzDialog(program);

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                toret = dialog.DefDok;
            }
            // Logout runs whether or not the user confirmed the dialog.
            program.Wyloguj();

            return toret;
        }


        public static IProgramFKClass LoginToFk(ContextApp contextApp)
        {
            string baga = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.FaktobotFirma, contextApp.DbSession, null);
            if (string.IsNullOrEmpty(baga))
            {
                Common.UI.CommonDialogs.MessageBoxInfo("Brak ustawionej bazy głównej do wystawienia faktur.\nUstaw bazę w konfiguracji Meltalix(Faktobot)");
                return null;
            }

            return Common.FK.Core.LoginFkCore.LoginFirm(contextApp, baga, "");
        }
    }
}
