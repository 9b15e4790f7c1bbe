/*
 * Starts the external AudytOcr.exe from the application's base directory. If the file is missing,
 * it reports the expected path instead, and it returns null either way, so this module never opens
 * a form of its own.
 */
using System;
using System.IO;
using Common.Core.View;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using System.Windows.Forms;
using Common.Audyt.View.Views;
using Meltalix.Business.Modules;
using Meltalix.Lang;
using Common.UI;

namespace Common.Audyt.View.Modules
{
    public class AudytCheckerWorker : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu { get => MainLang.SprawdzanieKsiegowan; }

        public Form StartModule()
        {
            string exe_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AudytOcr.exe");
            if(!File.Exists(exe_path))
            {
                CommonDialogs.MessageBoxInfo(String.Format(MainLang.msgInfo_2, exe_path));
                return null;
            }
            // The waiter covers only the Process.Start call and is closed right after it; the
            // launched program runs on its own.
            Context.ShowWaiter(MainLang.StartProgram, "Proszę czekać");
            System.Diagnostics.Process.Start(exe_path);
            Context.CloseWaiter();
            return null;
        }
    }
}
