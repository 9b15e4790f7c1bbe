/*
 * Collects ConfigurationAttribute entries into groups keyed by MainCategoryLp and hands them out
 * sorted for building a configuration menu.
 */
using Common.Core.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Core.Items
{
    public class ConfigMenuItem
    {
        readonly Dictionary<int, List<SubMenuItem>> items;

        public Dictionary<int, List<SubMenuItem>> Items
        {
            get
            {
                // Returns a fresh dictionary filled in ascending key order: adding keys 2 then 1
                // yields keys 1, 2.
                return this.items.OrderBy(w=>w.Key).ToDictionary(items => items.Key, items => items.Value);
            }
        }

        public Dictionary<string, List<SubMenuItem>> ItemsName
        {
            get
            {
                Dictionary<string, List<SubMenuItem>> values = new Dictionary<string, List<SubMenuItem>>();
                foreach (var item in this.Items)
                {
                    // Each group is non-empty because AddMenuItem creates a list only when it is
                    // about to add to it, so submenu[0] always exists.
                    List<SubMenuItem> submenu = item.Value.OrderBy(q => q.Index).ToList();
                    // When two groups share a main caption, only the one with the lower key is
                    // kept and the others are dropped.
                    if (!values.ContainsKey(submenu[0].MainCaption))
                    {
                        values.Add(submenu[0].MainCaption, submenu);
                    }
                }

                return values;
            }
        }

        public ConfigMenuItem()
        {
            this.items = new Dictionary<int, List<SubMenuItem>>();
        }

        public void AddMenuItem(Common.Core.Attributes.ConfigurationAttribute i, Type t)
        {
            if (!this.items.ContainsKey(i.MainCategoryLp))
            {
                this.items.Add(i.MainCategoryLp, new List<SubMenuItem>());
            }

            this.items[i.MainCategoryLp].Add(new SubMenuItem()
            {
                Caption = i.SubCategory,
                Index = i.SubCategoryLp,
                MainCaption = i.MainCategory,
                ObjectType = t
            });
        }
    }
}
