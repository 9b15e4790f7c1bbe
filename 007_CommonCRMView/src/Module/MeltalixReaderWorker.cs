/*
 * A module loader that starts an external reader program from the application's base directory
 * instead of opening a form. Every explicit IModuleLoader member forwards to the inherited
 * WorkerModuleCore member of the same name.
 */
using Common.Enums;
using Common.UI;
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Business.Modules;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Common.CRM.View.Module {
    public class MeltalixReaderWorker : WorkerModuleCore, IModuleLoader {
        public string NazwaModulu => "Meltalix Reader";

        Meltalix.Business.Modules.Module IModuleLoader.Module { get => base.Module; set => base.Module = value; }
        string IModuleLoader.HelpUrl { get => base.HelpUrl; set => base.HelpUrl = value; }
        ContextApp IModuleLoader.Context { get => base.Context; set => base.Context = value; }
        ModuleType IModuleLoader.TypModulu => base.TypModulu;

        public Form StartModule() {
            var mb_path = AppDomain.CurrentDomain.BaseDirectory;
            // The executable is looked up only in the application's base directory, not on the
            // system path.
            var meltalix_reader = Path.Combine(mb_path, "MeltalixReader.exe");

            // If the executable is missing, an info message that ends with the searched directory
            // is shown instead.
            if (File.Exists(meltalix_reader))
                Process.Start(meltalix_reader);
            else
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.msgInfo_1 + " " + mb_path);
            // Null is returned in both cases, because the program runs as a separate process and
            // no form belongs to it.
            return null;
        }

        void IModuleLoader.CreateMenu(string module_name) => base.CreateMenu(module_name);

        void IModuleLoader.InitMenuLang() => base.InitMenuLang();

        void IModuleLoader.AfterLoad() => base.AfterLoad();

        void IModuleLoader.LoadModuleFinish() => base.LoadModuleFinish();
    }
}
