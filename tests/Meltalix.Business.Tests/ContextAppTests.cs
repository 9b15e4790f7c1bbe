/*
 * Checks ContextApp against the shared PostgreSQL fixture: its settings name the test database,
 * its session is open, and logging in a user loads that user's cost and rights.
 */
using System;
using Common.Settings;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Meltalix.Business.Tests
{
    /// <summary>
    /// All tests in the PostgreSQL collection share one DbFixture, and the assembly attribute above
    /// turns off parallel runs because they use one database.
    /// </summary>
    [Collection("PostgreSQL")]
    public class ContextAppTests
    {
        private readonly DbFixture db;

        public ContextAppTests(DbFixture db)
        {
            this.db = db;
        }

        [Fact]
        public void SettingsOpenTheDatabaseAndLoginUserGetsCostAndRights()
        {
            var ctx = db.Context;
            Assert.Equal(new Npgsql.NpgsqlConnectionStringBuilder(DbFixture.ConnectionString).Database, ctx.Settings.Settings.Database);
            Assert.True(ctx.Settings.Settings.ZeusEnable);
            Assert.True(ctx.DbSession.IsOpen);

            var rule = new Rules { Name = "Administrator" };
            var user = new Users { Name = "jan", Rules = rule };
            var pay = new WynagrodzeniePrac { User = user, DataOd = new DateTime(2024, 1, 1), Kwota = 7200m };
            using (var tr = ctx.DbSession.BeginTransaction())
            {
                ctx.DbSession.Save(rule);
                ctx.DbSession.Save(user);
                ctx.DbSession.Save(pay);
                tr.Commit();
            }
            // Saving an administrator does not change the context until that user logs in.
            Assert.False(ctx.IsAdmin);

            // Clearing the session makes Get reload the user from the database instead of
            // returning the cached object.
            ctx.DbSession.Clear();
            ctx.InitLoginUser(ctx.DbSession.Get<Users>(user.ID));

            Assert.Equal("jan", ctx.LoginUser.Name);
            // The pay of 7200 on the user's WynagrodzeniePrac record yields a cost of 2 per
            // second.
            Assert.Equal(2m, ctx.Vars.KosztPracowniczySek);
            // The admin rights follow from the rule named Administrator.
            Assert.True(ctx.IsAdmin);
        }
    }
}
