/*
 * Integration tests for KSeF invoice downloads into scan rows and for MT940 statement output. The
 * KSeF tests point the client at a local server through KSEF_API_URL and KSEF_PUBLIC_KEY and save
 * a contractor with a token and a temp folder. They then run KsefDownloaderHelper.Download for a
 * month of purchase invoices and read the stored DaneFaktury rows back. FaXml builds the FA
 * documents these servers return, and the PostgreSQL collection gives each test the shared
 * DbFixture context.
 */
using Common.Enums;
using Common.Scan.Helpers;
using DalreFen.DaneFaktury;
using KSeF.Logic;
using Meltalix.Business.Wrappers;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Meltalix.Tests.Shared;
using Xunit;

namespace Common.Scan.Tests
{
    [Collection("PostgreSQL")]
    public class ScanTests
    {
        /// <summary>
        /// Shared database context; queries filter by the new contractor's ID so rows of other
        /// tests do not count.
        /// </summary>
        private readonly DbFixture db;

        public ScanTests(DbFixture db)
        {
            this.db = db;
        }

        /// <summary>
        /// Builds a minimal FA document: seller with address and email, buyer, totals placed right
        /// after P_2, and lines and payment inserted as raw XML fragments.
        /// </summary>
        private static string FaXml(string numer, string data, string sprzedawcaNip, string sprzedawca, string nabywcaNip, string wiersze, string sumy, string platnosc) =>
            "<Faktura xmlns=\"http://crd.gov.pl/wzor/2021/11/29/11089/\"><Naglowek><KodFormularza>FA</KodFormularza></Naglowek>" +
            $"<Podmiot1><DaneIdentyfikacyjne><NIP>{sprzedawcaNip}</NIP><PelnaNazwa>{sprzedawca}</PelnaNazwa></DaneIdentyfikacyjne>" +
            "<Adres><AdresPol><KodKraju>PL</KodKraju><Ulica>Długa</Ulica><NrDomu>5</NrDomu><Miejscowosc>Kraków</Miejscowosc><KodPocztowy>30-001</KodPocztowy></AdresPol></Adres><Email>biuro@dostawca.pl</Email></Podmiot1>" +
            $"<Podmiot2><DaneIdentyfikacyjne><NIP>{nabywcaNip}</NIP><PelnaNazwa>Klient Sp. z o.o.</PelnaNazwa></DaneIdentyfikacyjne></Podmiot2>" +
            $"<Fa><KodWaluty>PLN</KodWaluty><P_1>{data}</P_1><P_1M>Kraków</P_1M><P_2>{numer}</P_2>{sumy}" +
            "<Adnotacje><P_16>2</P_16><P_18>2</P_18></Adnotacje><RodzajFaktury>VAT</RodzajFaktury>" +
            $"<FaWiersze>{wiersze}</FaWiersze><Platnosc>{platnosc}</Platnosc></Fa></Faktura>";

