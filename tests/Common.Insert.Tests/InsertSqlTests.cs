/*
 * Runs InsertClass with its creators and statistics against a SQL Server database reached through
 * Entity Framework. Each test gets a fresh temp folder, its own server and database Firma_Sql. The
 * database is seeded with one contractor, its address and three VAT register entries, so the next
 * keys are known: 11 for a contractor, 8 for a register entry and 2 onward for addresses. The last
 * test creates a separate company through InsertGtFirma to check operator login.
 */
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Common.Enums;
using Common.Insert;
using Common.Insert.Classes;
using Common.Insert.Creators;
using Common.Insert.DB.V173;
using Meltalix.Business.Tests;
using Meltalix.Data.Items;
using Xunit;

namespace Common.Insert.Tests
{
    /// <summary>
    /// The connector's jobs that also go to GT's SQL Server (keys drawn by spIdentyfikator, the
    /// contractor list, statistics), over the SQL Server stand-in whose database is the company's
    /// store. The adapter is put in the state Zaloguj leaves it in (its connection string). The
    /// store folder is a process-wide variable, so these run apart from InsertTests.
    /// </summary>
    [Collection("INSERT_GT_DATA_DIR")]
    public class InsertSqlTests : IDisposable
    {
        /// <summary>
        /// A folder per test instance. xUnit creates a new instance for each test, so no test sees
        /// another's files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "InsertGT-sql-" + Guid.NewGuid().ToString("N"));
        private readonly SqlServerStandIn sql;
        private readonly string conn;
        private readonly InsertClass insert = new InsertClass();

        public InsertSqlTests()
        {
            // Set before the server object is created, since the store folder is read from this
            // process-wide variable.
            Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", dir);
            sql = new SqlServerStandIn(dir, dir);
            // An Entity Framework connection string: the model's metadata and provider wrapped
            // around a plain SQL connection string to Firma_Sql.
            conn = new EntityConnectionStringBuilder
            {
                Provider = Entities.GetProviderName(),
                ProviderConnectionString = new SqlConnectionStringBuilder { DataSource = sql.Server, InitialCatalog = "Firma_Sql", UserID = SqlServerStandIn.User, Password = SqlServerStandIn.Password }.ConnectionString,
                Metadata = Entities.GetModelName()
            }.ConnectionString;
            // The ConnectionString setter is not public, so GetSetMethod(true) reaches it and
            // gives the adapter the state a login leaves.
            typeof(InsertClass).GetProperty("ConnectionString").GetSetMethod(true).Invoke(insert, new object[] { conn });

            using (var db = new Entities(conn))
            {
                // These seed ids fix what the adapter draws next: contractor 10 with analytic
                // number 00007, address 1, and register entries 5 to 7.
                db.kh_Parametr.Add(new kh_Parametr { khp_Rodzaj = 0 });
                db.kh__Kontrahent.Add(new kh__Kontrahent { kh_Id = 10, kh_Symbol = "ABC", kh_NrAnalitykaD = "00007", kh_NrAnalitykaO = "00007" });
                db.adr__Ewid.Add(new adr__Ewid { adr_Id = 1, adr_IdObiektu = 10, adr_TypAdresu = 1, adr_Nazwa = "ABC", adr_NazwaPelna = "ABC Sp. z o.o.", adr_Symbol = "ABC", adr_NIP = "526-000-12-46" });
                // Two entries fall in March 2024, one for each ev_Rodzaj value. FZ/2/2024 is dated
                // April, outside the counted month.
                db.vat__EwidVAT.Add(new vat__EwidVAT { ev_Id = 5, ev_IdKh = 10, ev_NrDokumentu = "FZ/1/2024", ev_Rodzaj = 1, ev_DataSZ = new DateTime(2024, 3, 5) });
                db.vat__EwidVAT.Add(new vat__EwidVAT { ev_Id = 6, ev_IdKh = 10, ev_NrDokumentu = "FZ/2/2024", ev_Rodzaj = 1, ev_DataSZ = new DateTime(2024, 4, 2) });
                db.vat__EwidVAT.Add(new vat__EwidVAT { ev_Id = 7, ev_IdKh = 10, ev_NrDokumentu = "FS/1/2024", ev_Rodzaj = 0, ev_DataSZ = new DateTime(2024, 3, 9) });
                db.SaveChanges();
            }
            // The contractor list is loaded once, as after a login, so the creators can match
            // parties against it.
            insert.GetKontrahenci();
        }

