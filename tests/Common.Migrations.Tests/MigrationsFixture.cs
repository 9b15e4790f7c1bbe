/*
 * Resets the product database and opens a ContextApp on it, shared by every class in the
 * Migrations collection. FillHost rebuilds the host's configuration and company rows with fixed
 * IDs. Zalogowany logs into that company through the shared context, so FillHost must run first.
 * The context is closed once when the collection ends.
 */
using ADODB;
using Common.Optima;
using Common.Settings;
using Meltalix.Business;
using Meltalix.Tests.Shared;
using System;
using Xunit;

namespace Common.Migrations.Tests
{
    /// <summary>
    /// Empties the scratch product database and opens it the way the program does (ContextApp,
    /// InitDbSession). FillHost puts a fresh Optima host in place (operator, company, registers,
    /// VAT rates named as Optima lists them, payment methods, JPK_V7 codes, currency), entered with the host
    /// database's own INSERTs; Zalogowany logs into it.
    /// </summary>
    public class MigrationsFixture : IDisposable
    {
        /// <summary>
        /// The environment variable wins over the default, and both the variable name and the
        /// default database depend on the assembly this file is compiled into.
        /// </summary>
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable(
            // Common.Migrations.View.Tests links this file and runs beside these tests: its own database.
            typeof(MigrationsFixture).Assembly.GetName().Name == "Common.Migrations.View.Tests" ? "MELTALIX_MIGRATIONSVIEW_TEST_DB" : "MELTALIX_MIGRATIONS_TEST_DB")
            ?? (typeof(MigrationsFixture).Assembly.GetName().Name == "Common.Migrations.View.Tests"
                ? "Host=127.0.0.1;Port=5432;Database=meltalix_migrationsview_test;Username=meltalix;Password=meltalix"
                : "Host=127.0.0.1;Port=5432;Database=meltalix_migrations_test;Username=meltalix;Password=meltalix");

        /// <summary>
        /// Firma is the company name in CDN.Bazy and Baza the database it maps to; Operator and
        /// Haslo are the login inserted into CDN.Operatorzy.
        /// </summary>
        public const string Firma = "FIRMA_MIGRACJE";
        public const string Baza = "CDN_FIRMA_MIGRACJE";
        public const string Operator = "ADMIN";
        public const string Haslo = "tajne";

        public ContextApp Context { get; }

        public MigrationsFixture()
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-migrations-tests-");
            Context = new ContextApp(null);
            Context.InitDbSession(ApplicationSettings.GetConnectionItems(Context.Settings.Settings)[0]);
        }

        public static void FillHost()
        {
            Connection.UsunWszystkieBazy();
            var knf = new Connection("CDN_KNF_Konfiguracja");
            knf.Execute($"INSERT INTO CDN.Bazy (Baz_Nazwa, Baz_NazwaBazy, Baz_Nieaktywna) VALUES ('{Firma}', '{Baza}', 0)");
            knf.Execute($"INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo, Ope_Nieaktywny) VALUES ('{Operator}', '{Haslo}', 0)");
            var db = new Connection(Baza);
            // The company NIP is also the client NIP in the web panel test and the seller NIP in
            // the JPK_FA file.
            db.Execute("INSERT INTO CDN.Konfiguracja (Kfg_Nazwa, Kfg_Wartosc) VALUES ('FirmaNIP', '5260001246')");
            db.Execute("INSERT INTO CDN.CfgGrupy (CGr_CGrID, CGr_Nazwa, CGr_Typ, CGr_Flaga) VALUES (1, 'ZAKUP', 1, 0)");
            db.Execute("INSERT INTO CDN.CfgGrupy (CGr_CGrID, CGr_Nazwa, CGr_Typ, CGr_Flaga) VALUES (2, 'SPRZEDAŻ', 2, 0)");
            // Rate IDs 11 to 14, which the converter tests expect for 23, 8, 5 and 0; the exempt
            // rate 15 is added only by the tests that need it.
            db.Execute("INSERT INTO CDN.CfgStawki (Kon_KonID, Kon_Symbol, Kon_Stawka, Kon_KodKraju) VALUES (11, '23.00 %', '23.00', 'PL')");
            db.Execute("INSERT INTO CDN.CfgStawki (Kon_KonID, Kon_Symbol, Kon_Stawka, Kon_KodKraju) VALUES (12, '8.00 %', '8.00', 'PL')");
            db.Execute("INSERT INTO CDN.CfgStawki (Kon_KonID, Kon_Symbol, Kon_Stawka, Kon_KodKraju) VALUES (13, '5.00 %', '5.00', 'PL')");
            db.Execute("INSERT INTO CDN.CfgStawki (Kon_KonID, Kon_Symbol, Kon_Stawka, Kon_KodKraju) VALUES (14, '0.00 %', '0.00', 'PL')");
            // Payment method IDs 1 and 2 are the values tests read back from VaN_FPlID.
            db.Execute("INSERT INTO CDN.FormyPlatnosci (FPl_FPlId, FPl_Nazwa) VALUES (1, 'przelew')");
            db.Execute("INSERT INTO CDN.FormyPlatnosci (FPl_FPlId, FPl_Nazwa) VALUES (2, 'gotówka')");
            db.Execute("INSERT INTO CDN.KodyJPKV7 (KV7_KV7ID, KV7_Kod, KV7_Opis, KV7_Rodzaj, KV7_Typ, KV7_ZjeID) VALUES (21, 'MPP', 'Mechanizm podzielonej płatności', 2, 0, 0)");
            db.Execute("INSERT INTO CDN.KodyJPKV7 (KV7_KV7ID, KV7_Kod, KV7_Opis, KV7_Rodzaj, KV7_Typ, KV7_ZjeID) VALUES (22, 'GTU_01', 'Napoje alkoholowe', 1, 1, 0)");
            db.Execute("INSERT INTO CDN.WalNazwy (WNa_WNaID, WNa_Symbol, WNa_Nieaktualizowana, WNa_CzySystemowa) VALUES (1, 'PLN', 0, 1)");
        }

        public OptimaClass Zalogowany()
        {
            var optima = new OptimaClass();
            optima.Init(Context);
            // The assertion message joins the session's Error with err, so a failed login shows
            // its cause.
            Assert.True(optima.Zaloguj(string.Empty, Firma, Operator, Haslo, false, null, out string err), optima.Error?.ToString() + err);
            return optima;
        }

        public void Dispose()
        {
            Context.CloseDb();
        }
    }

    /// <summary>
    /// Binds the "Migrations" name to this fixture; xUnit creates one instance for all classes in
    /// the collection and runs them one after another, as the shared host requires.
    /// </summary>
    [CollectionDefinition("Migrations")]
    public class MigrationsCollection : ICollectionFixture<MigrationsFixture>
    {
    }
}
