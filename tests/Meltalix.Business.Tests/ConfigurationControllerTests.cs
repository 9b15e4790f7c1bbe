/*
 * Two attribute-marked types give ConfigurationController something to find. With the flags passed
 * here, the menu it builds holds the first type and not the second; the two attributes differ in
 * their second and fourth arguments.
 */
using System.Linq;
using System.Windows.Forms;
using Common.Core.Attributes;
using Common.Enums;
using DevExpress.XtraNavBar;
using Meltalix.Business.Controller;
using Xunit;

namespace Meltalix.Business.Tests
{
    [Configuration("TestConfigView", true, 0, 1, false, ProgramView.All, TypLicencji = new[] { LicenseType.Unlimited })]
    public class TestConfigView
    {
    }

    [Configuration("TestAdminConfigView", false, 0, 2, false, ProgramView.All, TypLicencji = new[] { LicenseType.Unlimited })]
    public class TestAdminConfigView
    {
    }

    public class ConfigurationControllerTests
    {
        [Fact]
        public void MenuHoldsTheConfigurationTypesTheUserMaySee()
        {
            var nav = new NavBarControl();
            new ConfigurationController().GetConfigClasses(nav, false, LicenseType.Unlimited, false, false);

            // Each menu node carries its configuration type in Tag.
            var items = nav.Groups.SelectMany(g => g.Nodes.Cast<TreeNode>()).ToList();
            Assert.Contains(items, n => (System.Type)n.Tag == typeof(TestConfigView));
            Assert.DoesNotContain(items, n => (System.Type)n.Tag == typeof(TestAdminConfigView));
        }
    }
}
