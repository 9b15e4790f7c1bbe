/*
 * Builds a company database with three operators and licence metadata, and a launcher database
 * that lists two products, then checks what InsertNexoClass reads from the server: the company
 * list, a company's product types and its users. SqlServerStandIn is created over the per-test
 * SFERA_DATA_DIR, and the adapter's private sqlConnectionVars is filled with its server and
 * credentials by reflection instead of through Init. The test calls UruchomSfere before
 * PobierzUzytkownikow, so the user list comes from the started company. Dispose releases the
 * server object before deleting its directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.Enums;
using Common.InsertNexo;
using InsERT.Moria.Sfera;
using Meltalix.Business.Tests;
using Meltalix.Data.Items;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Common.InsertNexo.Tests
{
    /// <summary>
    /// What the login dialog asks nexo's SQL Server (the SQL Server stand-in, whose databases are the
    /// Sfera stores under SFERA_DATA_DIR): the companies the launcher knows, the licensed products of a
    /// company and its users. The adapter holds the server settings Init reads from NEXO_Bazy.
    /// </summary>
    [Collection("SFERA_DATA_DIR")]
    public class NexoSqlTests : IDisposable
    {
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "sfera-sql-" + Guid.NewGuid().ToString("N"));
        private readonly SqlServerStandIn sql;

        public NexoSqlTests()
        {
            Environment.SetEnvironmentVariable("SFERA_DATA_DIR", katalog);
            sql = new SqlServerStandIn(katalog, katalog);
            // The database "Nexo_Demo" is reached below by the company name "Demo".
            BazaSfery b = BazaSfery.Utworz(sql.Server, "Nexo_Demo");
            b.Operatorzy.Add(new OperatorSfery { Nazwa = "Szef", Login = "szef", Haslo = "tajne" });
            b.Operatorzy.Add(new OperatorSfery { Nazwa = "Asystent", Login = "asystent", Haslo = "a" });
            // Ukryty marks this operator hidden; the expected user list leaves it out.
            b.Operatorzy.Add(new OperatorSfery { Nazwa = "Serwis", Login = "serwis", Haslo = "s", Ukryty = true });
            // the installation's licence data of the company (metadata changed after the database was made)
            var zmiana = DateTime.Now.AddMinutes(1);
            // Rows that belong to the company database itself; with Rachmistrz active and Rewizor
            // not, GetProductTypes is expected to return one type, with Id 1.
            b.InneTabele["InsLauncher.ProductMetadata"] = JArray.FromObject(new[]
            {
                new { ProductId = "Nexo_Demo", Key = "RachmistrzLicence", Value = "aktywny", Modified = zmiana },
                new { ProductId = "Nexo_Demo", Key = "RachmistrzProductLevel", Value = "PRO", Modified = zmiana },
                new { ProductId = "Nexo_Demo", Key = "RewizorLicence", Value = "nieaktywny", Modified = zmiana }
            });
            b.Zapisz();
            // The launcher knows two products, but only Nexo_Demo has a database here, and the
            // expected company list holds only "Demo".
            BazaSfery launcher = BazaSfery.Utworz(sql.Server, "InsERT_Launcher");
            launcher.InneTabele["InsLauncher.ProductMetadata"] = JArray.FromObject(new[]
            {
                new { ProductId = "Nexo_Demo", Key = "Version", Value = "45.0", Modified = zmiana },
                new { ProductId = "Nexo_Usunieta", Key = "Version", Value = "44.0", Modified = zmiana }
            });
            launcher.Zapisz();
        }

        public void Dispose()
        {
            // The server object is disposed first, before the directory it was given is deleted.
            sql.Dispose();
            Environment.SetEnvironmentVariable("SFERA_DATA_DIR", null);
            if (Directory.Exists(katalog))
                Directory.Delete(katalog, true);
        }

        [Fact]
        public void CompaniesProductsAndUsersComeFromNexoServer()
        {
            InsertNexoClass nexo = new InsertNexoClass();
            var vars = new SqlConnectionVars(Common.Enums.DbType.SqlServer) { Server = sql.Server, User = SqlServerStandIn.User, Password = SqlServerStandIn.Password, WinAuth = false };
            // This fills the field Init would otherwise read from the settings.
            typeof(InsertNexoClass).GetField("sqlConnectionVars", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(nexo, vars);

            // GetFirmyAll is not public, so it is invoked by reflection and its result cast to
            // List<string>; the "Nexo_" prefix is expected to be gone from the names.
            var firmy = (System.Collections.Generic.List<string>)typeof(InsertNexoClass).GetMethod("GetFirmyAll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nexo, null);
            Assert.Equal(new[] { "Demo" }, firmy.ToArray());
            Assert.Equal(new[] { 1 }, nexo.GetProductTypes("Demo").Select(p => p.Id).ToArray());
            // The users are read from the company started here; "Asystent" comes before "Szef"
            // though added after it, so the list is expected sorted by name.
            nexo.UruchomSfere("Demo", NexoProducts.Rachmistrz);
            Assert.Equal(new[] { "Asystent", "Szef" }, nexo.PobierzUzytkownikow().Select(u => u.Nazwa).ToArray());
        }
    }
}
