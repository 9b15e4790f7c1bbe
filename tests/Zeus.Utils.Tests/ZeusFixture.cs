/*
 * Sets up shared state for the "Zeus" and "ZeusJob" collections, which get one instance each and,
 * with test parallelization off for the assembly, run one after the other. The constructor empties
 * both PostgreSQL databases and builds a new temp folder tree. It copies the test binaries into a
 * Płatnik folder and registers that folder under the Uninstall key. It then saves application
 * settings, opens the program's database session, saves and logs in a user, and stores the Płatnik
 * settings for that user and for the program. The order is required: settings are saved under
 * PROGRAM_DATA_DIR before the ContextApp is built, and the user is saved before config values are
 * keyed to it. Dispose kills any Płatnik process still running and closes the database.
 */
using Common.Enums;
using Common.Functions;
using Common.Settings;
using Meltalix.Business;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.DB.Model;
using Microsoft.Win32;
using Npgsql;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Zeus.Utils.Tests
{
    /// <summary>
    /// Empties both databases, installs the Płatnik stand-in into a fresh folder (registered as the
    /// installed "Płatnik 10.02.002"), points the program's Płatnik settings at its database file,
    /// opens the program database as the program does and logs a user in.
    /// </summary>
    public class ZeusFixture : IDisposable
    {
        /// <summary>
        /// An environment variable of this name replaces the default, so the program database can
        /// be moved without editing code; the constructor splits it into the settings' server,
        /// database, user and password.
        /// </summary>
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_ZEUS_TEST_DB")
            ?? "Host=127.0.0.1;Port=54391;Database=zeus_test;Username=meltalix;Password=meltalix";

        /// <summary>
        /// This string is not opened by the fixture beyond the drop below; it becomes the text
        /// content of Platnik.mdb.
        /// </summary>
        public static readonly string PlatnikConnectionString = Environment.GetEnvironmentVariable("MELTALIX_PLATNIK_TEST_DB")
            ?? "Host=127.0.0.1;Port=54391;Database=zeus_platnik_test;Username=meltalix;Password=meltalix";

        public ContextApp Context { get; }

        public string Root { get; }

        public string PlatnikDir { get; }

        public string KeduDir { get; }

        public string MdbFile { get; }

        public ZeusFixture()
        {
            foreach (var cs in new[] { ConnectionString, PlatnikConnectionString })
            {
                using (var conn = new NpgsqlConnection(cs))
                {
                    conn.Open();
                    // DROP OWNED BY CURRENT_USER CASCADE removes every object the connecting role
                    // owns, so each fixture starts from empty schemas; it runs once per fixture,
                    // not once per test, so tests in one collection see each other's rows.
                    new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", conn).ExecuteNonQuery();
                }
            }

            // A fresh GUID folder per fixture keeps KEDU files and Płatnik copies from earlier
            // runs out of this one.
            Root = Path.Combine(Path.GetTempPath(), "zeus-tests-" + Guid.NewGuid().ToString("N"));
            PlatnikDir = Path.Combine(Root, "Platnik");
            KeduDir = Path.Combine(Root, "kedu");
            Directory.CreateDirectory(PlatnikDir);
            Directory.CreateDirectory(KeduDir);
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            // Copies every DLL in the test output plus Platnik.exe and P2Start.exe; File.Copy does
            // not overwrite, which is fine only because the folder was just created.
            foreach (var f in Directory.GetFiles(bin, "*.dll").Concat(new[] { Path.Combine(bin, "Platnik.exe"), Path.Combine(bin, "P2Start.exe") }))
                File.Copy(f, Path.Combine(PlatnikDir, Path.GetFileName(f)));
            // The test assembly's config is copied under the name Platnik.exe.config, so the
            // copied Platnik.exe runs with this test assembly's configuration; when no config
            // exists the copy is skipped.
            var config = Path.Combine(bin, "Zeus.Utils.Tests.dll.config");
            if (File.Exists(config))
                File.Copy(config, Path.Combine(PlatnikDir, "Platnik.exe.config"));
            MdbFile = Path.Combine(PlatnikDir, "Platnik.mdb");
            // The file's content is the Płatnik connection string text; its path is what the
            // SqlConnectionVars below and the Jet connection strings in the tests point at.
            File.WriteAllText(MdbFile, PlatnikConnectionString);
            // CreateSubKey opens the key when it already exists, so values from an earlier run are
            // overwritten with this fixture's folder; writing under LocalMachine needs rights to
            // that hive.
            using (var k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Platnik"))
            {
                k.SetValue("DisplayName", "Płatnik 10.02.002");
                k.SetValue("InstallLocation", PlatnikDir);
            }

            var csb = new NpgsqlConnectionStringBuilder(ConnectionString);
            // Both data folders are set before ApplicationSettings is built, so the settings file
            // goes into this fixture's temp tree.
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(Root, "data");
            ContextApp.PROGRAM_DATA_USER_DIR = Path.Combine(Root, "user");
            var settings = new ApplicationSettings(ContextApp.PROGRAM_DATA_DIR);
            settings.Settings.Server = csb.Host + ":" + csb.Port;
            settings.Settings.Database = csb.Database;
            settings.Settings.UserID = csb.Username;
            settings.Settings.Password = csb.Password.Encrypt();
            settings.Settings.ZeusEnable = true;
            settings.Save();

            Context = new ContextApp(null);
            // Uses the first connection item built from the settings just saved, so the session
            // opens the database named by ConnectionString.
            Context.InitDbSession(ApplicationSettings.GetConnectionItems(Context.Settings.Settings)[0]);
            var s = Context.DbSession;
            // The user is saved in its own committed transaction before InitLoginUser, so it has
            // an ID when the user config rows below refer to it.
            var user = new Users { Name = "kadry", ImieNazwisko = "Anna Kadrowa", Email = "kadry@biuro.test" };
            using (var t = s.BeginTransaction())
            {
                s.Save(user);
                t.Commit();
            }

            Context.InitLoginUser(user);
            // Płatnik login, password and signing PIN are keyed to this user; the password and PIN
            // go through Encrypt, the login and office database name are stored as plain text.
            s.SaveUserConfigValue(UserConfigKey.ZeusLoginPlatnik, user, "ADMINISTRATOR");
            s.SaveUserConfigValue(UserConfigKey.ZeusHasloPlatnik, user, "haslo".Encrypt());
            s.SaveUserConfigValue(UserConfigKey.PodpisPlatnikKod, user, "1234".Encrypt());
            s.SaveUserConfigValue(UserConfigKey.ZeusBazaBiura, user, "BIURO");
            // The Płatnik database type is MsAccess and its SQL config JSON has Server set to the
            // MdbFile path.
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.PlatnikDbType, (int)DbType.MsAccess, s);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.PlatnikSqlConfig, new SqlConnectionVars(DbType.MsAccess) { Server = MdbFile }.GetConnJson(), s);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.KeduFolder, KeduDir, s);
        }

        public void Dispose()
        {
            // A Płatnik process can outlive the tests when one fails before the worker closes it;
            // killing it lets the next run start Płatnik again.
            var p = Zeus.Logic.PlatnikFunctions.GetPlatnikProcessThread();
            if (p != null)
                p.Kill();
            Context.CloseDb();
        }
    }

    /// <summary>
    /// Uses the same fixture class as "ZeusJob", but xUnit builds a separate instance per
    /// collection, so the two collections get separate temp folders.
    /// </summary>
    [CollectionDefinition("Zeus")]
    public class ZeusCollection : ICollectionFixture<ZeusFixture>
    {
    }
}
