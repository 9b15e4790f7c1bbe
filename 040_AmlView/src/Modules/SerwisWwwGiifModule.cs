/*
 * Opens a fixed GIIF web address through Process.Start and shows failures in a message box instead
 * of letting them escape; no form is ever returned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common.UI;
using Meltalix.Business;
using Meltalix.Business.Interfaces;

namespace Aml.View.Modules
{
    public class SerwisWwwGiifModule : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu
        {
            get
            {
                return "Serwis internetowy GIIF";
            }
        }

        public Form StartModule()
        {
            string url = "https://www.giif.mofnet.gov.pl/giif/index.jsp";
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (Win32Exception wex)
            {
                // A message appears only when ErrorCode equals this value; any other
                // Win32Exception is swallowed silently.
                if (wex.ErrorCode == -2147467259)
                {
                    CommonDialogs.MessageBoxError(wex.Message);
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }

            return null;
        }
    }
}