        public void Dispose()
        {
            sql.Dispose();
            // Clearing the variable and deleting the folder keeps later tests from inheriting this
            // one's store.
            Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", null);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        [Fact]
        public void AddedContractorGetsDrawnKeysAndIsFoundByNip()
        {
            var creator = new PodmiotInsertCreator(insert);
            var knt = new KontrahentInsertItem { Akronim = "NOWY", Nazwa = "Nowy Dostawca S.A.", NazwaSkrot = "Nowy Dostawca", NIP = "7010002137", Miejscowosc = "Płock", KodPocztowy = "09-400", Ulica = "Długa", NrDomu = "5" };

            Assert.True(creator.Create(knt), creator.Error);

            // The new contractor takes 11, one after the seeded 10, and its analytic account
            // number goes from 00007 to 00008.
            Assert.Equal(11, knt.ID);
            Assert.Equal("00008", insert.KontaAnalityczne[11].Item2);
            using (var db = new Entities(conn))
            {
                // the main address and the two further ones each drew their own key after the existing one
                Assert.Equal(new[] { 1, 2, 3, 4 }, db.adr__Ewid.Select(a => a.adr_Id).OrderBy(i => i).ToArray());
            }
            // Found by the undashed NIP, and the address belongs to the new contractor 11.
            var adr = insert.GetKontrahent("7010002137");
            Assert.Equal(11, adr.adr_IdObiektu);
            insert.GetKontrahenci();
            Assert.Equal(new[] { "ABC", "NOWY" }, insert.KontrahenciList.Select(k => k.Akronim).OrderBy(a => a).ToArray());
        }

        [Fact]
        public void PurchaseDocumentCountOfPeriodComesFromVatRegister()
        {
            var stats = new InsertStats(insert);

            // Only March counts: FZ/1 and FS/1 fall in it, while FZ/2 in April is left out.
            Assert.Equal(1, stats.GetFkDocCount("Firma_Sql", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), TypRejestru.Zakup));
            Assert.Equal(1, stats.GetFkDocCount("Firma_Sql", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), TypRejestru.Sprzedaz));
        }