        [Fact]
        public void KsefDownload_TwoInvoices_BecomeScanRowsWithPdf()
        {
            const string nip = "5260001246";
            using (var ksef = new KsefStandIn("token-klienta", nip))
            {
                // Two purchase invoices under subject2. The first is 2 × 50.00 at 23%, giving
                // 100.00 net and 23.00 VAT, paid with form 1. The second is one item at 5%, 40.00
                // net and 2.00 VAT, with a due date and form 6.
                ksef.Invoices["5260300001-20240305-0A1B2C3D4E5F-01"] = Tuple.Create("subject2", new DateTime(2024, 3, 5),
                    FaXml("FV/1/2024", "2024-03-05", "5260300001", "Dostawca A", nip,
                        "<FaWiersz><P_7>Usługa</P_7><P_8A>szt</P_8A><P_8B>2</P_8B><P_9A>50.00</P_9A><P_11>100.00</P_11><P_12>23</P_12></FaWiersz>",
                        "<P_13_1>100.00</P_13_1><P_14_1>23.00</P_14_1><P_15>123.00</P_15>",
                        "<Zaplacono>1</Zaplacono><DataZaplaty>2024-03-06</DataZaplaty><FormaPlatnosci>1</FormaPlatnosci>"));
                ksef.Invoices["5260300002-20240310-0A1B2C3D4E60-02"] = Tuple.Create("subject2", new DateTime(2024, 3, 10),
                    FaXml("12/03/2024", "2024-03-10", "5260300002", "Dostawca B", nip,
                        "<FaWiersz><P_7>Książka</P_7><P_8A>szt</P_8A><P_8B>1</P_8B><P_9A>40.00</P_9A><P_11>40.00</P_11><P_12>5</P_12></FaWiersz>",
                        "<P_13_3>40.00</P_13_3><P_14_3>2.00</P_14_3><P_15>42.00</P_15>",
                        "<TerminPlatnosci><Termin>2024-03-24</Termin></TerminPlatnosci><FormaPlatnosci>6</FormaPlatnosci>"));
                // issued by the client (sales), not asked for
                ksef.Invoices["5260001246-20240311-0A1B2C3D4E61-03"] = Tuple.Create("subject1", new DateTime(2024, 3, 11),
                    FaXml("S/1/2024", "2024-03-11", nip, "Klient", "5260300001", "", "<P_13_1>10.00</P_13_1><P_14_1>2.30</P_14_1>", ""));
                // These variables are process-wide and stay set after the test until another test
                // overwrites them.
                Environment.SetEnvironmentVariable("KSEF_API_URL", ksef.Url);
                Environment.SetEnvironmentVariable("KSEF_PUBLIC_KEY", ksef.PublicKey);

                var knt = new Kontrahenci { Nazwa = "Klient Sp. z o.o.", NIP = nip, KsefToken = "token-klienta",
                    FolderPath = Path.Combine(Path.GetTempPath(), "scan-ksef-" + Guid.NewGuid().ToString("N")) };
                using (var t = db.Context.DbSession.BeginTransaction())
                {
                    db.Context.DbSession.Save(knt);
                    t.Commit();
                }
                Directory.CreateDirectory(Path.Combine(knt.FolderPath, "Wyciag"));

                var helper = new KsefDownloaderHelper(knt, db.Context);
                // Purchase invoices are requested for the whole month; the first argument is null.
                helper.Download(null, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), TypFakturyKsef.Zakup);

                // WebIndeks holds the KSeF reference number, so ordering by it puts the first
                // supplier's invoice in rows[0].
                var rows = db.Context.DbSession.Query<DaneFaktury>().Where(x => x.Kontrahent.ID == knt.ID).OrderBy(x => x.WebIndeks).ToList();
                Assert.Equal(new[] { "5260300001-20240305-0A1B2C3D4E5F-01", "5260300002-20240310-0A1B2C3D4E60-02" }, rows.Select(r => r.WebIndeks));
                Assert.All(rows, r => Assert.Equal(TypRejestruView.Zakup, r.TypeDoc));
                // Each stored PDF file must begin with the %PDF signature.
                Assert.All(rows, r => Assert.StartsWith("%PDF", File.ReadAllText(r.PdfName).Substring(0, 4)));

                var f1 = Faktura.DeserializeXml(rows[0].Xml);
                Assert.Equal("FV/1/2024", f1.NrFaktury.NrFaktury);
                Assert.Equal("Dostawca A", f1.Kontrahent2.Nazwa);
                Assert.Equal("5260300001", f1.Kontrahent2.NIP);
                // Payment form 1 in the XML is expected back as gotówka, and form 6 as przelew.
                Assert.Equal("gotówka", f1.Platnosc.Platnosc);
                Assert.True(f1.Zaplacono);
                Assert.Equal(23.00m, f1.PozycjeDetails.Single().KwotaVat);
                var f2 = Faktura.DeserializeXml(rows[1].Xml);
                Assert.Equal("przelew", f2.Platnosc.Platnosc);
                // Rate 5 in P_12 is expected to map to StawkaVatMob.VAT5.
                Assert.Equal(StawkaVatMob.VAT5, f2.PozycjeFvat.PozycjaNr.Single().StawkaVatMob);
                Assert.Equal(2, helper.Faktury.Count);

                // a second download adds nothing
                new KsefDownloaderHelper(knt, db.Context).Download(null, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), TypFakturyKsef.Zakup);
                Assert.Equal(2, db.Context.DbSession.Query<DaneFaktury>().Count(x => x.Kontrahent.ID == knt.ID));
            }
        }

        [Fact]
        public void KsefDownload_WrongToken_IsRefused()
        {
            using (var ksef = new KsefStandIn("token-klienta", "5260001246"))
            {
                Environment.SetEnvironmentVariable("KSEF_API_URL", ksef.Url);
                Environment.SetEnvironmentVariable("KSEF_PUBLIC_KEY", ksef.PublicKey);
                // This token differs from the one the server accepts, so InitToken answers 401.
                // The test expects a plain Exception whose message carries that status.
                var knt = new Kontrahenci { Nazwa = "Inny", NIP = "5260001246", KsefToken = "stary-token", FolderPath = Path.GetTempPath() };
                var ex = Assert.Throws<Exception>(() => new KsefDownloaderHelper(knt, db.Context).Download(null, DateTime.Today, DateTime.Today, TypFakturyKsef.Zakup));
                Assert.Contains("401", ex.Message);
            }
        }

        /// <summary>
        /// KSeF download from the stand-in of stubs/WebServices (a process, its invoices and token
        /// written as files): the client's received invoice of the month becomes a scan row, the
        /// one it issued and one of another month are not asked for.
        /// </summary>
        [Fact]
        public void KsefDownload_FromWebServicesStandIn()
        {
            const string nip = "5260001247";
            using (var ws = new WebServicesProcess())
            {
                // The files give the service the accepted NIP and token plus three invoices named
                // by reference number. Only the purchase inside the queried month may end up
                // stored.
                ws.Zapisz("ksef/tokeny.json", "[{\"nip\":\"" + nip + "\",\"token\":\"token-ws\"}]");
                ws.Zapisz("ksef/faktury/5260300001-20240305-0A1B2C3D4E70-01.xml", FaXml("FV/7/2024", "2024-03-05", "5260300001", "Dostawca A", nip,
                    "<FaWiersz><P_7>Usługa</P_7><P_8A>szt</P_8A><P_8B>1</P_8B><P_9A>100.00</P_9A><P_11>100.00</P_11><P_12>23</P_12></FaWiersz>",
                    "<P_13_1>100.00</P_13_1><P_14_1>23.00</P_14_1><P_15>123.00</P_15>", "<FormaPlatnosci>6</FormaPlatnosci>"));
                ws.Zapisz("ksef/faktury/5260300001-20240405-0A1B2C3D4E71-01.xml", FaXml("FV/9/2024", "2024-04-05", "5260300001", "Dostawca A", nip, "", "<P_15>1.00</P_15>", ""));
                ws.Zapisz("ksef/faktury/" + nip + "-20240311-0A1B2C3D4E72-03.xml", FaXml("S/1/2024", "2024-03-11", nip, "Klient", "5260300001", "", "<P_15>12.30</P_15>", ""));
                // The KSeF API lies under ksef/api of the service URL, and the public key is read
                // from the file the service keeps.
                Environment.SetEnvironmentVariable("KSEF_API_URL", ws.Url + "ksef/api");
                Environment.SetEnvironmentVariable("KSEF_PUBLIC_KEY", ws.Wczytaj("ksef/klucz_publiczny.xml"));
                var knt = new Kontrahenci { Nazwa = "Klient WS", NIP = nip, KsefToken = "token-ws",
                    FolderPath = Path.Combine(Path.GetTempPath(), "scan-ksef-" + Guid.NewGuid().ToString("N")) };
                using (var t = db.Context.DbSession.BeginTransaction())
                {
                    db.Context.DbSession.Save(knt);
                    t.Commit();
                }
                Directory.CreateDirectory(Path.Combine(knt.FolderPath, "Wyciag"));

                new KsefDownloaderHelper(knt, db.Context).Download(null, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), TypFakturyKsef.Zakup);

                // Single fails if the other month's invoice or the client's own issued invoice was
                // stored as well.
                var row = db.Context.DbSession.Query<DaneFaktury>().Single(x => x.Kontrahent.ID == knt.ID);
                Assert.Equal("5260300001-20240305-0A1B2C3D4E70-01", row.WebIndeks);
                Assert.Equal("FV/7/2024", Faktura.DeserializeXml(row.Xml).NrFaktury.NrFaktury);
            }
        }

        [Fact]
        public void Mt940_StatementWritten()
        {
            // Opening balance 0 plus transactions of -150 and +50 gives the closing balance -100.
            var import = new BankImport
            {
                AccountNr = "61109010140000071219812874", NrWyciagu = "3/2024", Currency = "PLN",
                PeriodFrom = new DateTime(2024, 3, 1), PeriodTo = new DateTime(2024, 3, 31),
                SaldoPoczatkowe = 0m, SaldoKoncowe = -100m,
                Transakcje = new List<BankTransaction>
                {
                    new BankTransaction { BookingDate = new DateTime(2024, 3, 20), Amount = -150m, Typ = "020", Description = "FV/1/2024", PartnerName = "Dostawca A", PartnerAccountNo = "" },
                    new BankTransaction { BookingDate = new DateTime(2024, 3, 5), Amount = 50m, Typ = "051", Description = "Zwrot", PartnerName = "Dostawca B", PartnerAccountNo = "" },
                }
            };
            var lines = import.ToMt940().Split('\n');
            Assert.Equal(":25:PL61109010140000071219812874", lines[1]);
            Assert.StartsWith(":60F:C240331PLN", lines[3]);
            var pozycje = lines.Where(l => l.StartsWith(":61:")).ToList();
            // The transaction booked earlier is expected first although it is listed second; the
            // debit one follows with D and NTRF.
            Assert.StartsWith(":61:2403050305", pozycje[0]);
            Assert.StartsWith(":61:2403200320DN150NTRF", pozycje[1]);
            // The closing balance -100 is written as the D mark followed by the unsigned amount
            // 100.
            Assert.Equal(":62F:D240331PLN100", lines.Single(l => l.StartsWith(":62F:")));
        }
    }
}
