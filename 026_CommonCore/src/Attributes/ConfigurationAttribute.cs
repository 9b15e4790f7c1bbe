/*
 * Describes a configuration screen as attribute data: a caption path, admin and server visibility
 * flags, ordering numbers for the main and sub category, and the program views and licence types
 * it applies to. ConfigMenuItem.AddMenuItem reads MainCategoryLp, SubCategoryLp, MainCategory and
 * SubCategory to group and order the menu entries.
 */
using Common.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Core.Attributes
{
    public partial class ConfigurationAttribute:System.Attribute
    {
        /// <summary>
        /// Runs the five-argument constructor first and then replaces its default view list with
        /// the given views, so calling it with no views leaves an empty list rather than
        /// ProgramView.All.
        /// </summary>
        public ConfigurationAttribute(string path, bool not_admin_visible, int main_category_lp, int sub_category_lp, bool only_on_server_visible, params ProgramView[] programy_typ):this(path, not_admin_visible, main_category_lp, sub_category_lp, only_on_server_visible)
        {
            this.ProgramyFk = programy_typ.ToList();
        }

        /// <summary>
        /// Sets the remaining properties; the entry goes under the "Konfiguracja" caption with the
        /// path as its own caption. Without program views it shows in every program; without licence
        /// types for every licence tier (Light, Standard, Full).
        /// </summary>
        public ConfigurationAttribute(string path, bool not_admin_visible, int main_category_lp, int sub_category_lp, bool only_on_server_visible)
        {
            this.Path = path;
            this.NotAdminVisible = not_admin_visible;
            this.MainCategoryLp = main_category_lp;
            this.SubCategoryLp = sub_category_lp;
            this.OnlyOnServerVisible = only_on_server_visible;
            // The caption is read from the localized resource when the attribute is instantiated,
            // so it follows the culture in effect at that moment.
            this.MainCategory = Langs.Core.Konfiguracja;
            this.SubCategory = path;
            this.ProgramyFk = new List<ProgramView> { ProgramView.All };
            this.TypLicencji = new[] { LicenseType.Basic, LicenseType.Normal50, LicenseType.Unlimited };
        }

        public string Path { get; private set; }

        public string MainCategory { get; private set; }
        
        public string SubCategory { get; private set; }
        
        public bool NotAdminVisible { get; private set; }

        public List<ProgramView> ProgramyFk { get; set; }

        public int MainCategoryLp { get; private set; }


        public int SubCategoryLp { get; private set; }


        public bool OnlyOnServerVisible { get; private set; }

        public bool IsTest { get; set; }

        /// <summary>
        /// An enum array is a valid attribute argument type, unlike List&lt;ProgramView&gt;, so
        /// this can be set by a named argument where the attribute is applied.
        /// </summary>
        public LicenseType[] TypLicencji { get; set; }
    }
}
