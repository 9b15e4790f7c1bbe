using ADODB;
using Common.Enums;
using Common.Migrations.RvatConverters.Insert2Optima;
using Common.Migrations.RvatConverters.JPK32Optima;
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
        private readonly string dir = Path.Combine(Path.GetTempPath(), "meltalix-migrations-" + Guid.NewGuid().ToString("N"));

        public ConvertersTests(MigrationsFixture fx)
        {
            this.fx = fx;
            MigrationsFixture.FillHost();
            var db = new Connection(MigrationsFixture.Baza);
            db.Execute("INSERT INTO CDN.KodyJPKV7 (KV7_KV7ID, KV7_Kod, KV7_Opis, KV7_Rodzaj, KV7_Typ, KV7_ZjeID) VALUES (21, 'MPP', 'Mechanizm podzielonej płatności', 2, 0, 0)");
            db.Execute("INSERT INTO CDN.KodyJPKV7 (KV7_KV7ID, KV7_Kod, KV7_Opis, KV7_Rodzaj, KV7_Typ, KV7_ZjeID) VALUES (22, 'GTU_01', 'Napoje alkoholowe', 1, 1, 0)");
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // One EPP record: fields at the given positions, the rest empty.
        private static string Rekord(int liczbaPol, params (int poz, string wartosc)[] pola)
        {
            var r = Enumerable.Repeat(string.Empty, liczbaPol).ToArray();
            foreach (var p in pola)
                r[p.poz] = p.wartosc;
            return string.Join(",", r);
        }

        private string PlikEpp(string celEksportu)
        {
            var sb = new StringBuilder();
            sb.Append("[INFO]\r\n");
            sb.Append($"\"1.05\",{celEksportu},1250,\"Subiekt GT\",\"SUB\",\"Sklep\",\"Sklep Testowy Sp. z o.o.\"\r\n\r\n");
            sb.Append("[NAGLOWEK]\r\n\"KONTRAHENCI\"\r\n\r\n[ZAWARTOSC]\r\n");
            sb.Append(Rekord(28, (0, "2"), (1, "\"BETA\""), (3, "\"Beta Sp. z o.o.\""), (4, "\"Warszawa\""), (5, "\"00-950\""), (6, "\"Prosta 5\""), (7, "\"5260250274\""), (12, "\"biuro@beta.pl\""), (27, "\"Polska\"")) + "\r\n\r\n");
            sb.Append("[NAGLOWEK]\r\n");
            sb.Append(Rekord(34, (0, "\"FZ\""), (6, "\"FV/123/2024\""), (11, "\"BETA\""), (21, "20240315000000"), (33, "\"przelew\"")) + "\r\n\r\n");
            sb.Append("[ZAWARTOSC]\r\n");
            sb.Append("\"23\",23.0000,100.0000,23.0000,123.0000\r\n");
            sb.Append("\"8\",8.0000,50.0000,4.0000,54.0000\r\n\r\n");
            sb.Append("[NAGLOWEK]\r\n");
            sb.Append(Rekord(34, (0, "\"FS\""), (6, "\"FS 7/2024\""), (11, "\"BETA\""), (21, "20240320000000"), (33, "\"gotówka\"")) + "\r\n\r\n");
            sb.Append("[ZAWARTOSC]\r\n");
            sb.Append("\"23\",23.0000,200.0000,46.0000,246.0000\r\n\r\n");
            sb.Append("[NAGLOWEK]\r\n\"DOKUMENTYZNACZNIKIJPKVAT\"\r\n\r\n[ZAWARTOSC]\r\n");
            // flags: column i is code i-1 of the converter's list; MPP is column 13
            sb.Append("\"FS FS 7/2024\"," + string.Join(",", Enumerable.Range(1, 27).Select(i => i == 13 ? "1" : "0")) + "\r\n");
            var plik = Path.Combine(dir, "dokumenty.epp");
            File.WriteAllText(plik, sb.ToString(), Encoding.GetEncoding(1250));
            return plik;
        }

        // Posts the entries as the import dialog does: registers and payment chosen, the contractor
        // added first when the program lacks it.
        private static void Zaksieguj(OptimaClass optima, System.Collections.Generic.List<RejestrVatItem> rejestry)
        {
            var creator = new RejestrVatCretor(optima);
            foreach (var r in rejestry)
            {
                r.Rejestr = r.TypRejestru == TypRejestru.Zakup ? "ZAKUP" : "SPRZEDAŻ";
                if (string.IsNullOrEmpty(r.FormaPlatnosci))
                    r.FormaPlatnosci = "przelew";
                if (!optima.KontrahentKodExist(r.Kontrahent.Akronim))
                {
                    var pc = new PodmiotOptimaCreator(optima);
                    Assert.True(pc.Create(r.Kontrahent), pc.Error);
                }
                Assert.True(creator.Create(r), creator.Error);
            }
        }

        [Fact]
        public void Epp_PurchaseAndSaleConvertedAndPosted()
        {
            var optima = fx.Zalogowany();
            var conv = new RvatInsertMain(optima);

            conv.Load(PlikEpp("0"));

            Assert.Equal(2, conv.Rejestry.Count);
            var fz = conv.Rejestry.Single(r => r.TypRejestru == TypRejestru.Zakup);
            Assert.Equal("FV/123/2024", fz.NumerDokumentu);
            Assert.Equal("5260250274", fz.Kontrahent.NIP);
            Assert.Equal(new DateTime(2024, 3, 15), fz.DataZaplaty);
            Assert.Equal(new[] { 11, 12 }, fz.Pozycje.Select(p => p.IDStawkaVat));
            var fs = conv.Rejestry.Single(r => r.TypRejestru == TypRejestru.Sprzedaz);
            Assert.Equal("MPP", fs.KodyJpkVat.Single().Kod);

            Zaksieguj(optima, conv.Rejestry);

            Recordset nag = optima.GetOptimaValue("select VaN_VaNID, VaN_Dokument, VaN_Rejestr, VaN_Typ, VaN_FPlID from CDN.VatNag order by VaN_VaNID");
            Assert.Equal(2, nag.RecordCount);
            Assert.Equal("FV/123/2024", nag.Fields["VaN_Dokument"].Value);
            Assert.Equal("ZAKUP", nag.Fields["VaN_Rejestr"].Value);
            Assert.Equal(1, Convert.ToInt32(nag.Fields["VaN_FPlID"].Value));
            var idFz = nag.Fields["VaN_VaNID"].Value;
            nag.MoveNext();
            Assert.Equal("FS 7/2024", nag.Fields["VaN_Dokument"].Value);
            Assert.Equal(2, Convert.ToInt32(nag.Fields["VaN_Typ"].Value));
            Assert.Equal(2, Convert.ToInt32(nag.Fields["VaN_FPlID"].Value));
            Recordset poz = optima.GetOptimaValue("select VaT_Netto, VaT_VAT, VaT_StawkaID from CDN.VatTab where VaT_VaNID = " + idFz + " order by VaT_Netto desc");
            Assert.Equal(2, poz.RecordCount);
            Assert.Equal(100m, poz.Fields["VaT_Netto"].Value);
            Assert.Equal(11, Convert.ToInt32(poz.Fields["VaT_StawkaID"].Value));
            Recordset kody = optima.GetOptimaValue("select DKV7_KV7ID from CDN.DokKodyJPKV7");
            Assert.Equal(1, kody.RecordCount);
            Assert.Equal(21, Convert.ToInt32(kody.Fields["DKV7_KV7ID"].Value));
        }

        [Fact]
        public void Epp_NotADocumentExportIsReportedAndGivesNoEntries()
        {
            var optima = fx.Zalogowany();
            var conv = new RvatInsertMain(optima);
            var plik = PlikEpp("1");

            using (var closer = new MessageBoxCloser())
            {
                conv.Load(plik);
                Application.DoEvents();
                Assert.Contains(closer.Texts, t => t.Contains("musi być eksportem dokumentów"));
            }
            Assert.Empty(conv.Rejestry);
        }

        private const string Fa4 = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<JPK xmlns=""http://jpk.mf.gov.pl/wzor/2022/02/17/02171/"" xmlns:etd=""http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/"">
  <Naglowek>
    <KodFormularza kodSystemowy=""JPK_FA (4)"" wersjaSchemy=""1-0"">JPK_FA</KodFormularza>
    <WariantFormularza>4</WariantFormularza>
    <CelZlozenia>1</CelZlozenia>
    <DataWytworzeniaJPK>2024-04-02T10:00:00</DataWytworzeniaJPK>
    <DataOd>2024-03-01</DataOd>
    <DataDo>2024-03-31</DataDo>
    <KodUrzedu>1471</KodUrzedu>
  </Naglowek>
  <Podmiot1>
    <IdentyfikatorPodmiotu>
      <NIP>5260001246</NIP>
      <PelnaNazwa>Sklep Testowy Sp. z o.o.</PelnaNazwa>
    </IdentyfikatorPodmiotu>
    <AdresPodmiotu>
      <etd:KodKraju>PL</etd:KodKraju>
      <etd:Wojewodztwo>mazowieckie</etd:Wojewodztwo>
      <etd:Powiat>Warszawa</etd:Powiat>
      <etd:Gmina>Warszawa</etd:Gmina>
      <etd:NrDomu>1</etd:NrDomu>
      <etd:Miejscowosc>Warszawa</etd:Miejscowosc>
      <etd:KodPocztowy>00-001</etd:KodPocztowy>
    </AdresPodmiotu>
  </Podmiot1>
  <Faktura>
    <KodWaluty>PLN</KodWaluty>
    <P_1>2024-03-05</P_1>
    <P_2A>FA/1/2024</P_2A>
    <P_3A>Gamma S.A.</P_3A>
    <P_3B>ul. Polna 2, 30-001 Kraków</P_3B>
    <P_3C>Sklep Testowy Sp. z o.o.</P_3C>
    <P_3D>ul. Długa 1, 00-001 Warszawa</P_3D>
    <P_5B>6760001045</P_5B>
    <P_13_1>250.00</P_13_1>
    <P_14_1>57.50</P_14_1>
    <P_15>307.50</P_15>
    <RodzajFaktury>VAT</RodzajFaktury>
  </Faktura>
  <Faktura>
    <KodWaluty>PLN</KodWaluty>
    <P_1>2024-03-12</P_1>
    <P_2A>FA/2/2024</P_2A>
    <P_3A>Delta Sp. j.</P_3A>
    <P_3B>ul. Leśna 3, 80-001 Gdańsk</P_3B>
    <P_5B>5830001041</P_5B>
    <P_13_2>100.00</P_13_2>
    <P_14_2>8.00</P_14_2>
    <P_15>108.00</P_15>
    <RodzajFaktury>VAT</RodzajFaktury>
  </Faktura>
  <FakturaCtrl>
    <LiczbaFaktur>2</LiczbaFaktur>
    <WartoscFaktur>415.50</WartoscFaktur>
  </FakturaCtrl>
  <FakturaWiersz>
    <P_2B>FA/1/2024</P_2B>
    <P_7>Usługa A</P_7>
    <P_11>200.00</P_11>
    <P_12>23</P_12>
  </FakturaWiersz>
  <FakturaWiersz>
    <P_2B>FA/1/2024</P_2B>
    <P_7>Usługa B</P_7>
    <P_11>50.00</P_11>
    <P_12>23</P_12>
  </FakturaWiersz>
  <FakturaWiersz>
    <P_2B>FA/2/2024</P_2B>
    <P_7>Książka</P_7>
    <P_11>100.00</P_11>
    <P_12>8</P_12>
  </FakturaWiersz>
  <FakturaWierszCtrl>
    <LiczbaWierszyFaktur>3</LiczbaWierszyFaktur>
    <WartoscWierszyFaktur>350.00</WartoscWierszyFaktur>
  </FakturaWierszCtrl>
</JPK>";

        [Fact]
        public void JpkFa_SalesInvoicesConvertedAndPosted()
        {
            var optima = fx.Zalogowany();
            var plik = Path.Combine(dir, "jpk_fa.xml");
            File.WriteAllText(plik, Fa4);
            var conv = new Jpk_FARvatMain(optima);

            conv.Load(plik);

            Assert.Equal(new[] { "FA/1/2024", "FA/2/2024" }, conv.Rejestry.Select(r => r.NumerDokumentu));
            var fa1 = conv.Rejestry[0];
            Assert.Equal("6760001045", fa1.Kontrahent.NIP);
            var p = fa1.Pozycje.Single();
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
            Assert.Equal(8m, poz.Fields["VaT_VAT"].Value);
            Assert.Equal(12, Convert.ToInt32(poz.Fields["VaT_StawkaID"].Value));
        }

        [Fact]
        public void JpkFa_OlderVersionReadByItsOwnConverter()
        {
            var optima = fx.Zalogowany();
            var plik = Path.Combine(dir, "jpk_fa3.xml");
            File.WriteAllText(plik, Fa4.Replace("2022/02/17/02171", "2019/09/27/09271").Replace("JPK_FA (4)", "JPK_FA (3)"));
            var conv = new Jpk_FARvatMain(optima);

            conv.Load(plik);

            Assert.Equal(2, conv.Rejestry.Count);
            Assert.Equal(new[] { 250m, 100m }, conv.Rejestry.Select(r => r.Pozycje.Single().Netto));
            Assert.Equal(new[] { 11, 12 }, conv.Rejestry.Select(r => r.Pozycje.Single().IDStawkaVat));
        }

        [Fact]
        public void JpkFa_MalformedFileIsRefused()
        {
            var optima = fx.Zalogowany();
            var plik = Path.Combine(dir, "zly.xml");
            File.WriteAllText(plik, Fa4.Replace("<P_11>100.00</P_11>", "<P_11>sto</P_11>"));
            var conv = new Jpk_FARvatMain(optima);

            var ex = Assert.Throws<Exception>(() => conv.Load(plik));

            Assert.Equal("Błąd konwersji pliku JPK_FA", ex.Message);
            Assert.Empty(conv.Rejestry);
        }
    }
}
