/*
 * Gives the Optima tests one shared program session and a way to rebuild the host databases. The
 * constructor prepares the program database named by ConnectionString and opens a ContextApp
 * session on its first connection item, and Dispose closes it. FillHost is called by each test
 * class's constructor. It first clears the host through Connection.UsunWszystkieBazy and then
 * fills the configuration database and the company database by SQL, so each test starts from the
 * same rows. OptimaCollection makes xUnit create a single fixture for all classes in the Optima
 * collection and keeps their tests from running in parallel.
 */
using ADODB;
using Common.Settings;
using Meltalix.Business;
using Meltalix.Tests.Shared;
using System;
using Xunit;

namespace Common.Optima.Tests
{
    /// <summary>
    /// Empties the scratch product database and opens it the way the program does (ContextApp,
    /// InitDbSession). FillHost puts a fresh Optima host in place: one operator, one company with
    /// its configuration, registers, rates, categories, currency and one contractor, entered with
    /// the host database's own INSERTs.
    /// </summary>
    public class OptimaFixture : IDisposable
    {
        /// <summary>
        /// The variable name depends on the running test assembly. When that variable is unset, the
        /// ?? falls back to the built-in local connection string.
        /// </summary>
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable(
            // Common.FK.Core.Tests and Common.Scan.View.Tests link this file and run beside these tests: each its own database.
            typeof(OptimaFixture).Assembly.GetName().Name == "Common.FK.Core.Tests" ? "MELTALIX_FKCORE_TEST_DB"
            : typeof(OptimaFixture).Assembly.GetName().Name == "Common.Scan.View.Tests" ? "MELTALIX_SCANVIEW_TEST_DB"
            : typeof(OptimaFixture).Assembly.GetName().Name == "Meltalix.EVA.View.Modules.Tests" ? "MELTALIX_EVA_TEST_DB" : "MELTALIX_OPTIMA_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_optima_test;Username=meltalix;Password=meltalix";

        /// <summary>
        /// The company name, its database name and the operator login that FillHost enters. The
        /// tests log in with these same constants, so their logins match the inserted rows.
        /// </summary>
        public const string Firma = "FIRMA_TEST";
        public const string Baza = "CDN_FIRMA_TEST";
        public const string Operator = "ADMIN";
        public const string Haslo = "tajne";

        public ContextApp Context { get; }

        public OptimaFixture()
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-optima-tests-");
            Context = new ContextApp(null);
            // Only the first connection item of the loaded settings is used.
            Context.InitDbSession(ApplicationSettings.GetConnectionItems(Context.Settings.Settings)[0]);
        }

        public static void FillHost()
        {
            Connection.UsunWszystkieBazy();
            var knf = new Connection("CDN_KNF_Konfiguracja");
            // Registers the company name under the Baza database name and adds the operator whose
            // password the login tests check.
            knf.Execute($"INSERT INTO CDN.Bazy (Baz_Nazwa, Baz_NazwaBazy, Baz_Nieaktywna) VALUES ('{Firma}', '{Baza}', 0)");
            knf.Execute($"INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo, Ope_Nieaktywny) VALUES ('{Operator}', '{Haslo}', 0)");
            var db = new Connection(Baza);
            db.Execute("INSERT INTO CDN.Konfiguracja (Kfg_Nazwa, Kfg_Wartosc) VALUES ('F_PieczatkaNazwa_1', 'Biuro Testowe Sp. z o.o.')");
            db.Execute("INSERT INTO CDN.Konfiguracja (Kfg_Nazwa, Kfg_Wartosc) VALUES ('FirmaNIP', 'PL 526-000-12-46')");
            db.Execute("INSERT INTO CDN.Konfiguracja (Kfg_Nazwa, Kfg_Wartosc) VALUES ('F_PieczatkaMiejscowosc', 'Warszawa')");
            db.Execute("INSERT INTO CDN.CfgGrupy (CGr_CGrID, CGr_Nazwa, CGr_Typ, CGr_Flaga) VALUES (1, 'ZAKUP', 1, 0)");
            db.Execute("INSERT INTO CDN.CfgGrupy (CGr_CGrID, CGr_Nazwa, CGr_Typ, CGr_Flaga) VALUES (2, 'SPRZEDAŻ', 2, 0)");
            db.Execute("INSERT INTO CDN.CfgStawki (Kon_KonID, Kon_Symbol, Kon_Stawka, Kon_KodKraju) VALUES (1, '23%', '23.00', 'PL')");
            db.Execute("INSERT INTO CDN.CfgStawki (Kon_KonID, Kon_Symbol, Kon_Stawka, Kon_KodKraju) VALUES (2, '8%', '8.00', 'PL')");
            db.Execute("INSERT INTO CDN.FormyPlatnosci (FPl_FPlId, FPl_Nazwa) VALUES (1, 'przelew')");
            db.Execute("INSERT INTO CDN.WalNazwy (WNa_WNaID, WNa_Symbol, WNa_Nieaktualizowana, WNa_CzySystemowa) VALUES (1, 'PLN', 0, 1)");
            db.Execute("INSERT INTO CDN.Kategorie (Kat_KatID, Kat_KodSzczegol, Kat_Opis, Kat_Typ, Kat_Nieaktywna) VALUES (1, 'TOWARY', 'Zakup towarów', 1, 0)");
            db.Execute("INSERT INTO CDN.Kategorie (Kat_KatID, Kat_KodSzczegol, Kat_Opis, Kat_Typ, Kat_Nieaktywna) VALUES (2, 'USŁUGI', 'Sprzedaż usług', 2, 0)");
            // The single contractor ALFA carries sales category 2 and purchase category 1, the ids
            // of the USŁUGI and TOWARY rows above. Tests find it by its NIP and expect its
            // purchase category code to be TOWARY.
            db.Execute("INSERT INTO CDN.Kontrahenci (Knt_KntId, Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Pesel, Knt_Email, Knt_TelefonSms, Knt_KatID, Knt_KatZakID, Knt_Nieaktywny) VALUES (1, 'ALFA', 'Alfa S.A.', '7010002137', '', 'biuro@alfa.pl', '', 2, 1, 0)");
        }

        public void Dispose()
        {
            Context.CloseDb();
        }
    }

    [CollectionDefinition("Optima")]
    public class OptimaCollection : ICollectionFixture<OptimaFixture>
    {
    }
}
