/*
 * Seeds a company database with two contractors, their address rows and one VAT register entry,
 * then checks how InsertClass finds a contractor by tax number, knows a document by number and
 * owner, and links a register entry to a VAT document through DekretInsertCretor. It also checks
 * that PIT-36 amounts read from declaration fields come out the same under a comma-decimal and a
 * dot-decimal culture. Each test instance gets its own temporary directory through
 * INSERT_GT_DATA_DIR, set before any Entities is opened and cleared in Dispose. The adapter is
 * given its connection string by reflection, with no login. The xUnit collection keeps these tests
 * from running in parallel with other classes that share the variable.
 */
using System;
using System.Data.Entity.Core.EntityClient;
using System.IO;
using System.Linq;
using Common.Insert;
using Common.Insert.Creators;
using Common.Insert.Deklaracje;
using Common.Insert.DB.V173;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Xunit;

namespace Common.Insert.Tests
{
    /// <summary>
    /// The connector over GT's company database (the InsertGT stand-in, a file per company under
    /// INSERT_GT_DATA_DIR). The adapter is put in the state Zaloguj leaves it in (its connection
    /// string), since logging in also asks GT's SQL Server for its version.
    /// </summary>
    [Collection("INSERT_GT_DATA_DIR")]
    public class InsertTests : IDisposable
    {
        /// <summary>
        /// The Guid makes the directory unique per instance, and xUnit builds a new instance for
        /// every test, so rows seeded by one test never reach another.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "InsertGT-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string conn;
        private readonly InsertClass insert = new InsertClass();

        public InsertTests()
        {
            // Set before the first Entities below is created, so the seeded data goes under this
            // test's directory.
            Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", dir);
            // Provider and metadata come from Entities itself, so the string matches the model the
            // adapter later opens.
            conn = new EntityConnectionStringBuilder
            {
                Provider = Entities.GetProviderName(),
                ProviderConnectionString = "Data Source=127.0.0.1;Initial Catalog=Firma_Testowa;User ID=sa;Password=test",
                Metadata = Entities.GetModelName()
            }.ConnectionString;
            // The setter is not public, so GetSetMethod(true) is needed to reach it; without this
            // the adapter has no connection string for any of the calls below.
            typeof(InsertClass).GetProperty("ConnectionString").GetSetMethod(true).Invoke(insert, new object[] { conn });

            using (var db = new Entities(conn))
            {
                // Contractor 10 has an e-mail, and its address row (adr_IdObiektu 10,
                // adr_TypAdresu 1) stores the NIP with dashes, which the first test relies on.
                db.kh__Kontrahent.Add(new kh__Kontrahent { kh_Id = 10, kh_Symbol = "ABC", kh_EMail = "biuro@abc.pl" });
                db.adr__Ewid.Add(new adr__Ewid { adr_Id = 1, adr_IdObiektu = 10, adr_TypAdresu = 1, adr_Nazwa = "ABC", adr_NazwaPelna = "ABC Sp. z o.o.", adr_Symbol = "ABC", adr_NIP = "526-000-12-46", adr_Telefon = "22 100 20 30" });
                // Contractor 11 exists so DocumentExist can be asked about the same number under a
                // contractor that does not own it.
                db.kh__Kontrahent.Add(new kh__Kontrahent { kh_Id = 11, kh_Symbol = "XYZ" });
                db.adr__Ewid.Add(new adr__Ewid { adr_Id = 2, adr_IdObiektu = 11, adr_TypAdresu = 1, adr_Nazwa = "XYZ", adr_NazwaPelna = "XYZ S.A.", adr_Symbol = "XYZ", adr_NIP = "7010002137" });
                // Register entry 5 belongs to contractor 10 and leaves ev_IdDokVAT unset, for
                // DodajPowiazania to fill.
                db.vat__EwidVAT.Add(new vat__EwidVAT { ev_Id = 5, ev_IdKh = 10, ev_NrDokumentu = "FV/1/2024", ev_Rodzaj = 1 });
                db.SaveChanges();
            }
        }

