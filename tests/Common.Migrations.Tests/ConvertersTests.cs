/*
 * Reads files written by Pliki through each register converter and checks the VAT entries it
 * builds. For some formats it also posts those entries into the host company and reads back
 * CDN.VatNag, CDN.VatTab and CDN.DokKodyJPKV7. Each test gets a host refilled by the constructor
 * and a temporary folder removed in Dispose, with logins taken from the shared fixture. Malformed
 * files must be refused, either by an exception or a message naming the record, and must leave no
 * entries.
 */
using ADODB;
using Common.Enums;
using Common.Migrations.RvatConverters.Insert2Optima;
using Common.Migrations.RvatConverters.JPK32Optima;
using Common.Migrations.RvatConverters.Kamsoft2Optima;
using Common.Optima;
using Common.Optima.Creators;
using Common.Optima.Tests;
using Meltalix.Data.ProgramFkItems;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Common.Migrations.Tests
{
    /// <summary>
    /// Other programs' files converted into VAT register entries and posted to the Optima
    /// stand-in with its own creator, as the import dialog does.
    /// </summary>
    [Collection("Migrations")]
    public class ConvertersTests : IDisposable
    {
        private readonly MigrationsFixture fx;
        /// <summary>
        /// A new GUID in the folder name keeps each test instance's files apart.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "meltalix-migrations-" + Guid.NewGuid().ToString("N"));

        public ConvertersTests(MigrationsFixture fx)
        {
            this.fx = fx;
            // xUnit builds a new instance for each test, so the host is refilled before every
            // test.
            MigrationsFixture.FillHost();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // Posts the entries as the import dialog does: registers and payment chosen, the contractor
        // added first when the program lacks it.
        private static void Zaksieguj(OptimaClass optima, System.Collections.Generic.List<RejestrVatItem> rejestry)
        {
            var creator = new RejestrVatCretor(optima);
            foreach (var r in rejestry)
            {
                // Any type other than purchase goes to the sales register; both names match the
                // registers FillHost creates.
                r.Rejestr = r.TypRejestru == TypRejestru.Zakup ? "ZAKUP" : "SPRZEDAŻ";
                // An entry without a payment method gets przelew, which is payment method 1 in the
                // host.
                if (string.IsNullOrEmpty(r.FormaPlatnosci))
                    r.FormaPlatnosci = "przelew";
                // The contractor must exist before its entry is posted; it is looked up by
                // Akronim.
                if (!optima.KontrahentKodExist(r.Kontrahent.Akronim))
                {
                    var pc = new PodmiotOptimaCreator(optima);
                    Assert.True(pc.Create(r.Kontrahent), pc.Error);
                }
                // The creator's Error becomes the assertion message when posting fails.
                Assert.True(creator.Create(r), creator.Error);
            }
        }

        [Fact]
        public void Epp_PurchaseAndSaleConvertedAndPosted()
        {
            var optima = fx.Zalogowany();
            var conv = new RvatInsertMain(optima);

            // "0" as the INFO block's second field makes the file a document export, which the
            // converter accepts.
            conv.Load(Pliki.Epp(dir, "0"));

            Assert.Equal(2, conv.Rejestry.Count);
            var fz = conv.Rejestry.Single(r => r.TypRejestru == TypRejestru.Zakup);
            Assert.Equal("FV/123/2024", fz.NumerDokumentu);
            Assert.Equal("5260250274", fz.Kontrahent.NIP);
            Assert.Equal(new DateTime(2024, 3, 15), fz.DataZaplaty);
            // Rates 23 and 8 map to host rate IDs 11 and 12, as set by FillHost's CfgStawki rows.
            Assert.Equal(new[] { 11, 12 }, fz.Pozycje.Select(p => p.IDStawkaVat));
            var fs = conv.Rejestry.Single(r => r.TypRejestru == TypRejestru.Sprzedaz);
            Assert.Equal("MPP", fs.KodyJpkVat.Single().Kod);

            Zaksieguj(optima, conv.Rejestry);

            // The purchase, posted first, is expected at the lower ID, and the sale after it.
            Recordset nag = optima.GetOptimaValue("select VaN_VaNID, VaN_Dokument, VaN_Rejestr, VaN_Typ, VaN_FPlID from CDN.VatNag order by VaN_VaNID");
            Assert.Equal(2, nag.RecordCount);
            Assert.Equal("FV/123/2024", nag.Fields["VaN_Dokument"].Value);
            Assert.Equal("ZAKUP", nag.Fields["VaN_Rejestr"].Value);
            // FPl 1 is przelew from the purchase record; the sale's gotówka gives 2.
            Assert.Equal(1, Convert.ToInt32(nag.Fields["VaN_FPlID"].Value));
            var idFz = nag.Fields["VaN_VaNID"].Value;
            nag.MoveNext();
            Assert.Equal("FS 7/2024", nag.Fields["VaN_Dokument"].Value);
            // Typ 2 is the sales type, the same as CGr_Typ of the SPRZEDAŻ register.
            Assert.Equal(2, Convert.ToInt32(nag.Fields["VaN_Typ"].Value));
            Assert.Equal(2, Convert.ToInt32(nag.Fields["VaN_FPlID"].Value));
            // Sorting by net descending puts the 100.00 row before the 50.00 one.
            Recordset poz = optima.GetOptimaValue("select VaT_Netto, VaT_VAT, VaT_StawkaID from CDN.VatTab where VaT_VaNID = " + idFz + " order by VaT_Netto desc");
            Assert.Equal(2, poz.RecordCount);
            Assert.Equal(100m, poz.Fields["VaT_Netto"].Value);
            Assert.Equal(11, Convert.ToInt32(poz.Fields["VaT_StawkaID"].Value));
            Recordset kody = optima.GetOptimaValue("select DKV7_KV7ID from CDN.DokKodyJPKV7");
            Assert.Equal(1, kody.RecordCount);
            // 21 is the MPP code seeded by FillHost; only the sale carries flags, so there is one
            // row.
            Assert.Equal(21, Convert.ToInt32(kody.Fields["DKV7_KV7ID"].Value));
        }

        [Fact]
        public void Epp_NotADocumentExportIsReportedAndGivesNoEntries()
        {
            var optima = fx.Zalogowany();
            var conv = new RvatInsertMain(optima);
            var plik = Pliki.Epp(dir, "1");

            // MessageBoxCloser closes the message box the converter shows and keeps its text;
            // DoEvents lets that happen before the assert.
            using (var closer = new MessageBoxCloser())
            {
                conv.Load(plik);
                Application.DoEvents();
                Assert.Contains(closer.Texts, t => t.Contains("musi być eksportem dokumentów"));
            }
            Assert.Empty(conv.Rejestry);
        }

        /// <summary>
        /// JPK_VAT flags of a newer EPP with more flag columns than the codes known here (WSTO_EE
        /// set): the known flag (MPP) is kept.
        /// </summary>
        [Fact]
        public void Epp_JpkFlagsOfNewerLayoutKept()
        {
            var optima = fx.Zalogowany();
            var conv = new RvatInsertMain(optima);

            // Thirty flag columns instead of 27: column 13 (MPP) is set, and column 29 lies beyond
            // the known list.
            conv.Load(Pliki.Epp(dir, "0", Enumerable.Range(1, 30).Select(i => i == 13 || i == 29 ? "1" : "0").ToArray()));

            var fs = conv.Rejestry.Single(r => r.TypRejestru == TypRejestru.Sprzedaz);
            Assert.Equal("MPP", fs.KodyJpkVat.Single().Kod);
        }

        /// <summary>
        /// A JPK_VAT flag that is not a number: the file is refused with the record named, not
        /// read without the document's flags.
        /// </summary>
        [Fact]
        public void Epp_JpkFlagNotANumberIsReported()
        {
            var optima = fx.Zalogowany();
            var conv = new RvatInsertMain(optima);
            // Column 15 holds T instead of a digit, while column 13 still marks MPP.
            var plik = Pliki.Epp(dir, "0", Enumerable.Range(1, 27).Select(i => i == 13 ? "1" : i == 15 ? "T" : "0").ToArray());

            var e = Assert.Throws<Exception>(() => conv.Load(plik));
            // The record is named by its key, which is the document type and number as written in
            // the flags row.
            Assert.Contains("FS FS 7/2024", e.Message);
        }

        /// <summary>
        /// A contractor record shorter than the layout read here (no country): the file is refused
        /// with the record named, not read with the contractor missing from its documents.
        /// </summary>
        [Fact]
        public void Epp_ShortContractorRecordIsReported()
        {
            var conv = new RvatInsertMain(fx.Zalogowany());
            var plik = Pliki.Epp(dir, "0");
            // Removing ,"Polska" leaves the contractor record with 27 fields instead of 28. The
            // file is read and written back in code page 1250 so its Polish letters survive.
            File.WriteAllText(plik, File.ReadAllText(plik, Encoding.GetEncoding(1250)).Replace(",\"Polska\"", ""), Encoding.GetEncoding(1250));

            var e = Assert.Throws<Exception>(() => conv.Load(plik));
            Assert.Contains("BETA", e.Message);
        }

        // The host's exempt rate (ZW, ID 15), which Optima lists beside the numbered rates.
        private static void DodajStawkeZw()
        {
            // Opens a new connection to the company database; it runs after the constructor's
            // FillHost, so the rate goes into the refilled host.
            new Connection(MigrationsFixture.Baza).Execute("INSERT INTO CDN.CfgStawki (Kon_KonID, Kon_Symbol, Kon_Stawka, Kon_KodKraju) VALUES (15, 'ZW', '0.00', 'PL')");
        }

        /// <summary>
        /// A Kamsoft register with exempt and 0% amounts: their gross is their net, so the entry's
        /// gross is its net plus VAT, and the exempt line is marked exempt.
        /// </summary>
        [Fact]
        public void Kamsoft_ExemptAndZeroRateGrossIsTheirNet()
        {
            DodajStawkeZw();
            var conv = new RvatKamsoftMain(fx.Zalogowany());

            // The row has net ZW 100.00, net 23% 200.00 with VAT 46.00, net 0% 50.00, and "-" for
            // the other rates. Gross is 100 + 200 + 46 + 50 = 396, which is net 350 plus VAT 46.
            conv.Load(Pliki.Kamsoft(dir, "1;FS 1/2024;2024-03-15;7;100.00;200.00;46.00;-;-;-;-;50.00"));

            var r = conv.Rejestry.Single();
            Assert.Equal(396m, r.BruttoRazem);
            Assert.Equal(StawkiVAT.ZW, r.Pozycje.Single(p => p.IDStawkaVat == 15).StawkaVatSymbol);
        }

        /// <summary>
        /// Two Kamsoft registers of the same counterparty share one counterparty, not one copy each.
        /// </summary>
        [Fact]
        public void Kamsoft_RegistersOfOneCounterpartyShareIt()
        {
            var conv = new RvatKamsoftMain(fx.Zalogowany());

            conv.Load(Pliki.Kamsoft(dir, "1;FS 1/2024;2024-03-15;7;-;200.00;46.00;-;-;-;-;-", "2;FS 2/2024;2024-03-20;7;-;100.00;23.00;-;-;-;-;-"));

            Assert.Equal(2, conv.Rejestry.Count);
            // Assert.Same requires the very same object, not two equal copies.
            Assert.Same(conv.Rejestry[0].Kontrahent, conv.Rejestry[1].Kontrahent);
        }

        /// <summary>
        /// Two Insignum sales of the same contractor share one contractor, not one copy each.
        /// </summary>
        [Fact]
        public void Insignum_SalesOfOneContractorShareIt()
        {
            var conv = new RvatInsignumMain(fx.Zalogowany());

            // Two sales of contractor BETA: FS 1/2024 at 23 and FS 2/2024 at 8.
            conv.Load(Pliki.Insignum(dir, "23", "8"));

            Assert.Equal(2, conv.Rejestry.Count);
            Assert.Same(conv.Rejestry[0].Kontrahent, conv.Rejestry[1].Kontrahent);
        }

        /// <summary>
        /// An Insignum item whose rate symbol is the exempt text: matched to the exempt rate, not to
        /// 0%.
        /// </summary>
        [Fact]
        public void Insignum_ExemptItemGetsTheExemptRate()
        {
            DodajStawkeZw();
            var conv = new RvatInsignumMain(fx.Zalogowany());

            // zw must resolve to rate ID 15 added above, not to 14, the 0.00 % rate.
            conv.Load(Pliki.Insignum(dir, "zw"));

            var p = conv.Rejestry.Single().Pozycje.Single();
            Assert.Equal(15, p.IDStawkaVat);
            Assert.Equal(StawkiVAT.ZW, p.StawkaVatSymbol);
        }

        [Fact]
        public void JpkFa_SalesInvoicesConvertedAndPosted()
        {
            var optima = fx.Zalogowany();
            var plik = Path.Combine(dir, "jpk_fa.xml");
            File.WriteAllText(plik, Pliki.Fa4);
            var conv = new Jpk_FARvatMain(optima);

            conv.Load(plik);

            Assert.Equal(new[] { "FA/1/2024", "FA/2/2024" }, conv.Rejestry.Select(r => r.NumerDokumentu));
            var fa1 = conv.Rejestry[0];
            Assert.Equal("6760001045", fa1.Kontrahent.NIP);
            var p = fa1.Pozycje.Single();
            // The two 23% rows of FA/1/2024, 200.00 and 50.00, are summed into one item of 250.
            // VAT 57.50 is the invoice's P_14_1, and rate ID 11 is the 23% rate.
            Assert.Equal(250m, p.Netto);
            Assert.Equal(57.5m, p.VAT);
            Assert.Equal(11, p.IDStawkaVat);

            Zaksieguj(optima, conv.Rejestry);

            Recordset nag = optima.GetOptimaValue("select VaN_VaNID, VaN_Dokument, VaN_Rejestr, VaN_Typ from CDN.VatNag order by VaN_VaNID");
            Assert.Equal(2, nag.RecordCount);
            Assert.Equal("SPRZEDAŻ", nag.Fields["VaN_Rejestr"].Value);
            Assert.Equal(2, Convert.ToInt32(nag.Fields["VaN_Typ"].Value));
            nag.MoveNext();
            Recordset poz = optima.GetOptimaValue("select VaT_Netto, VaT_VAT, VaT_StawkaID from CDN.VatTab where VaT_VaNID = " + nag.Fields["VaN_VaNID"].Value);
            Assert.Equal(1, poz.RecordCount);
            // FA/2/2024 has one 8% item with VAT 8.00 at rate ID 12.
            Assert.Equal(8m, poz.Fields["VaT_VAT"].Value);
            Assert.Equal(12, Convert.ToInt32(poz.Fields["VaT_StawkaID"].Value));
        }

        [Fact]
        public void JpkFa_OlderVersionReadByItsOwnConverter()
        {
            var optima = fx.Zalogowany();
            var plik = Path.Combine(dir, "jpk_fa3.xml");
            // The namespace date and kodSystemowy are switched to version 3; the same Load call
            // must still read this layout.
            File.WriteAllText(plik, Pliki.Fa4.Replace("2022/02/17/02171", "2019/09/27/09271").Replace("JPK_FA (4)", "JPK_FA (3)"));
            var conv = new Jpk_FARvatMain(optima);

            conv.Load(plik);

            Assert.Equal(2, conv.Rejestry.Count);
            Assert.Equal(new[] { 250m, 100m }, conv.Rejestry.Select(r => r.Pozycje.Single().Netto));
            Assert.Equal(new[] { 11, 12 }, conv.Rejestry.Select(r => r.Pozycje.Single().IDStawkaVat));
        }

        [Fact]
        public void Symfonia_AmountWithDecimalPointReadAsIs()
        {
            var poz = new Common.Migrations.RvatConverters.Symfonia2Optima.SymfoniaRejestrPozycja(new[] { "wartosc=12.50", "Stawka=23" });

            poz.LoadData();

            // The decimal point is read as a separator, so the value stays 12.50 and does not
            // become 1250.
            Assert.Equal(12.50m, poz.Wartosc);
            Assert.Equal(23m, poz.Stawka);
        }

        [Fact]
        public void JpkFa_MalformedFileIsRefused()
        {
            var optima = fx.Zalogowany();
            var plik = Path.Combine(dir, "zly.xml");
            // One row's net is a word, so reading the file fails.
            File.WriteAllText(plik, Pliki.Fa4.Replace("<P_11>100.00</P_11>", "<P_11>sto</P_11>"));
            var conv = new Jpk_FARvatMain(optima);

            var ex = Assert.Throws<Exception>(() => conv.Load(plik));

            Assert.Equal("Błąd konwersji pliku JPK_FA", ex.Message);
            // Entries read before the failure do not stay in the list.
            Assert.Empty(conv.Rejestry);
        }
    }
}
