/*
 * Collects the modules that pass Module.CanModuleVisible into one static list shared by all
 * instances. GetModule finds a module by its button's Name and returns null when none matches.
 */
using Common.Enums;
using DevExpress.XtraBars;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.Business.Modules
{
    public class ModulesInfo
    {
        private static List<Module> modules_list;
        public static List<Module> Modules
        {
            get => modules_list;
        }


        /// <summary>
        /// Each construction replaces the shared list, dropping every module added before it.
        /// </summary>
        public ModulesInfo()
        {
            modules_list = new List<Module>();
        }


        public void Add(Module pInfo)
        {
            if (Module.CanModuleVisible(pInfo.ProgramViews.ToArray()))
            {
                modules_list.Add(pInfo);
            }
        }

        public Module GetModule(string control_name)
        {
            return modules_list.FirstOrDefault(a => a.ItemButton.Name == control_name);
        }
    }
}
