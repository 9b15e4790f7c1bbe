/*
 * Works out each user's per-module access and applies it to the modules' bar buttons.
 * GetUserModules merges the application's module list with the module entries deserialized from a
 * rule's Authority XML, then lets the online licence flags deny modules. SetModuleAccess takes
 * that list and sets each button's visibility and enabled state, and the licence type can disable
 * a button further.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.Business.Modules;
using Meltalix.DB.Model;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.Business.Logic
{
    public class UserWrapper
    {
        /// <summary>
        /// Returns one entry per module in app_modules order, and rule entries whose name matches
        /// no module are left out. A module missing from the rules defaults to ReadOnly. If
        /// LicencjaOnline.Info maps the module's name to false, access becomes Denied whatever the
        /// rule said. A name absent from Info leaves the access unchanged.
        /// </summary>
        public List<Items.UserModuleInfo> GetUserModules(List<Module> app_modules, Rules r, ContextApp context)
        {
            List<Items.UserModuleInfo> user_modules = new List<Items.UserModuleInfo>();

            List<Items.UserModuleInfo> rule_modules = Serialization.DeserializeXmlString<List<Items.UserModuleInfo>>(r.Authority);

            foreach (Module m in app_modules)
            {
                var um = rule_modules.FirstOrDefault(q => q.Name == m.Nazwa);

                if (um == null)
                {
                    um = new Items.UserModuleInfo { ModuleAccess = ModuleAccess.ReadOnly, Name = m.Nazwa, Module = m };

                    rule_modules.Add(um);
                }
                else
                {
                    um.Module = m;
                }

                if (context.LicencjaOnline.Info.ContainsKey(m.Nazwa))
                {
                    if (context.LicencjaOnline.Info[m.Nazwa] == false)
                    {
                        um.ModuleAccess = ModuleAccess.Denied;
                    }
                }

                user_modules.Add(um);
            }

            return user_modules;
        }

        /// <summary>
        /// ReadOnly shows the button disabled, and Denied hides and disables it. ReadWrite only
        /// makes the button visible and leaves Enabled as it was. After that, any module whose
        /// LicenseType compares above typ_licencji is disabled, so a ReadWrite module can stay
        /// visible but greyed out.
        /// </summary>
        public void SetModuleAccess(List<Items.UserModuleInfo> modules, LicenseType typ_licencji)
        {
            foreach (var uti in modules)
            {
                switch (uti.ModuleAccess)
                {
                    case ModuleAccess.ReadWrite:
                        uti.Module.ItemButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        break;
                    case ModuleAccess.ReadOnly:
                        uti.Module.ItemButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        uti.Module.ItemButton.Enabled = false;
                        break;
                    case ModuleAccess.Denied:
                        uti.Module.ItemButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        uti.Module.ItemButton.Enabled = false;
                        break;
                    default:
                        break;
                }

                if (uti.Module.LicenseType > typ_licencji)
                {
                    uti.Module.ItemButton.Enabled = false;
                }
            }
        }
    }
}
