/*
 * Checks several data readers and writers in Meltalix.Business: the JPK code list, and the Comma
 * VAT register export (its line layout, its quoting and the single-byte Polish letters in the
 * written file). It also covers the KEDU ZUSDRA reader, the XML invoice of the Lite import, and
 * the NBP exchange-rate client against a local HTTP server that answers for one day only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Common.Enums;
using Common.Functions;
using Meltalix.Business.Comma;
using Meltalix.Business.Kedu;
using Meltalix.Business.MeltalixLite;
using Meltalix.Business.RESTApi;
using Meltalix.Business.Sources;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Xunit;

namespace Meltalix.Business.Tests
{
    public class DataHelpersTests
    {
        [Fact]
        public void JpkCodesKeepTheirIdsAndGroups()
        {
            var codes = FkSources.KodyJpkList();
            // Ids run from 1 to 32 in list order.
            Assert.Equal(Enumerable.Range(1, 32), codes.Select(c => c.Id));
            Assert.All(codes.Take(13), c => Assert.Equal(JpkKodRodzaj.KodTowarowy, c.Rodzaj));
            // The 13th entry, at index 12, is GTU_13, the last of the product codes.
            Assert.Equal("GTU_13", codes[12].Kod);
        }

        [Fact]
        public void CommaLineSumsRatesAndFileIsWrittenInCodePage1250()
        {
            var entry = new RejestrVatItem
            {
                Rejestr = "ZAKUP",
                NumerDokumentu = "FV/1/2024",
                Kontrahent = new KontrahentItem { NIP = "526-000-12-46", Ulica = "Polna 1", Miejscowosc = "Kórnik" },
                DataZaplaty = new DateTime(2024, 3, 5),
                FormaPlatnosci = "przelewBankowy",
                Pozycje = new List<PozycjaRejestruItem>
                {
                    new PozycjaRejestruItem { Netto = 100m, StawkaVatSymbol = StawkiVAT.Stawka23 },
                    new PozycjaRejestruItem { Netto = 50m, StawkaVatSymbol = StawkiVAT.Stawka23 },
                    new PozycjaRejestruItem { Netto = 10m, StawkaVatSymbol = StawkiVAT.ZW }
                }
            };
            var comma = new CommaItem(new List<RejestrVatItem> { entry });

            string line = comma.ToString();
            // Dates print as yy/MM/dd. Only DataZaplaty is set, and that date fills both leading
            // date fields.
            Assert.StartsWith(",\"ZAKUP\",\"24/03/05\",\"24/03/05\",\"\",\"FV/1/2024\"", line);
            Assert.Contains(",3,\"24/03/05\",", line);
            // Lines at the same rate are summed: 100 + 50 = 150 net at 23.00 gives 34.50 VAT, and
            // the exempt 10 shows the rate 0.00.
            Assert.EndsWith(",0,23.00,150,34.50,1,0.00,10,0\n", line);

            string file = Path.GetTempFileName();
            comma.SaveToFile(file, false);
            // Decoding as code page 1250 shows which bytes were written: ó comes back as ˘, the
            // same 0xA2 byte that the acute-capitals test expects for ó.
            string written = Encoding.GetEncoding(1250).GetString(File.ReadAllBytes(file));
            Assert.Contains("\"K˘rnik\"", written);
            File.Delete(file);
        }

        [Fact]
        public void CommaLineDoublesQuotesInThePartnerName()
        {
            var kontrahent = new KontrahentItem { NIP = "5260001246", Ulica = "Polna 1", Miejscowosc = "Kalisz" };
            // UstawNazwe sets the name that the line prints.
            kontrahent.UstawNazwe("PHU \"Kowalski\" Sp. z o.o.");
            var entry = new RejestrVatItem
            {
                Rejestr = "ZAKUP",
                NumerDokumentu = "FV/3/2024",
                Kontrahent = kontrahent,
                FormaPlatnosci = "gotowka",
                Pozycje = new List<PozycjaRejestruItem> { new PozycjaRejestruItem { Netto = 10m, StawkaVatSymbol = StawkiVAT.Stawka23 } }
            };

            string line = new CommaItem(new List<RejestrVatItem> { entry }).ToString();
            // Quotes inside the name are doubled within the quoted field.
            Assert.Contains(",\"5260001246\",\"PHU \"\"Kowalski\"\" Sp. z o.o.\",\"\",\"Polna 1\",", line);
        }

        [Fact]
        public void CommaFileHoldsPolishCapitalsAsMazoviaCodes()
        {
            var entry = new RejestrVatItem
            {
                Rejestr = "ZAKUP",
                NumerDokumentu = "FV/2/2024",
                Kontrahent = new KontrahentItem { NIP = "5260001246", Ulica = "Ęko 1", Miejscowosc = "Łask" },
                Pozycje = new List<PozycjaRejestruItem> { new PozycjaRejestruItem { Netto = 10m, StawkaVatSymbol = StawkiVAT.Stawka23 } }
            };
            string file = Path.GetTempFileName();
            new CommaItem(new List<RejestrVatItem> { entry }).SaveToFile(file, false);
            // Each byte becomes the char with the same code, so byte values can be checked
            // directly.
            string written = new string(File.ReadAllBytes(file).Select(b => (char)b).ToArray());
            File.Delete(file);

            // Mazovia codes: Ł is 0x9C, Ę is 0x90.
            Assert.Contains("\"\u009Cask\"", written);
            Assert.Contains("\"\u0090ko 1\"", written);
        }

        [Fact]
        public void CommaFileHoldsAcuteCapitalsAsMazoviaCodes()
        {
            var entry = new RejestrVatItem
            {
                Rejestr = "ZAKUP",
                NumerDokumentu = "FV/4/2024",
                Kontrahent = new KontrahentItem { NIP = "5260001246", Ulica = "Źródlana 2", Miejscowosc = "Świdnica" },
                Pozycje = new List<PozycjaRejestruItem> { new PozycjaRejestruItem { Netto = 10m, StawkaVatSymbol = StawkiVAT.Stawka23 } }
            };
            string file = Path.GetTempFileName();
            new CommaItem(new List<RejestrVatItem> { entry }).SaveToFile(file, false);
            string written = new string(File.ReadAllBytes(file).Select(b => (char)b).ToArray());
            File.Delete(file);

            // Mazovia codes: Ś is 0x98, Ź is 0xA0.
            Assert.Contains("\"\u0098widnica\"", written);
            // The ó in Źródlana is written as 0xA2.
            Assert.Contains("\"\u00A0r\u00A2dlana 2\"", written);
        }

        [Fact]
        public void KeduReaderTakesPayerAndDeclarationFromZusdra()
        {
            string file = Path.Combine(Path.GetTempPath(), "kedu-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><KEDU xmlns=\"http://www.zus.pl/2022/KEDU_5_5\"><ZUSDRA id_bloku=\"1\">"
                + "<I><p1><p1>01</p1></p1><p2><p1>01</p1><p2>05-2024</p2></p2></I>"
                + "<II><p1>5260001246</p1><p2>123456785</p2><p6>Biuro Rachunkowe</p6></II></ZUSDRA></KEDU>");
            // Read fills the payer and declaration fields. The file is deleted right after, so the
            // values must be held by the reader.
            var reader = new KeduReader(file);
            reader.Read();
            File.Delete(file);

            Assert.Equal("5260001246", reader.NIPPlatnika);
            Assert.Equal("123456785", reader.RegonPlatnika);
            Assert.Equal("Biuro Rachunkowe", reader.NazwaPlatnika);
            Assert.Equal("01", reader.Numer);
            // The period "05-2024" comes back without its dash.
            Assert.Equal("052024", reader.Okres);
        }

        [Fact]
        public void LiteInvoiceIsReadFromXml()
        {
            // The id comes from the attribute and the date from data, in dd.MM.yyyy form.
            var invoice = Serialization.DeserializeXmlString<Faktura>("<?xml version=\"1.0\" encoding=\"utf-8\"?><Faktura id=\"7\">"
                + "<Kontrahent><nip>526-000-12-46</nip><nazwa>Firma</nazwa></Kontrahent><data>05.03.2024</data><nrfaktury>FV/7/2024</nrfaktury>"
                + "<Pozycje pozycjanr=\"1\"><kwotanetto>100.10</kwotanetto><stawkavat>23</stawkavat><kwotavat>23.02</kwotavat></Pozycje>"
                + "<Pozycje pozycjanr=\"2\"><kwotanetto>10</kwotanetto><stawkavat>zw</stawkavat><kwotavat>0</kwotavat></Pozycje></Faktura>");

            Assert.Equal(7, invoice.ID);
            Assert.Equal("FV/7/2024", invoice.NrFaktury);
            Assert.Equal(new DateTime(2024, 3, 5), invoice.DataDok);
            Assert.Equal("526-000-12-46", invoice.Kontrahent.NIP);
            // Gross is net plus VAT: 100.10 + 23.02 = 123.12, and the exempt line stays at 10.
            Assert.Equal(new[] { 123.12m, 10m }, invoice.PozycjeFvat.Select(p => p.KwotaBrutto));

            // DataDok parses Data on each read, so a date in another form throws only when it is
            // read.
            invoice.Data = "2024/03/05";
            Assert.Throws<Exception>(() => invoice.DataDok);
        }

        [Fact]
        public void NbpRateIsTakenFromTheLastPublishedDay()
        {
            const string tableA = "{\"table\":\"A\",\"currency\":\"euro\",\"code\":\"EUR\",\"rates\":[{\"no\":\"086/A/NBP/2024\",\"effectiveDate\":\"2024-05-02\",\"mid\":4.3213}]}";
            // The local server answers only the EUR request for one day and returns 404 for
            // everything else.
            using (var nbp = new LocalHttpStandIn((path, body) => path.StartsWith("/api/exchangerates/rates/A/EUR/2024-05-02")
                ? Tuple.Create(200, "application/json; charset=utf-8", tableA)
                : Tuple.Create(404, "text/plain", "404 NotFound - Not Found - Brak danych")))
            {
                // Points the client at the local server through the settings value, which stays
                // changed for the rest of the process.
                Properties.Settings.Default["Meltalix_Business_RESTApi_NBPRestApi"] = nbp.Url;

                // Asked for a day that has no table, the client steps back to the last published
                // one.
                var result = new NBPRestApi().GetKursFromDate("EUR", new DateTime(2024, 5, 5));
                Assert.Equal(4.3213m, result.Kurs);
                Assert.Equal(new DateTime(2024, 5, 2), result.Data);
                // Four requests fit one per day, from the day asked back three days to the one
                // that answers.
                Assert.Equal(4, nbp.Requests.Count);

                // USD is never answered, so the client gives up and throws with the currency in
                // the message.
                var ex = Assert.Throws<Exception>(() => new NBPRestApi().GetKursFromDate("USD", new DateTime(2024, 5, 5)));
                Assert.Contains("USD", ex.Message);
                // Eleven more requests are made before the client gives up.
                Assert.Equal(4 + 11, nbp.Requests.Count);
            }
        }
    }
}
