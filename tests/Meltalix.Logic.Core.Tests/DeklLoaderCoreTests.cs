/*
 * Tests DeklLoaderCore.GetGrafikElement against a PostgreSQL database. It saves a client with one
 * schedule period that holds a VAT7 and a CIT8 element, then looks them up in a fresh session. A
 * matching type and period give the saved element with its flags; a missing type or period gives
 * an object with ID 0, not null.
 */
using System;
using Common.Enums;
using Meltalix.DB;
using Meltalix.DB.Model;
using Xunit;

namespace Meltalix.Logic.Core.Tests
{
    public class DeklLoaderCoreTests : IDisposable
    {
        /// <summary>
        /// The environment variable overrides the local default connection string.
        /// </summary>
        private static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_LOGIC_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_test_logic;Username=meltalix;Password=meltalix";

        private readonly DbCore db = new DbCore();

        public DeklLoaderCoreTests()
        {
            // The database must be reachable; on failure the assertion message carries db.Error.
            Assert.True(db.CreateDbFactory(ConnectionString, true, false), db.Error?.ToString());
        }

        public void Dispose()
        {
            db.Close();
        }

        [Fact]
        public void GetGrafikElement_FindsTheClientsElementOfMonthAndType()
        {
            int kntId, vatId;
            using (var s = DbCore.GetCurrentSession())
            using (var tr = s.BeginTransaction())
            {
                // A random suffix gives each run its own client, so runs against the same database
                // do not share schedules.
                var knt = new Kontrahenci { Nazwa = "Klient " + Guid.NewGuid().ToString("N").Substring(0, 8) };
                s.Save(knt);
                var grafik = new KlientGrafik { Kontrahent = knt, Okres = "202403" };
                s.Save(grafik);
                var vat = new GrafikElement { KlientGrafik = grafik, TypDeklaracji = TypDeklaracji.VAT7, WyslanoEmail = true };
                s.Save(vat);
                s.Save(new GrafikElement { KlientGrafik = grafik, TypDeklaracji = TypDeklaracji.CIT8 });
                tr.Commit();
                kntId = knt.ID;
                vatId = vat.ID;
            }

            using (var s = DbCore.GetCurrentSession())
            {
                var knt = s.Get<Kontrahenci>(kntId);
                var found = DeklLoaderCore.GetGrafikElement(s, knt, "202403", TypDeklaracji.VAT7);
                Assert.Equal(vatId, found.ID);
                Assert.True(found.WyslanoEmail);

                // A type that has no element gives an object with ID 0, not null, so reading .ID
                // does not throw.
                Assert.Equal(0, DeklLoaderCore.GetGrafikElement(s, knt, "202403", TypDeklaracji.PIT4).ID);
                // The same type in another period also gives ID 0, so the lookup matches on the
                // period too.
                Assert.Equal(0, DeklLoaderCore.GetGrafikElement(s, knt, "202404", TypDeklaracji.VAT7).ID);
            }
        }
    }
}
