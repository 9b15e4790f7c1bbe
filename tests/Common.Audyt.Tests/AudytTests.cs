/*
 * Seeds two March purchase entries into the accounting host database and two recognised-invoice
 * rows for one client in the product database, then runs the register loader and checks the single
 * row it returns. The constructor prepares the product database, opens the context's session and
 * fills the host; Dispose restores the culture and closes the session. Tests share the static
 * connection settings and run one at a time.
 */
using ADODB;
using Common.Audyt.Checker;
using Common.Audyt.DataLoaders;
using Common.Enums;
using Common.FK.Core;
using Common.Functions;
using Common.Optima;
using Common.Optima.Tests;
using Common.Settings;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using Npgsql;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Audyt.Tests
{
    /// <summary>
    /// Audit of an Optima VAT register (the host stand-in) against the client's recognised invoices
    /// in the product database.
    /// </summary>
    public class AudytTests : IDisposable
    {
        static readonly NpgsqlConnectionStringBuilder Db = Polaczenie();

        static NpgsqlConnectionStringBuilder Polaczenie()
        {
            string env = Environment.GetEnvironmentVariable("MELTALIX_AUDYT_TEST_DB");
            var b = new NpgsqlConnectionStringBuilder(env ?? Environment.GetEnvironmentVariable("MELTALIX_TEST_DB") ?? "Host=127.0.0.1;Port=5432;Username=meltalix;Password=meltalix");
            // Only a dedicated MELTALIX_AUDYT_TEST_DB keeps its own database name; the shared
            // variable and the local default both get meltalix_audyt_test.
            if (env == null)
                b.Database = "meltalix_audyt_test";
            return b;
        }

        readonly ContextApp context;
        /// <summary>
        /// Captured at construction, before the constructor switches to pl-PL, so Dispose can put
        /// the caller's culture back.
        /// </summary>
        readonly CultureInfo kultura = Thread.CurrentThread.CurrentCulture;

        public AudytTests()
        {
            ProgramDatabase.Prepare(Db.ConnectionString, "meltalix-audyt-tests-");
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
            context = new ContextApp(null);
            context.InitDbSession(ApplicationSettings.GetConnectionItems(context.Settings.Settings)[0]);
            OptimaFixture.FillHost();
            // the product's users work with the Polish culture (amounts with a decimal comma)
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = kultura;
            context.CloseDb();
        }

        static void Dokument(Connection db, int id, string numer, decimal netto, decimal vat)
        {
            // The dates are built as '2024-03-0{id}', so id must be 1 to 9 to give a valid March
            // day.
            db.Execute($"INSERT INTO CDN.VatNag (VaN_VaNID, VaN_Rejestr, VaN_DataOpe, VaN_DataDok, VaN_DeklRokMies, VaN_PodID, VaN_NumerPelny, VaN_NipE, VaN_IdentKsieg) VALUES ({id}, 'ZAKUP', '2024-03-0{id}', '2024-03-0{id}', 202403, 1, '{numer}', '7010002137', 'ZAK/{id}/2024')");
            // Amounts are written with the invariant culture because tests call this under pl-PL,
            // where 100.5 would become '100,5'; gross is netto plus vat, e.g. 100 + 23 = 123.
            db.Execute($"INSERT INTO CDN.VatTab (VaT_VaTID, VaT_VaNID, VaT_Netto, VaT_VAT, VaT_Brutto) VALUES ({id}, {id}, '{netto.ToString(CultureInfo.InvariantCulture)}', '{vat.ToString(CultureInfo.InvariantCulture)}', '{(netto + vat).ToString(CultureInfo.InvariantCulture)}')");
        }

        /// <summary>
        /// Two purchase entries of March, only the wrong ones asked for: the one whose invoice the OCR
        /// check flagged is the only one reported, with the amounts of its Optima document; the
        /// checker names what the invoice text lacks (the booked amount).
        /// </summary>
        [Fact]
        public void RejestrVat_JedenBlednyZapisZgloszony()
        {
            var db = new Connection(OptimaFixture.Baza);
            Dokument(db, 1, "FZ 1/03/2024", 100m, 23m);
            Dokument(db, 2, "FZ 2/03/2024", 200m, 46m);
            var knt = new Kontrahenci { Nazwa = "Biuro Testowe", NIP = "5260001246", OptimaLogin = OptimaFixture.Firma, Aktywny = true };
            using (var t = context.DbSession.BeginTransaction())
            {
                context.DbSession.Save(knt);
                context.DbSession.Save(new DaneFaktury { Kontrahent = knt, IdDokProgramFK = "1", AudytCheck = false });
                // Only the invoice linked to host document 2 carries the OCR flag, so it alone
                // should come back.
                context.DbSession.Save(new DaneFaktury { Kontrahent = knt, IdDokProgramFK = "2", AudytCheck = true });
                t.Commit();
            }
            // Reloads the client after the commit so the loader sees it as stored.
            context.DbSession.Refresh(knt);
            var optima = (OptimaClass)LoginFkCore.SimpleLogin(OptimaFixture.Operator, OptimaFixture.Haslo, OptimaFixture.Firma, ProgramFKTyp.Optima);
            optima.Init(context);
            var source = new BindingSource();
            var loader = new RejestryOptimaLoader(source, optima, context);
            loader.SetLoginKnt(knt);

            // "ZAKUP" matches the register written by Dokument, and the 1 to 31 March range covers
            // both seeded entries.
            loader.LoadData(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), true, false, "ZAKUP");

            var bledny = Assert.Single(source.List.Cast<RejestryVat>());
            Assert.True(bledny.OcrError);
            Assert.Equal("FZ 2/03/2024", bledny.NrDokumentu);
            // 246 is the gross written for document 2: 200 + 46.
            Assert.Equal(246m, bledny.Brutto);
            Assert.Equal("Alfa S.A.", bledny.NazwaKnt);
            Assert.Equal(202403, bledny.DeklRokMies);

            // The text states 264.00 while the entry's gross is 246, so the checker is expected to
            // report an error of the amount kind.
            var checker = new ErrorChecker("Faktura FZ 2/03/2024 Razem do zapłaty: 264.00 PLN");
            Assert.True(checker.CheckError(bledny.Brutto, bledny.NrDokumentu));
            Assert.Equal(((int)AudytTypBledu.Kwota).ToString(), checker.ErrorType);
        }
    }
}
