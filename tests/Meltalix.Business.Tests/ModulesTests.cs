using System.Collections.Generic;
using System.Linq;
using Common.Enums;
using Common.Functions;
using DevExpress.XtraBars;
using Meltalix.Business.Items;
using Meltalix.Business.Logic;
using Meltalix.Business.Modules;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using Xunit;

namespace Meltalix.Business.Tests
{
    [Collection("PostgreSQL")]
    public class ModulesTests
    {
        private readonly DbFixture db;

        public ModulesTests(DbFixture db)
        {
            this.db = db;
        }

        private static Module NewModule(string name, LicenseType license, ProgramView view)
        {
            return new Module(name, new BarButtonItem { Name = "btn" + name }, typeof(object), license, view);
        }

        [Fact]
        public void EditionLicenceAndRightsDecideTheMenu()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Kadry;
            var info = new ModulesInfo();
            info.Add(NewModule("A", LicenseType.Basic, ProgramView.Kadry));
            info.Add(NewModule(ModulesName.KADRY, LicenseType.Basic, ProgramView.All));
            info.Add(NewModule("C", LicenseType.Unlimited, ProgramView.Kadry));
            info.Add(NewModule("D", LicenseType.Basic, ProgramView.FK));
            Assert.Equal(new[] { "A", ModulesName.KADRY, "C" }, ModulesInfo.Modules.Select(m => m.Nazwa));
            Assert.Equal("C", info.GetModule("btnC").Nazwa);
            Assert.Null(info.GetModule("btnD"));

            var rights = new Rules
            {
                Name = "Ksiegowa",
                Authority = new List<UserModuleInfo>
                {
                    new UserModuleInfo { Name = "A", ModuleAccess = ModuleAccess.ReadWrite },
                    new UserModuleInfo { Name = "C", ModuleAccess = ModuleAccess.ReadWrite }
                }.SerializeToString()
            };
            db.Context.LicencjaOnline = new OnlineLicense { KadryAccess = false };
            db.Context.LicencjaOnline.Init();

            var wrapper = new UserWrapper();
            var modules = wrapper.GetUserModules(ModulesInfo.Modules, rights, db.Context);
            Assert.Equal(new[] { ModuleAccess.ReadWrite, ModuleAccess.Denied, ModuleAccess.ReadWrite }, modules.Select(m => m.ModuleAccess).ToArray());

            wrapper.SetModuleAccess(modules, LicenseType.Basic);
            var buttons = modules.Select(m => m.Module.ItemButton).ToList();
            Assert.Equal(new[] { BarItemVisibility.Always, BarItemVisibility.Never, BarItemVisibility.Always }, buttons.Select(b => b.Visibility).ToArray());
            Assert.Equal(new[] { true, false, false }, buttons.Select(b => b.Enabled));
        }
    }
}
