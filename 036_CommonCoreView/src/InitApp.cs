/*
 * Decides at startup whether the application may go on, based on the license loaded into the
 * context. With no key it runs the first-run wizard; otherwise it validates the license and
 * reports any problem.
 */
using System;
using Common.Enums;
using Common.UI;
using Meltalix.Business;

namespace Common.Core.View
{
    public static class InitApp
    {
     
        public static LoginInitResult InitAuthorize(ContextApp context_app)
        {
            context_app.LoadLicencja();

            if (String.IsNullOrEmpty(context_app.Licencja.KluczMeltalix)) //klucza brak, uruchamiam wizarda
            {
                Common.Core.View.Wizards.FirstRunWizard fw = new Common.Core.View.Wizards.FirstRunWizard(context_app);
                // Cancelling the wizard returns Close, while license failures below return Exit.
                if (fw.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return LoginInitResult.Close;
                }
            }
            else
            {
                LicenseValidator lv = new LicenseValidator(context_app);

                    try
                    {
                        if (!lv.LicenseValidate())
                        {
                            CommonDialogs.MessageBoxInfo(lv.LicenseStatusMsg);

                            // An invalid license stops startup only when the validator sets
                            // CloseApp; otherwise the message is shown and the method goes on to
                            // return OK.
                            if (lv.CloseApp)
                            {
                                return LoginInitResult.Exit;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception during validation is shown to the user and treated as
                        // fatal.
                        CommonDialogs.MessageBoxError(ex);

                        return LoginInitResult.Exit;
                    }
            }

            return LoginInitResult.OK;
        }
    }


}
