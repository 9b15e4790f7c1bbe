/*
 * Shows a configuration window. ConfigurationController fills the left NavBar with the pages
 * allowed for the user's admin flag and license type. It adds a second set for LicenseType.Zeus
 * when the online license grants ZeusAccess. Clicking a link creates the page from the Type in its
 * Tag, initializes it with the context, loads its data and then replaces the page shown on the
 * right.
 */
using System;
using System.Windows.Forms;
using Common.Enums;
using Common.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Meltalix.Business;
using Meltalix.Business.Controller;
using Meltalix.Business.Interfaces;

namespace Meltalix
{
    /// <summary>
    /// Okno konfiguracji: menu stron z ConfigurationController (typy oznaczone [Configuration] dla
    /// uprawnień użytkownika i licencji; strony ZEUS przy dostępie do ZEUS z licencji online),
    /// a obok wybrana strona (IConfigView: Init z kontekstem, LoadData); zapisuje ją jej przycisk.
    /// </summary>
    public class KonfiguracjaForm : XtraForm
    {
        private readonly ContextApp context;
        private readonly NavBarControl menuNavBar;
        private readonly PanelControl stronaPanel;

        public KonfiguracjaForm(ContextApp context)
        {
            this.context = context;

            menuNavBar = new NavBarControl { Name = "menuNavBar", Dock = DockStyle.Left, Width = 220 };
            menuNavBar.LinkClicked += MenuNavBar_LinkClicked;
            stronaPanel = new PanelControl { Name = "stronaPanel", Dock = DockStyle.Fill };

            Controls.Add(stronaPanel);
            // The Fill panel is added before the left-docked bar, so the bar docks first and the
            // panel takes the remaining space.
            Controls.Add(menuNavBar);
            Name = "KonfiguracjaForm";
            Text = "Konfiguracja";
            Size = new System.Drawing.Size(860, 560);
            StartPosition = FormStartPosition.CenterParent;

            ConfigurationController controller = new ConfigurationController();
            controller.GetConfigClasses(menuNavBar, context.IsAdmin, context.Licencja.TypLicencji, ContextApp.IsServerVersion, false);
            if (context.LicencjaOnline.ZeusAccess)
            {
                controller.GetConfigClasses(menuNavBar, context.IsAdmin, LicenseType.Zeus, ContextApp.IsServerVersion, false);
            }
        }

        private void MenuNavBar_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                // The Tag must be a Type with a parameterless constructor, and that type must be a
                // Control implementing IConfigView. Otherwise creation or a cast throws and is
                // logged.
                Control strona = (Control)Activator.CreateInstance((Type)e.Link.Item.Tag);
                IConfigView view = (IConfigView)strona;
                view.Init(context);
                view.LoadData();

                // The old page is disposed only after the new one has initialized and loaded, so a
                // failing page leaves the previous one shown. Disposing removes it from the panel.
                if (stronaPanel.Controls.Count > 0)
                {
                    stronaPanel.Controls[0].Dispose();
                }
                strona.Dock = DockStyle.Fill;
                stronaPanel.Controls.Add(strona);
            }
            catch (Exception ex)
            {
                // The error is logged under the link's caption and then shown to the user.
                context.AddLogEx(e.Link.Item.Text, ex);
                CommonDialogs.MessageBoxError(ex);
            }
        }
    }
}