        [Fact]
        public void PurchaseInvoiceEntersVatRegisterUnderDrawnKeys()
        {
            var creator = new RejestrVatInsertCretor(insert);
            var item = new RejestrVatInsertItem
            {
                EwidencjaID = 1,
                Typ = TypRejestru.Zakup,
                NumerDokumentu = "FZ/9/2024",
                DataWystawienia = new DateTime(2024, 3, 10),
                DataOtrzymania = new DateTime(2024, 3, 12),
                DataZakDostawy = new DateTime(2024, 3, 10),
                Termin = new DateTime(2024, 3, 24),
                RokVat = 2024,
                MiesiacVat = 3,
                Waluta = "PLN",
                Podmiot = new KontrahentItem { NIP = "5260001246" },
                Rodzaj = new Common.FK.Items.DaneClass { Wartosc = 3 },
                Pozycje = new System.Collections.Generic.List<PozycjaVat> { new PozycjaVat { KwotaNetto = 100m, KwotaVat = 23m } }
            };

            Assert.True(creator.Create(item), ((Meltalix.Data.Interfaces.ICreatorItem)creator).Error);

            using (var db = new Entities(conn))
            {
                var ev = db.vat__EwidVAT.Single(x => x.ev_NrDokumentu == "FZ/9/2024");
                // Key 8 follows the seeded 5, 6 and 7.
                Assert.Equal(8, ev.ev_Id);
                // The party is found by NIP 5260001246 although the seeded address stores
                // 526-000-12-46, so the match ignores the dashes.
                Assert.Equal(10, ev.ev_IdKh);
                // The single VAT line gets key 1, the first in an empty vat_DaneVAT.
                Assert.Equal(new[] { 1 }, db.vat_DaneVAT.Where(d => d.dv_IdEwidVAT == 8).Select(d => d.dv_Id).ToArray());
            }
            // the next purchase count of March sees it
            Assert.Equal(2, new InsertStats(insert).GetFkDocCount("Firma_Sql", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), TypRejestru.Zakup));
        }

        [Fact]
        public void CorrectionOfDocumentMissingFromRegisterIsEntered()
        {
            var creator = new RejestrVatInsertCretor(insert);
            // A correction with negative amounts of FZ/7/2023, a document not in the register. It
            // is entered anyway and keeps the corrected document's number.
            var item = new RejestrVatInsertItem
            {
                EwidencjaID = 1,
                Typ = TypRejestru.Zakup,
                NumerDokumentu = "KFZ/1/2024",
                Korekta = true,
                DokumentKorygowany = "FZ/7/2023",
                DataWystawienia = new DateTime(2024, 3, 10),
                DataOtrzymania = new DateTime(2024, 3, 12),
                DataZakDostawy = new DateTime(2024, 3, 10),
                Termin = new DateTime(2024, 3, 24),
                RokVat = 2024,
                MiesiacVat = 3,
                Waluta = "PLN",
                Podmiot = new KontrahentItem { NIP = "5260001246" },
                Rodzaj = new Common.FK.Items.DaneClass { Wartosc = 3 },
                Pozycje = new System.Collections.Generic.List<PozycjaVat> { new PozycjaVat { KwotaNetto = -100m, KwotaVat = -23m } }
            };

            Assert.True(creator.Create(item), ((Meltalix.Data.Interfaces.ICreatorItem)creator).Error);

            using (var db = new Entities(conn))
            {
                Assert.Equal("FZ/7/2023", db.vat__EwidVAT.Single(x => x.ev_NrDokumentu == "KFZ/1/2024").ev_KorektaVATNrDokKorygowany);
            }
        }

        [Fact]
        public void LoginWithNoOperatorChosenIsRefusedWhenTheCompanyHasOperators()
        {
            // A second company database, left as InsertGtFirma.Utworz creates it.
            string baza = InsertGtFirma.Utworz(sql, db => { });
            var bezOkna = new InsertClass();
            // GT's server as Init reads it from the program's settings
            foreach (var i in new[] { insert, bezOkna })
                typeof(InsertClass).GetField("setttings", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(i, new Common.Settings.InsertSetting { Server = sql.Server, UserID = SqlServerStandIn.User, Password = Common.Functions.Converters.Encrypt(SqlServerStandIn.Password) });
            // Loads the company's operators before the login attempts, so that Zaloguj can check
            // the one chosen.
            insert.GetPracownicy(baza);

            // With operators present, an empty operator name is refused with the same message as a
            // wrong password.
            Assert.False(insert.Zaloguj(sql.Server, baza, "", "", false, null, out string err));
            Assert.Equal(Meltalix.Lang.MainLang.password_incorrect, err);
            Assert.True(insert.Zaloguj(sql.Server, baza, "Jan Kowalski", InsertGtFirma.Haslo, false, null, out err), err);
            // UserIdentyfikator holds the logged-in operator's row, whose identifier is JK.
            Assert.Equal("JK", insert.UserIdentyfikator.uz_Identyfikator);
            // the adapter the schedule screens get without a dialog still opens the company
            Assert.True(bezOkna.ZmienFirme(baza, false));
        }
    }
}
