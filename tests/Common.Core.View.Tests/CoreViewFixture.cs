/*
 * xUnit makes one CoreViewFixture for all classes in the CoreView collection. Its constructor
 * prepares the product database, opens a session from the first configured connection, and saves
 * and logs in a user; Dispose closes the database. FillHost is static, and BaseViewsTests and
 * ChangeFirmDialogTests call it from their constructors, so host data is rebuilt for each of their
 * tests. Product rows added with AddKlient stay for the whole collection. LoginOptima and Find are
 * shared helpers for the screens under test.
 */
using ADODB;
using Common.Optima;
using Common.Settings;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The screens run one at a time: WinForms under Mono takes one UI thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Core.View.Tests
{
    /// <summary>
    /// Empties the scratch product database and opens it the way the program does (ContextApp,
    /// InitDbSession) with a logged-in user. FillHost puts a fresh Optima host in place: one operator
    /// and two companies (FIRMA_TEST, FIRMA_DRUGA).
    /// </summary>
    public class CoreViewFixture : IDisposable
    {
        /// <summary>
        /// MELTALIX_COREVIEW_TEST_DB overrides the default connection string, which points at a
        /// database on the local machine.
        /// </summary>
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_COREVIEW_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_coreview_test;Username=meltalix;Password=meltalix";

        public const string Firma = "FIRMA_TEST";
        public const string Firma2 = "FIRMA_DRUGA";
        public const string Operator = "ADMIN";
        public const string Haslo = "tajne";

        public ContextApp Context { get; }

        public CoreViewFixture()
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-coreview-tests-");
            Context = new ContextApp(null);
            // Takes the first connection item from the settings, so at least one must be
            // configured or the indexing throws.
            Context.InitDbSession(ApplicationSettings.GetConnectionItems(Context.Settings.Settings)[0]);

            var user = new Users { Name = "anna", ImieNazwisko = "Anna Nowak", Email = "anna@biuro.test" };
            using (var t = Context.DbSession.BeginTransaction())
            {
                Context.DbSession.Save(user);
                t.Commit();
            }
            Context.InitLoginUser(user);
        }

        public static void FillHost()
        {
            // Drops all host databases first, so every call starts from an empty host.
            Connection.UsunWszystkieBazy();
            var knf = new Connection("CDN_KNF_Konfiguracja");
            knf.Execute($"INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo, Ope_Nieaktywny) VALUES ('{Operator}', '{Haslo}', 0)");
            foreach (var (firma, nazwa) in new[] { (Firma, "Biuro Testowe Sp. z o.o."), (Firma2, "Druga Firma S.A.") })
            {
                // Each company is listed in CDN.Bazy with the database name CDN_ plus its name,
                // e.g. FIRMA_TEST maps to CDN_FIRMA_TEST, which is the name the Connection below
                // opens.
                knf.Execute($"INSERT INTO CDN.Bazy (Baz_Nazwa, Baz_NazwaBazy, Baz_Nieaktywna) VALUES ('{firma}', 'CDN_{firma}', 0)");
                var db = new Connection("CDN_" + firma);
                // F_PieczatkaNazwa_1 carries nazwa, which the company change test reads back as
                // Firma.Nazwa1.
                db.Execute($"INSERT INTO CDN.Konfiguracja (Kfg_Nazwa, Kfg_Wartosc) VALUES ('F_PieczatkaNazwa_1', '{nazwa}')");
                // Both companies also get the same NIP and one row each in CfgGrupy, CfgStawki,
                // FormyPlatnosci and WalNazwy.
                db.Execute("INSERT INTO CDN.Konfiguracja (Kfg_Nazwa, Kfg_Wartosc) VALUES ('FirmaNIP', 'PL 526-000-12-46')");
                db.Execute("INSERT INTO CDN.CfgGrupy (CGr_CGrID, CGr_Nazwa, CGr_Typ, CGr_Flaga) VALUES (1, 'ZAKUP', 1, 0)");
                db.Execute("INSERT INTO CDN.CfgStawki (Kon_KonID, Kon_Symbol, Kon_Stawka, Kon_KodKraju) VALUES (1, '23%', '23.00', 'PL')");
                db.Execute("INSERT INTO CDN.FormyPlatnosci (FPl_FPlId, FPl_Nazwa) VALUES (1, 'przelew')");
                db.Execute("INSERT INTO CDN.WalNazwy (WNa_WNaID, WNa_Symbol, WNa_Nieaktualizowana, WNa_CzySystemowa) VALUES (1, 'PLN', 0, 1)");
            }
        }

        /// <summary>An office client (Kontrahenci row) whose FK company name is optimaLogin.</summary>
        public Kontrahenci AddKlient(string optimaLogin, string nip)
        {
            var k = new Kontrahenci { Nazwa = "Klient " + optimaLogin, NIP = nip, OptimaLogin = optimaLogin, Aktywny = true };
            using (var t = Context.DbSession.BeginTransaction())
            {
                Context.DbSession.Save(k);
                t.Commit();
            }
            return k;
        }

        /// <summary>Optima logged into FIRMA_TEST, its client list read from the product database.</summary>
        public OptimaClass LoginOptima()
        {
            var optima = new OptimaClass();
            optima.Init(Context);
            // A failed login fails the test and shows the error text that Zaloguj returned.
            Assert.True(optima.Zaloguj(string.Empty, Firma, Operator, Haslo, false, null, out string err), err);
            return optima;
        }

        public static Control Find(Control parent, string name)
        {
            // Searches all nested controls; Single throws unless exactly one control has that
            // name.
            return parent.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            Context.CloseDb();
        }
    }

    /// <summary>
    /// Ties the CoreView name to the fixture, so every class marked with that collection shares one
    /// instance.
    /// </summary>
    [CollectionDefinition("CoreView")]
    public class CoreViewCollection : ICollectionFixture<CoreViewFixture>
    {
    }
}