        public void Dispose()
        {
            // Cleared before the directory goes, so no later test sees a path that no longer
            // exists.
            Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", null);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        [Fact]
        public void ContractorIsFoundByNipWrittenWithDashes()
        {
            // The query has digits only while adr_NIP holds them split by dashes; the expected
            // match on adr_Id 1 shows the lookup ignores the dashes.
            var adr = insert.GetKontrahent("5260001246");

            Assert.NotNull(adr);
            Assert.Equal(1, adr.adr_Id);
            // Nazwa is expected to come from adr_NazwaPelna, not the shorter adr_Nazwa, and the
            // e-mail from the kh__Kontrahent row.
            var knt = insert.GetKontrahentById<KontrahentItem>(adr.adr_Id);
            Assert.Equal("ABC Sp. z o.o.", knt.Nazwa);
            Assert.Equal("ABC", knt.Akronim);
            Assert.Equal("biuro@abc.pl", knt.Email);
        }

        [Fact]
        public void DocumentOfContractorIsKnownByNumber()
        {
            // The same number is true for owner 10 and false for owner 11, so the check is bound
            // to the contractor, not only the number.
            Assert.True(insert.DocumentExist("FV/1/2024", 10));
            Assert.False(insert.DocumentExist("FV/1/2024", 11));
        }

        [Fact]
        public void LinkedVatDocumentIsStoredOnRegisterEntry()
        {
            var creator = new DekretInsertCretor(insert);

            // Both ids are passed as strings; the entry's ev_IdDokVAT is then expected to hold the
            // number 77.
            Assert.True(creator.DodajPowiazania("5", "77"));

            // A new context reads the row from the store instead of any entity the creator still
            // holds.
            using (var db = new Entities(conn))
                Assert.Equal(77, db.vat__EwidVAT.Single(x => x.ev_Id == 5).ev_IdDokVAT);
        }

        [Fact]
        public void LinkToMissingRegisterEntryIsRefused()
        {
            var creator = new DekretInsertCretor(insert);

            // No register entry has id 6, so the call is expected to fail and leave the
            // RegisterVatNoFound text in Error, which is reached through the ICreatorItem
            // interface.
            Assert.False(creator.DodajPowiazania("6", "77"));
            Assert.Contains(Meltalix.Lang.MainLang.RegisterVatNoFound, ((ICreatorItem)creator).Error);
        }

        [Fact]
        public void Pit36AmountsAreReadFromTheDeclarationFields()
        {
            using (var db = new Entities(conn))
            {
                // Fields 53, 54 and 209 are expected as Przychod, Koszty and DoZaplaty; no field
                // is seeded for DoZwrotu, and it is expected to be 0.
                db.dekl__Ewid.Add(new dekl__Ewid { de_Id = 3, de_idWzorca = 1, de_OkresOd = new DateTime(2024, 1, 1), de_OkresDo = new DateTime(2024, 12, 31) });
                db.dekl_Pole.Add(new dekl_Pole { dp_Id = 1, dp_IdDeklaracji = 3, dp_NrPola = 53, dp_Wartosc = "120000.50" });
                db.dekl_Pole.Add(new dekl_Pole { dp_Id = 2, dp_IdDeklaracji = 3, dp_NrPola = 54, dp_Wartosc = "20000.50" });
                db.dekl_Pole.Add(new dekl_Pole { dp_Id = 3, dp_IdDeklaracji = 3, dp_NrPola = 209, dp_Wartosc = "1500" });
                db.SaveChanges();
            }
            // Culture is per thread and xUnit reuses threads, so it is saved here and restored in
            // finally; pl-PL uses a comma separator while the stored values use a dot.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
            try
            {
                using (var db = new Entities(conn))
                {
                    var pit = db.dekl__Ewid.Single(x => x.de_Id == 3).GetPit36Dane(20);

                    Assert.Equal(120000.50m, pit.Przychod);
                    Assert.Equal(20000.50m, pit.Koszty);
                    Assert.Equal(1500m, pit.DoZaplaty);
                    Assert.Equal(0m, pit.DoZwrotu);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Pit36AmountIsReadTheSameUnderADotDecimalCulture()
        {
            // Reusing de_Id 3 and dp_Id 1 works because each test has its own directory.
            using (var db = new Entities(conn))
            {
                db.dekl__Ewid.Add(new dekl__Ewid { de_Id = 3, de_idWzorca = 1, de_OkresOd = new DateTime(2024, 1, 1), de_OkresDo = new DateTime(2024, 12, 31) });
                db.dekl_Pole.Add(new dekl_Pole { dp_Id = 1, dp_IdDeklaracji = 3, dp_NrPola = 53, dp_Wartosc = "12.50" });
                db.SaveChanges();
            }
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // With en-US the dot is the local separator; together with the pl-PL test this shows
            // the parse does not follow the thread culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                using (var db = new Entities(conn))
                {
                    Assert.Equal(12.50m, db.dekl__Ewid.Single(x => x.de_Id == 3).GetPit36Dane(20).Przychod);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
