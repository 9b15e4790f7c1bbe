/*
 * Tests the currency features against a local HTTP handler built by Nbp(). SetNbpUrl points the
 * application at the handler's Url, and RunMain drives the converter or rates dialog. The handler
 * answers only one date for four currencies and returns 404 for everything else, so a date with no
 * table makes the application step back day by day. Each test counts the requests it made. The
 * assembly attribute turns off xUnit parallel runs, so tests that reset the NBP address and read
 * shared tables do not overlap.
 */
using Aml.View.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Business;
using Meltalix.Business.Tests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Aml.View.Tests
{
    public class WalutyTests
    {
        /// <summary>
        /// JSON template of a single-rate answer; Nbp() derives the other currencies from it by
        /// plain text replacement, so every currency reports the same table number.
        /// </summary>
        private const string KursEur = "{\"table\":\"A\",\"currency\":\"euro\",\"code\":\"EUR\",\"rates\":[{\"no\":\"086/A/NBP/2024\",\"effectiveDate\":\"2024-05-02\",\"mid\":4.3213}]}";

        /// <summary>
        /// NBP stand-in: table A published on 2 May 2024 only (EUR 4.3213, USD 4.0341, GBP 5.0480,
        /// CHF 4.4012); any other day or currency is 404.
        /// </summary>
        private static LocalHttpStandIn Nbp()
        {
            var kursy = new Dictionary<string, string> { { "EUR", "4.3213" }, { "USD", "4.0341" }, { "GBP", "5.0480" }, { "CHF", "4.4012" } };
            return new LocalHttpStandIn((path, body) =>
            {
                foreach (var k in kursy)
                {
                    // StartsWith lets a query string after the date still match. Any other date or
                    // currency code falls through to the 404 answer.
                    if (path.StartsWith("/api/exchangerates/rates/A/" + k.Key + "/2024-05-02"))
                        return Tuple.Create(200, "application/json", KursEur.Replace("EUR", k.Key).Replace("euro", "waluta " + k.Key).Replace("4.3213", k.Value));
                }
                return Tuple.Create(404, "text/plain", "404 NotFound - Not Found - Brak danych");
            });
        }

        /// <summary>
        /// Przelicznik walut from the menu: 100 EUR on Sunday 5 May 2024 is converted at the last
        /// published NBP rate (2 May, 4.3213) to 432.13 PLN.
        /// </summary>
        [Fact]
        public void PrzelicznikPrzeliczaKwotePoOstatnimKursieNbp()
        {
            // The handler is disposed at the end of each test, after the request count has been
            // read.
            using (var nbp = Nbp())
            {
                AmlFixture.SetNbpUrl(nbp.Url);
                decimal? kwotaPln = null;
                string kurs = null, wynik = null;
                var komunikaty = new List<string>();
                AmlFixture.RunMain((main, ctx) => AmlFixture.OpenModule(main, "Przelicznik walut"), f =>
                {
                    if (f is PrzelicznikWalutDialog dlg)
                    {
                        ((SpinEdit)AmlFixture.Find(f, "kwotaEdit")).Value = 100m;
                        ((ComboBoxEdit)AmlFixture.Find(f, "walutaEdit")).Text = "EUR";
                        ((DateEdit)AmlFixture.Find(f, "dataEdit")).EditValue = new DateTime(2024, 5, 5);
                        // Values are read right after the click, which expects the calculation to
                        // finish inside the click handler.
                        AmlFixture.Click(f, "obliczButton");
                        kwotaPln = dlg.KwotaPln;
                        kurs = AmlFixture.Find(f, "kursLabel").Text;
                        wynik = AmlFixture.Find(f, "wynikEdit").Text;
                        f.Close();
                        return true;
                    }
                    return false;
                }, komunikaty);

                Assert.Empty(komunikaty);
                // 100 × 4.3213 = 432.13 PLN.
                Assert.Equal(432.13m, kwotaPln);
                // Only the text up to the rate's integer digit is checked, so the culture's
                // decimal separator does not matter.
                Assert.Contains("z dnia 2024-05-02 (tabela 086/A/NBP/2024): 4", kurs);
                Assert.StartsWith("432", wynik);
                // The requested day and the two days before it get 404, and the third day back
                // answers. That is four requests, one per day tried.
                Assert.Equal(4, nbp.Requests.Count);
            }
        }

        /// <summary>
        /// A currency with no NBP rate in the 11 days before the date: the service's error is shown
        /// and no amount is given.
        /// </summary>
        [Fact]
        public void PrzelicznikBezKursuPokazujeBlad()
        {
            using (var nbp = Nbp())
            {
                AmlFixture.SetNbpUrl(nbp.Url);
                // kwotaPln starts at 1, so the Null assertion proves the dialog cleared the amount
                // rather than never setting it.
                decimal? kwotaPln = 1m;
                bool policzono = false;
                var komunikaty = new List<string>();
                AmlFixture.RunMain((main, ctx) => AmlFixture.OpenModule(main, "Przelicznik walut"), f =>
                {
                    // policzono makes sure the calculation is started once. The second branch
                    // waits for the error message before reading the amount and closing.
                    if (f is PrzelicznikWalutDialog dlg && !policzono)
                    {
                        policzono = true;
                        ((SpinEdit)AmlFixture.Find(f, "kwotaEdit")).Value = 50m;
                        ((ComboBoxEdit)AmlFixture.Find(f, "walutaEdit")).Text = "JPY";
                        ((DateEdit)AmlFixture.Find(f, "dataEdit")).EditValue = new DateTime(2024, 5, 5);
                        AmlFixture.Click(f, "obliczButton");
                        return true;
                    }
                    if (f is PrzelicznikWalutDialog dlg2 && komunikaty.Count == 1)
                    {
                        kwotaPln = dlg2.KwotaPln;
                        f.Close();
                        return true;
                    }
                    return false;
                }, komunikaty);

                Assert.Single(komunikaty);
                // The message prefix is matched exactly as the application writes it.
                Assert.StartsWith("Bład pobierania kursu dla waluty: JPY", komunikaty[0]);
                Assert.Null(kwotaPln);
                // JPY never gets a 200 answer, so the requested day and the ten days before it are
                // tried: 11 requests before the error is shown.
                Assert.Equal(11, nbp.Requests.Count);
            }
        }

        /// <summary>
        /// Kursy walut from the menu, answered Tak for 5 May 2024: the NBP table of 2 May is stored
        /// with its number and the four currencies' rates.
        /// </summary>
        [Fact]
        public void KursyWalutZapisujaTabeleNbp()
        {
            using (var nbp = Nbp())
            {
                AmlFixture.SetNbpUrl(nbp.Url);
                var komunikaty = new List<string>();
                bool tak = false;
                AmlFixture.RunMain((main, ctx) => AmlFixture.OpenModule(main, "Kursy walut"), f =>
                {
                    // tak makes Tak be answered once even if the dialog is handed to the callback
                    // again.
                    if (f is KursyWalutYesNoDialog && !tak)
                    {
                        tak = true;
                        ((DateEdit)AmlFixture.Find(f, "dataEdit")).EditValue = new DateTime(2024, 5, 5);
                        AmlFixture.Click(f, "takButton");
                        return true;
                    }
                    return false;
                }, komunikaty);

                Assert.Single(komunikaty);
                Assert.StartsWith("Pobrano kursy z tabeli 086/A/NBP/2024 z dnia 2024-05-02", komunikaty[0]);
                // Table number and rate date are read from the stored header row; the date is the
                // last published one, not the date entered.
                Assert.Equal("086/A/NBP/2024|2024-05-02", AmlFixture.QueryScalar("SELECT nrtabeli || '|' || to_char(datakursu, 'YYYY-MM-DD') FROM mainkursy"));
                // FM0.0000 prints four decimals without padding, and ORDER BY kodwaluty gives the
                // CHF, EUR, GBP, USD order.
                Assert.Equal("CHF 4.4012;EUR 4.3213;GBP 5.0480;USD 4.0341",
                    AmlFixture.QueryScalar("SELECT string_agg(kodwaluty || ' ' || to_char(kurs, 'FM0.0000'), ';' ORDER BY kodwaluty) FROM kursywalut k JOIN mainkursy m ON m.id = k.id_mainkurs"));
            }
        }
    }
}
