/*
 * Test fixture that picks a PostgreSQL connection string for the running test assembly, seeds the
 * host databases through Connection objects, and adds sales VAT documents on demand. FillHost must
 * run before DodajFakture, because it first removes every host database and then returns the
 * company connection that the documents are written into. PrepareDatabase and QueryScalar both go
 * through ProgramDatabase with the same ConnectionString. A test can therefore reset the product
 * database, drive the screen, and then read back what the program stored.
 */
using ADODB;
using Meltalix.Tests.Shared;
using System;

namespace Common.Repository.Tests
{
    /// <summary>
    /// Empties the scratch product database and writes the program's settings into a fresh
    /// program-data folder; fills a fresh Optima host (operator, company, rates, one contractor)
    /// with the host database's own INSERTs; runs screen code on an STA thread whose idle handler
    /// plays the user.
    /// </summary>
    public class RepositoryFixture : ScreenFixture
    {
        // Common.Konektor.View.Tests links this file and runs beside these tests: its own database.
        private static readonly bool konektor = typeof(RepositoryFixture).Assembly.GetName().Name == "Common.Konektor.View.Tests";

        /// <summary>
        /// The environment variable wins when it is set. Otherwise a local PostgreSQL database on
        /// the default port is used, named after the assembly, so by default the two test
        /// assemblies use different databases.
        /// </summary>
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable(konektor ? "MELTALIX_KONEKTOR_TEST_DB" : "MELTALIX_REPOSITORY_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=" + (konektor ? "meltalix_konektor_test" : "meltalix_repository_test") + ";Username=meltalix;Password=meltalix";

        /// <summary>
        /// Firma is the company's display name and Baza is its database name. FillHost registers
        /// both, and the login dialogs are later filled with Operator and Haslo.
        /// </summary>
        public const string Firma = "FIRMA_TEST";
        public const string Baza = "CDN_FIRMA_TEST";
        public const string Operator = "ADMIN";
        public const string Haslo = "tajne";

        /// <summary>
        /// Each test calls this first so it starts from a prepared product database. The second
        /// argument is the prefix handed on to ProgramDatabase.Prepare.
        /// </summary>
        public static void PrepareDatabase() => ProgramDatabase.Prepare(ConnectionString, "meltalix-repository-tests-");

        public static Connection FillHost()
        {
            // Every host database is dropped first, so rows left by an earlier test cannot collide
            // with the fixed IDs inserted below.
            Connection.UsunWszystkieBazy();
            var knf = new Connection("CDN_KNF_Konfiguracja");
            // The company and operator rows go into the configuration database. Baz_NazwaBazy must
            // equal Baza, the name the second connection opens.
            knf.Execute($"INSERT INTO CDN.Bazy (Baz_Nazwa, Baz_NazwaBazy, Baz_Nieaktywna) VALUES ('{Firma}', '{Baza}', 0)");
            knf.Execute($"INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo, Ope_Nieaktywny) VALUES ('{Operator}', '{Haslo}', 0)");
            var db = new Connection(Baza);
            // The rows below give the documents everything they refer to: group 2, rate 1, payment
            // form 1, currency 1, category 2 and contractor 1. The contractor's NIP and category
            // match what DodajFakture writes into each header.
            db.Execute("INSERT INTO CDN.Konfiguracja (Kfg_Nazwa, Kfg_Wartosc) VALUES ('F_PieczatkaNazwa_1', 'Biuro Testowe Sp. z o.o.')");
            db.Execute("INSERT INTO CDN.Konfiguracja (Kfg_Nazwa, Kfg_Wartosc) VALUES ('FirmaNIP', 'PL 526-000-12-46')");
            db.Execute("INSERT INTO CDN.CfgGrupy (CGr_CGrID, CGr_Nazwa, CGr_Typ, CGr_Flaga) VALUES (2, 'SPRZEDAŻ', 2, 0)");
            db.Execute("INSERT INTO CDN.CfgStawki (Kon_KonID, Kon_Symbol, Kon_Stawka, Kon_KodKraju) VALUES (1, '23%', '23.00', 'PL')");
            db.Execute("INSERT INTO CDN.FormyPlatnosci (FPl_FPlId, FPl_Nazwa) VALUES (1, 'przelew')");
            db.Execute("INSERT INTO CDN.WalNazwy (WNa_WNaID, WNa_Symbol, WNa_Nieaktualizowana, WNa_CzySystemowa) VALUES (1, 'PLN', 0, 1)");
            db.Execute("INSERT INTO CDN.Kategorie (Kat_KatID, Kat_KodSzczegol, Kat_KodOgolny, Kat_Opis, Kat_Typ, Kat_Nieaktywna) VALUES (2, 'USŁUGI', 'SPRZEDAŻ', 'Sprzedaż usług', 2, 0)");
            db.Execute("INSERT INTO CDN.Kontrahenci (Knt_KntId, Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Pesel, Knt_Email, Knt_TelefonSms, Knt_KatID, Knt_KatZakID, Knt_Nieaktywny, Knt_Miasto, Knt_Ulica, Knt_KodPocztowy) VALUES (1, 'ALFA', 'Alfa S.A.', '7010002137', '', 'biuro@alfa.pl', '', 2, 2, 0, 'Kraków', 'Długa', '30-001')");
            // The company connection is returned so the caller can pass it to DodajFakture.
            return db;
        }

        /// <summary>A sales VAT document of the contractor with one 23% element.</summary>
        public static void DodajFakture(Connection db, int id, string numer, DateTime data, decimal netto)
        {
            // The date uses a fixed pattern and the amounts use the invariant culture, so the SQL
            // literals get '-' and '.' whatever the machine's culture.
            string d = data.ToString("yyyy-MM-dd");
            string n = netto.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // VAT and gross are rounded to two places. Netto 100 gives 23.00 and 123.00, and netto
            // 250 gives 57.50 and 307.50.
            string v = Math.Round(netto * 0.23m, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            string b = Math.Round(netto * 1.23m, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The header points to contractor 1, category 2 and payment form 1 from FillHost.
            // VaN_RokMies packs the period as year*100+month, so month 3 yields a value ending in
            // 03.
            db.Execute($"INSERT INTO CDN.VatNag (VaN_VaNID, VaN_Typ, VaN_Rejestr, VaN_Dokument, VaN_NumerPelny, VaN_DataWys, VaN_DataDok, VaN_DataOpe, VaN_Termin, VaN_PodID, VaN_KatID, VaN_NipE, VaN_FPlID, VaN_Korekta, VaN_RozliczacVAT, VaN_RokMies, VaN_Rodzaj, VaN_Opis) "
                + $"VALUES ({id}, 2, 'SPRZEDAŻ', '{numer}', '{numer}', '{d}', '{d}', '{d}', '{d}', 1, 2, '7010002137', 1, 0, 1, {data.Year * 100 + data.Month}, 1, 'Usługi {numer}')");
            db.Execute($"INSERT INTO CDN.VatTab (VaT_VaTID, VaT_VaNID, VaT_Netto, VaT_VAT, VaT_Brutto, VaT_StawkaSymbol, VaT_KatID, VaT_KatOpis, VaT_RodzajZakupu) VALUES ({id * 10}, {id}, {n}, {v}, {b}, '23.00 %', 2, 'Sprzedaż usług', 1)");
        }

        /// <summary>
        /// Reads one value from the product database; the tests use it to check the send log.
        /// </summary>
        public static string QueryScalar(string sql) => ProgramDatabase.QueryScalar(ConnectionString, sql);
    }
}
