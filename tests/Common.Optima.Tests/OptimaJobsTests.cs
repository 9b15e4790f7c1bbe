/*
 * Exercises OptimaClass and its helpers against the host that FillHost rebuilds before each test:
 * login failures, contractor lookup and creation, adding a VAT register entry built from an OCR
 * invoice, and printing. Most tests log in through Zalogowany and hand the logged-in OptimaClass
 * to a creator or printer. They then check the result through its error text or by reading the
 * host tables back. Printing writes a PDF whose text is pulled out with the pdftotext tool. A
 * MessageBoxCloser keeps the failing print from blocking on a message box.
 */
using ADODB;
using Common.Enums;
using Common.Optima.Creators;
using DalreFen.DaneFaktury;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Common.Optima.Tests
{
    [Collection("Optima")]
    public class OptimaJobsTests
    {
        private readonly OptimaFixture fx;

        public OptimaJobsTests(OptimaFixture fx)
        {
            this.fx = fx;
            OptimaFixture.FillHost();
        }

        /// <summary>
        /// Logs in with the fixture's company, operator and password, and fails the test with the
        /// OptimaClass error when Zaloguj returns false.
        /// </summary>
        private OptimaClass Zalogowany()
        {
            var optima = new OptimaClass();
            optima.Init(fx.Context);
            Assert.True(optima.Zaloguj(string.Empty, OptimaFixture.Firma, OptimaFixture.Operator, OptimaFixture.Haslo, false, null, out string err), optima.Error?.ToString());
            return optima;
        }

        [Fact]
        public void Zaloguj_WrongPasswordIsRefused()
        {
            var optima = new OptimaClass();
            optima.Init(fx.Context);

            bool ok = optima.Zaloguj(string.Empty, OptimaFixture.Firma, OptimaFixture.Operator, "zle", false, null, out string err);

            Assert.False(ok);
            Assert.Contains("hasło", optima.Error.Message);
            // A refused login leaves no company selected.
            Assert.Null(optima.Firma);
        }

        [Fact]
        public void Zaloguj_UnknownCompanyIsRefusedBeforeTheHost()
        {
            var optima = new OptimaClass();
            optima.Init(fx.Context);

            Assert.False(optima.Zaloguj(string.Empty, "NIE_MA_TAKIEJ", OptimaFixture.Operator, OptimaFixture.Haslo, false, null, out string err));
            // The refusal is reported in the out error text, which names the missing company.
            Assert.Contains("NIE_MA_TAKIEJ", err);
        }

        [Fact]
        public void Kontrahenci_FoundByNipAndAddedByTheCreator()
        {
            var optima = Zalogowany();
            Assert.Equal(1, optima.GetKontrahent("7010002137").ID);
            // The purchase category is resolved from Knt_KatZakID = 1 to the Kategorie row coded
            // TOWARY.
            Assert.Equal("TOWARY", optima.KontrahenciList.Single().KategoriaZakupu.Kod);

            var creator = new PodmiotOptimaCreator(optima);
            var nowy = new KontrahentItem { Akronim = "BETA", Nazwa = "Beta Sp. z o.o.", NIP = "5260250274", Miejscowosc = "Kraków", Email = "beta@beta.pl" };

            Assert.True(creator.Create(nowy), creator.Error);

            // IdFk is the new contractor's id as text. ALFA holds id 1, so BETA gets 2 and is then
            // found by its NIP.
            Assert.Equal("2", creator.IdFk);
            Assert.True(optima.KontrahentKodExist("BETA"));
            Assert.Equal(2, optima.GetKontrahent("5260250274").ID);
            // After GetKontrahenci the list holds both contractors, which are sorted by acronym
            // here before comparing.
            optima.GetKontrahenci();
            Assert.Equal(new[] { "ALFA", "BETA" }, optima.KontrahenciList.Select(k => k.Akronim).OrderBy(a => a));
        }

        [Fact]
        public void PodmiotCreator_RefusesAnAcronymInUse()
        {
            var optima = Zalogowany();
            var creator = new PodmiotOptimaCreator(optima);

            Assert.False(creator.Create(new KontrahentItem { Akronim = "ALFA", Nazwa = "Inna Alfa", NIP = "5260250274" }));
            Assert.Contains("ALFA", creator.Error);
            // The refused creation writes nothing: the contractors table still holds only the
            // fixture's row.
            Assert.Equal(1, new Connection(OptimaFixture.Baza).Tabela("CDN.Kontrahenci").Rows.Count);
        }

        [Fact]
        public void RejestrVat_PurchaseInvoiceFromOcrIsAdded()
        {
            var optima = Zalogowany();
            var f = new Faktura();
            f.NrFaktury.NrFaktury = "FZ 7/03/2024";
            f.Data.Data = "05-03-2024";
            f.Termin.Name = "19-03-2024";
            f.Platnosc.Platnosc = "przelew";
            f.Rejestr = "ZAKUP";
            f.OkresVAT = "202403";
            f.RozliczajWDeklaracjiVAT = true;
            f.PozycjeFvat.PozycjaNr = new[]
            {
                new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVatId = "1", Kategoria = "TOWARY" },
                new NrPozycjiClass { LpPozycji = 2, KwotaNetto = 50m, KwotaVat = 4m, StawkaVatId = "2" }
            };
            var ki = (KontrahentItem)optima.KontrahenciList.Single();
            ki.AddByType = AddByType.NIP;
            // Marks the contractor to be matched by NIP, then Faktura2RejestrOptima turns the
            // invoice into a purchase register item for that contractor.
            var rejestr = (RejestrVatItem)f.Faktura2RejestrOptima(ki, TypRejestru.Zakup);

            var creator = new RejestrVatCretor(optima);
            Assert.True(creator.Create(rejestr), creator.Error);

            Assert.Equal(StatusDodaniarejestruVAT.OK, rejestr.StatusDodania);
            Recordset nag = optima.GetOptimaValue("select VaN_VaNID, VaN_Dokument, VaN_Rejestr, VaN_PodID, VaN_DeklRokMies, VaN_FPlID from CDN.VatNag");
            Assert.Equal(1, nag.RecordCount);
            Assert.Equal(creator.IdFk, nag.Fields["VaN_VaNID"].Value.ToString());
            Assert.Equal("FZ 7/03/2024", nag.Fields["VaN_Dokument"].Value);
            Assert.Equal("ZAKUP", nag.Fields["VaN_Rejestr"].Value);
            // PodID 1 is ALFA and FPlID 1 is the 'przelew' payment form, matching the invoice's
            // Platnosc text.
            Assert.Equal(1, nag.Fields["VaN_PodID"].Value);
            Assert.Equal(202403, nag.Fields["VaN_DeklRokMies"].Value);
            Assert.Equal(1, nag.Fields["VaN_FPlID"].Value);
            // Sorting by net amount in descending order puts the 100 position first and the 50
            // position second.
            Recordset poz = optima.GetOptimaValue("select VaT_Netto, VaT_VAT, VaT_StawkaID, VaT_KatID from CDN.VatTab where VaT_VaNID = " + creator.IdFk + " order by VaT_Netto desc");
            Assert.Equal(2, poz.RecordCount);
            Assert.Equal(100m, poz.Fields["VaT_Netto"].Value);
            Assert.Equal(1, poz.Fields["VaT_StawkaID"].Value);
            // Category 1 comes from the first position's Kategoria TOWARY. The second position
            // names no category.
            Assert.Equal(1, poz.Fields["VaT_KatID"].Value);
            poz.MoveNext();
            Assert.Equal(4m, poz.Fields["VaT_VAT"].Value);
            Assert.Equal(2, poz.Fields["VaT_StawkaID"].Value);
        }

        [Fact]
        public void OptimaWydruki_PrintsToAPdfFile()
        {
            var optima = Zalogowany();
            string def = Path.Combine(Path.GetTempPath(), "ZestawienieVAT.txt");
            File.WriteAllLines(def, new[] { "Zestawienie rejestru VAT", "Rejestr: ZAKUP" });
            var zmienne = new Dictionary<string, WydrukVar> { { "OKRES", new WydrukVar { Name = "OKRES", Value = "2024-03", VarType = VarType.Text } } };

            var w = new OptimaWydruki(optima);
            // The second argument names the output file, the third is a filter and the dictionary
            // holds the variables. The assertions below expect each of them in the PDF.
            WydrukResult r = w.DoPrint(def, "rejestr_202403", "VaN_RokMies = '202403'", zmienne);

            Assert.True(r.Ok, r.Message);
            Assert.True(File.Exists(w.FileName));
            Assert.Equal("rejestr_202403.pdf", Path.GetFileName(w.FileName));
            string text = PdfText(w.FileName);
            Assert.Contains("Zestawienie rejestru VAT", text);
            Assert.Contains("OKRES: 2024-03", text);
            Assert.Contains("VaN_RokMies = '202403'", text);
            File.Delete(w.FileName);
        }

        [Fact]
        public void OptimaWydruki_MissingDefinitionFails()
        {
            var optima = Zalogowany();
            var w = new OptimaWydruki(optima);
            // Any product message box that Print raises is closed within about 100 ms, so the test
            // does not hang on it.
            using (new MessageBoxCloser())
            {
                Assert.False(w.Print("1", "/tmp/nie-ma-takiego-wydruku.txt", Path.GetTempPath(), "x", "TrN_TrNID"));
            }
            Assert.Contains("nie-ma-takiego-wydruku", w.Error);
        }

        private static string PdfText(string file)
        {
            // pdftotext with '-' as its output writes the extracted text to standard output, which
            // is read to the end before waiting for exit.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }
    }
}
