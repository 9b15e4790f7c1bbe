/*
 * Describes one application module: its name, optional display name, the bar button tied to it,
 * the type to instantiate, the program views it belongs to and the licence tier it needs.
 * CanModuleVisible uses the global ContextApp.PROGRAM_TYP to decide whether a set of views belongs
 * in the running program. ModulesInfo uses that check to filter modules, and UserWrapper reads
 * LicenseType and ItemButton to set each button's state.
 */
using Common.Enums;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.Business.Modules
{
    public class Module
    {
        public string Nazwa { get; set; } = string.Empty;
        private string displayName = string.Empty;
        /// <summary>
        /// Falls back to Nazwa while displayName is null or empty, so assigning "" restores the
        /// fallback.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (!string.IsNullOrEmpty(displayName))
                    return displayName;
                else
                    return Nazwa;
            }

            set
            {
                displayName = value;
            }
        }
        public string ControlName { get; set; } = string.Empty;
        public Type InstancjaModulu { get; set; }
        public List<ProgramView> ProgramViews { get; private set; }
        public LicenseType LicenseType { get; private set; }
        public BarButtonItem ItemButton { get; }
        public bool IsMerge { get; set; } = false;
        public List<object> Parameters { get; set; }

        /// <summary>
        /// The params views are copied into a new list, and ItemButton is get-only, so the button
        /// given here cannot be swapped later. Parameters starts as an empty list. With no views
        /// passed, CanModuleVisible would return false for this module.
        /// </summary>
        public Module(string nazwa, BarButtonItem item_button, Type instancja, LicenseType license_type, params ProgramView[] program_views)
        {
            Nazwa = nazwa;
            ProgramViews = program_views.ToList();
            LicenseType = license_type;
            ItemButton = item_button;
            InstancjaModulu = instancja;

            Parameters = new List<object>();
        }

        /// <summary>
        /// Definicja wyświetlania w programie. Zadane widoki, w których moduł się wyświetli.
        /// </summary>
        public static bool CanModuleVisible(params ProgramView[] view_fk)
        {
            // ProgramView.All matches every program type. Otherwise the views must include the one
            // paired with PROGRAM_TYP. For example, with Handlowo the views (Magazyn, Handlowo)
            // give true and (Magazyn) alone gives false.
            if (view_fk.Count(q => q == ProgramView.All) > 0)
            {
                return true;
            }

            switch (ContextApp.PROGRAM_TYP)
            {
                case ProgramFKTyp.Magazyn:
                    return view_fk.Count(q => q == ProgramView.Magazyn) > 0;
                case ProgramFKTyp.HandlowoMagazyn:
                    return view_fk.Count(q => q == ProgramView.HandlowoMagazyn) > 0;
                case ProgramFKTyp.FK_CRM:
                    return view_fk.Count(q => q == ProgramView.FK_CRM) > 0;
                case ProgramFKTyp.Handlowo:
                    return view_fk.Count(q => q == ProgramView.Handlowo) > 0;
                case ProgramFKTyp.OCR:
                    return view_fk.Count(q => q == ProgramView.OCR) > 0;
                // CRM and FK both accept only ProgramView.FK.
                case ProgramFKTyp.CRM:
                case ProgramFKTyp.FK:
                    return view_fk.Count(q => q == ProgramView.FK) > 0;
                case ProgramFKTyp.Kadry:
                    return view_fk.Count(q => q == ProgramView.Kadry) > 0;
                case ProgramFKTyp.Admin:
                    return view_fk.Count(q => q == ProgramView.Admin) > 0;
                // Program types not listed give false unless the views include All, which returned
                // earlier.
                default:
                    return false;
            }
        }

        public override string ToString()
        {
            // A null Nazwa yields an empty string.
            return Nazwa?.ToString() ?? "";
        }
    }
}
