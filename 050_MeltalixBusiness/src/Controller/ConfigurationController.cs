/*
 * Builds the configuration navigation bar by scanning every type in every assembly loaded in the
 * current app domain for a ConfigurationAttribute. Each attributed type is filtered by test mode,
 * admin rights, server role, module visibility and license type. Types that pass are collected in
 * one ConfigMenuItem, and CreateMenu then turns each of its named groups into an expanded
 * NavBarGroup whose items carry that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Core.Attributes;
using DevExpress.XtraNavBar;
using Common.Core.Items;
using Common.Enums;
using Meltalix.Business.Modules;

namespace Meltalix.Business.Controller
{
    public class ConfigurationController
    {
        public void GetConfigClasses(NavBarControl nav_control, bool is_admin, LicenseType licenseType, bool is_server, bool test)
        {
            ConfigMenuItem item = new ConfigMenuItem();
           
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Any exception in this block, for example from GetTypes on an assembly that
                // cannot load its types, is swallowed, and the rest of that assembly's types are
                // skipped.
                try
                {
                    foreach (var t in a.GetTypes())
                    {
                        var customAttributes = t.GetCustomAttributes(typeof(ConfigurationAttribute), false);

                        if (customAttributes != null && customAttributes.Length != 0)
                        {
                            // Only the first ConfigurationAttribute on a type is used.
                            ConfigurationAttribute ca = customAttributes[0] as ConfigurationAttribute;
                            if (ca.IsTest && !test)
                                continue;
                            // Non-admins see only entries marked NotAdminVisible, while admins see
                            // all of them; server-only entries also need is_server.
                            if (ca.NotAdminVisible || is_admin)
                            {
                                if (is_server || !ca.OnlyOnServerVisible)
                                {
                                    if(Module.CanModuleVisible(ca.ProgramyFk.ToArray()))
                                    {
                                        // An entry whose TypLicencji list is empty never matches,
                                        // so it is never added.
                                        if (ca.TypLicencji.Any(q => q == licenseType))
                                            item.AddMenuItem(ca, t);
                                    }
                                }
                            }
                        }                       
                    }
                }
                catch { }
            }

            CreateMenu(item, nav_control);
        }

        private void CreateMenu(ConfigMenuItem c, NavBarControl nav_control)
        {
            foreach (KeyValuePair<string, List<SubMenuItem>> pair in c.ItemsName)
            {
                var groups = nav_control.Groups;
                // Each key of ItemsName becomes one group, and all groups use image index 0.
                var g = groups.Add(new NavBarGroup(pair.Key) { LargeImageIndex = 0 });

                foreach (SubMenuItem subitem in pair.Value)
                {
                    // Tag keeps the SubMenuItem's ObjectType so whoever handles a clicked item can
                    // get back to the configuration type.
                    g.ItemLinks.Add(new NavBarItem(subitem.Caption) { Tag = subitem.ObjectType, SmallImageIndex = 0 });
                }

                g.Expanded = true;
            }
        }
    }
}
