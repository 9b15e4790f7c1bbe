using Common.Enums;
using Common.Functions;
using Meltalix.Business;
using Meltalix.Business.Tests;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using Meltalix.Utils.Checkers;
using Meltalix.Utils.Senders;
using Meltalix.Utils.Workers;
using Meltalix.Utils.Wrapper;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Meltalix.Tests.Shared;
using Xunit;

namespace Meltalix.Utils.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share the DbFixture and do not run in parallel with each
    /// other, which matters because they write to one database and to process-wide settings.
    /// </summary>
    [Collection("PostgreSQL")]
    public class UtilsTests
    {
        private readonly ContextApp context;

        public UtilsTests(DbFixture db)
        {
            context = db.Context;
        }

        /// <summary>
        /// Multiplies the first nine digits by the weights and sums them; modulo 11, the sum must
        /// equal the last digit. For 5260001246 the sum is 30+10+42+0+0+0+5+12+28 = 127, and 127
        /// mod 11 = 6, which is the last digit; 5260001247 fails the same check. A remainder of 10
        /// never matches a digit, so such numbers are always rejected.
        /// </summary>
        private static bool NipOk(string nip)
        {
            int[] w = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            if (nip.Length != 10 || !nip.All(char.IsDigit)) return false;
            int s = 0;
            for (int i = 0; i < 9; i++) s += (nip[i] - '0') * w[i];
            return s % 11 == nip[9] - '0';
        }

        /// <summary>The VAT white list: status of the taxpayers it holds, 400 for a malformed NIP.</summary>
        private static LocalHttpStandIn WhiteList(Dictionary<string, string> statusy)
        {
            return new LocalHttpStandIn((path, body) =>
            {
                // The NIP is the last path segment before the query string:
                // /api/search/nip/5260001246?date=... gives 5260001246.
                string nip = path.Split('?')[0].Split('/').Last();
                if (!NipOk(nip))
                    return Tuple.Create(400, "application/json", "{\"code\":\"WL-113\",\"message\":\"Pole 'nip' ma nieprawidłową wartość (" + nip + ").\"}");
                // A NIP missing from statusy leaves st null, and the answer then has a null
                // subject rather than a subject with a null status.
                string status = statusy.TryGetValue(nip, out var st) ? "\"" + st + "\"" : "null";
                return Tuple.Create(200, "application/json", "{\"result\":{\"subject\":" + (st == null ? "null" : "{\"name\":\"FIRMA\",\"nip\":\"" + nip + "\",\"statusVat\":" + status + "}") + ",\"requestId\":\"r1\"}}");
            });
        }

        [Fact]
        public void VatStatusIsShownAndStored()
        {
            using (var wl = WhiteList(new Dictionary<string, string> { { "5260001246", "Zwolniony" } }))
            {
                Meltalix.Business.Properties.Settings.Default["Meltalix_Business_ExternalApi_RejestrWLApi"] = wl.Url.TrimEnd('/');
                var msgs = Dialogs.Run(() => StatusVatChecker.CheckStatusVat("5260001246", context));

                // Exactly one message is expected, and the single request must ask for this NIP
                // with today's date; the check is stored once, with PlatnikVat set for the
                // Zwolniony status.
                Assert.Equal(new[] { "Podatnik jest zwolnionym płatnikiem VAT" }, msgs);
                Assert.StartsWith("/api/search/nip/5260001246?date=" + DateTime.Now.ToString("yyyy-MM-dd"), wl.Requests.Single());
                var zapis = context.DbSession.Query<NipsCheck>().Where(n => n.NIP == "5260001246").ToList();
                Assert.True(zapis.Single().PlatnikVat);
            }
        }

        [Fact]
        public void InvalidNipShowsTheServiceErrorAndStoresNothing()
        {
            using (var wl = WhiteList(new Dictionary<string, string>()))
            {
                Meltalix.Business.Properties.Settings.Default["Meltalix_Business_ExternalApi_RejestrWLApi"] = wl.Url.TrimEnd('/');
                var msgs = Dialogs.Run(() => StatusVatChecker.CheckStatusVat("5260001247", context));

                Assert.Contains("WL-113", msgs.Single());
                Assert.Empty(context.DbSession.Query<NipsCheck>().Where(n => n.NIP == "5260001247").ToList());
            }
        }

        [Fact]
        public void ViesAnswerGivesNameAndAddress()
        {
            const string answer = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<checkVatResponse xmlns=\"urn:ec.europa.eu:taxud:vies:services:checkVat:types\"><countryCode>{0}</countryCode><vatNumber>{1}</vatNumber>"
                + "<requestDate>2024-05-06+02:00</requestDate><valid>{2}</valid><name>{3}</name><address>{4}</address></checkVatResponse></soap:Body></soap:Envelope>";
            using (var vies = new LocalHttpStandIn((path, body) =>
            {
                var kraj = System.Text.RegularExpressions.Regex.Match(body, "countryCode>([^<]*)<").Groups[1].Value;
                var nr = System.Text.RegularExpressions.Regex.Match(body, "vatNumber>([^<]*)<").Groups[1].Value;
                bool znany = kraj == "DE" && nr == "811128135";
                return Tuple.Create(200, "text/xml; charset=utf-8", string.Format(answer, kraj, nr, znany ? "true" : "false",
                    znany ? "Handel GmbH" : "---", znany ? "Hauptstr. 1, 10115 Berlin" : "---"));
            }))
            {
                Meltalix.Business.Properties.Settings.Default["Meltalix_Business_eu_europa_ec_checkVatService"] = vies.Url;

                var item = ViesChecker.ViesCheck("DE", "811128135");
                Assert.True(item.Valid);
                Assert.Equal("Handel GmbH", item.Name);
                Assert.Equal("Hauptstr. 1, 10115 Berlin", item.Address);
                // A second number for the same country must come back not valid.
                Assert.False(ViesChecker.ViesCheck("DE", "000000000").Valid);
            }
        }

        /// <summary>
        /// Saves all the given entities in one committed transaction on the shared session.
        /// </summary>
        private void Zapisz(params object[] encje)
        {
            using (var tr = context.DbSession.BeginTransaction())
            {
                foreach (var e in encje) context.DbSession.Save(e);
                tr.Commit();
            }
        }

        [Fact]
        public void SmsTemplateIsFilledAndSentToTheEndpoint()
        {
            // Two SMS templates of different kinds are stored, so the sender has to pick the VAT
            // one by its kind.
            Zapisz(new Szablony { Typ = "SMS", Rodzaj = "VAT", Nazwa = "Przypomnienie VAT", Tresc = "VAT za [OKRES]: [KWOTA] zl", TytulMsg = "" },
                   new Szablony { Typ = "SMS", Rodzaj = "ZUS", Nazwa = "ZUS", Tresc = "ZUS [KWOTA]", TytulMsg = "" });
            using (var s = DbCore.GetCurrentSession())
            {
                // An empty synchronization config and the SMS account are stored. The password is
                // stored encrypted, yet the request must carry it in plain text.
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.MELTALIXSynchronizationConfig, "{}", s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsUser, "biuro", s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsPass, "tajne".Encrypt(), s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsFrom, "Biuro", s);
            }
            using (var sms = new LocalHttpStandIn((path, body) => Tuple.Create(200, "text/plain", "OK:1:0.16")))
            {
                Environment.SetEnvironmentVariable("SMSAPI_ENDPOINT", sms.Url + "sms.do");
                var values = new Dictionary<string, string> { { "[OKRES]", "05/2024" }, { "[KWOTA]", "123,00" } };
                // Windows other than messages are answered by clicking their DevExpress okButton.
                var msgs = Dialogs.Run(() => SmsSender.SendSms(context, RodzajSzablonu.VAT, "600100200", values),
                    f => ((DevExpress.XtraEditors.SimpleButton)Dialogs.Find(f, "okButton")).PerformClick());

                Assert.Equal(new[] { MainLang.message_sent }, msgs);
                // The recorded request is the path, a space and the form body, so the text after
                // '/sms.do ' is parsed as form fields. The message must be the VAT template with
                // both placeholders filled.
                var form = HttpUtility.ParseQueryString(sms.Requests.Single().Substring("/sms.do ".Length));
                Assert.Equal("600100200", form["to"]);
                Assert.Equal("VAT za 05/2024: 123,00 zl", form["message"]);
                Assert.Equal("biuro", form["username"]);
                Assert.Equal("tajne", form["password"]);
                Assert.Equal("Biuro", form["from"]);
            }
        }

        /// <summary>
        /// The SMS to the SMSApi of the stub/WebServices stand-in (a process, its account a file):
        /// sent and kept in its data with the text filled from the template.
        /// </summary>
        [Fact]
        public void SmsSentThroughWebServicesStandIn()
        {
            // Only one template of this kind exists, and the RaportOdbioruDokumentow kind must
            // select it.
            Zapisz(new Szablony { Typ = "SMS", Rodzaj = "Potwierdzenie odbioru faktur", Nazwa = "Odbiór", Tresc = "Odebrano faktury za [OKRES]", TytulMsg = "" });
            using (var s = DbCore.GetCurrentSession())
            {
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.MELTALIXSynchronizationConfig, "{}", s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsUser, "biuro", s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsPass, "tajne".Encrypt(), s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsFrom, "Biuro", s);
            }
            using (var ws = new WebServicesProcess())
            {
                ws.Zapisz("sms/konta.json", "[{\"username\":\"biuro\",\"password\":\"tajne\"}]");
                Environment.SetEnvironmentVariable("SMSAPI_ENDPOINT", ws.Url + "sms");
                var msgs = Dialogs.Run(() => SmsSender.SendSms(context, RodzajSzablonu.RaportOdbioruDokumentow, "600100201", new Dictionary<string, string> { { "[OKRES]", "06/2024" } }),
                    f => ((DevExpress.XtraEditors.SimpleButton)Dialogs.Find(f, "okButton")).PerformClick());

                Assert.Equal(new[] { MainLang.message_sent }, msgs);
                Assert.Contains("\"message\": \"Odebrano faktury za 06/2024\"", ws.Wczytaj("sms/wyslane.json"));
            }
        }

        [Fact]
        public void TemplateMailIsHandedToTheDesktopMailClient()
        {
            Zapisz(new Szablony { Typ = "E-mail", Rodzaj = "PIT", Nazwa = "PIT", Tresc = "PIT za [OKRES]", TytulMsg = "Podatek" });
            // Dialogs.Run rethrows the job's failure wrapped in AggregateException, so the inner
            // exception is the one the mail sender threw.
            var ex = Assert.Throws<AggregateException>(() => Dialogs.Run(
                () => EmailExtendedSender.SendMail(context.DbSession, RodzajSzablonu.PIT, "jan@example.test", new Dictionary<string, string> { { "[OKRES]", "05/2024" } }),
                f => ((DevExpress.XtraEditors.SimpleButton)Dialogs.Find(f, "okButton")).PerformClick()));
            // no MAPI mail client on this system: the chosen, filled template reaches MAPI's send
            Assert.Contains("MAPI", ex.InnerException.Message);
            // The failure text must also carry the recipient count, which is one here.
            Assert.Contains("1 odbiorców", ex.InnerException.Message);
        }

        private class ProgramFk : Common.JpkProgram.JpkProgramClass
        {
            public readonly List<string> Firmy = new List<string>();
            public override List<RejestrVatItem> SearchInvoiceInFk(DateTime dataOd, DateTime dataDo, string firma, string nip, string nazwaKnt)
            {
                Firmy.Add(firma);
                return firma == "KLIENT_B" ? new List<RejestrVatItem> { new RejestrVatItem() } : new List<RejestrVatItem>();
            }
        }

        [Fact]
        public void SearchInFkKeepsOnlyClientsWithHits()
        {
            // Klient C is inactive, so it must not be searched at all.
            Zapisz(new Kontrahenci { Nazwa = "Klient A", OptimaLogin = "KLIENT_A", Aktywny = true },
                   new Kontrahenci { Nazwa = "Klient B", OptimaLogin = "KLIENT_B", Aktywny = true },
                   new Kontrahenci { Nazwa = "Klient C", OptimaLogin = "KLIENT_C", Aktywny = false });
            var program = new ProgramFk();

            var wynik = new SearchInFk(context.DbSession).Search(program, new DateTime(2024, 1, 1), new DateTime(2024, 1, 31), "5260001246", "");

            // Only the two active logins must be asked, compared sorted so the search order does
            // not matter. Only Klient B, the client with a hit, stays in the result, with its one
            // document.
            Assert.Equal(new[] { "KLIENT_A", "KLIENT_B" }, program.Firmy.OrderBy(f => f));
            Assert.Equal("Klient B", wynik.Single().KlientName);
            Assert.Single(wynik.Single().Dokumenty);
        }

        /// <summary>
        /// The PDF hot-key with the program type set and the bookkeeping programs running (copies
        /// of sleep under the programs' process names): the dialogs it showed and whether the
        /// waiter was still open when it returned.
        /// </summary>
        private List<string> SkrotPdf(ProgramFKTyp typ, out bool czekaj, params string[] programy)
        {
            // Each call works in a fresh temporary folder. The processes, PROGRAM_TYP and the
            // folder are restored or removed in finally, even when the hot-key throws.
            string katalog = Path.Combine(Path.GetTempPath(), "fk-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
            var procesy = new List<Process>();
            var poprzedni = ContextApp.PROGRAM_TYP;
            bool otwarty = false;
            try
            {
                foreach (var nazwa in programy)
                {
                    string exe = Path.Combine(katalog, nazwa);
                    // A program name given twice reuses one copy of sleep. The process name comes
                    // from the file name, so each process shows up under the program's name and
                    // lives 60 seconds.
                    if (!File.Exists(exe)) File.Copy("/bin/sleep", exe);
                    procesy.Add(Process.Start(new ProcessStartInfo(exe, "60") { UseShellExecute = false }));
                }
                // Waits at most 50 × 100 ms for the processes to appear. Distinct avoids counting
                // twice: one name lookup finds both copies of "Comarch OPT!MA", so the sum reaches
                // 2, the array's length.
                for (int i = 0; i < 50 && programy.Distinct().Sum(n => Process.GetProcessesByName(n).Length) < programy.Length; i++)
                    System.Threading.Thread.Sleep(100);

                // PROGRAM_TYP is static and is set only for this call, after its previous value
                // was saved.
                ContextApp.PROGRAM_TYP = typ;
                var msgs = Dialogs.Run(() =>
                {
                    InvoiceOpener.HandleHotkey(HotKeyEvent.OpenPdf, new OpenHookPdf(context.DbSession), context);
                    // The splash waiter's visibility is read on the job thread right after the
                    // hot-key handler returns.
                    otwarty = context.SplashScreenManager.IsSplashFormVisible;
                });
                czekaj = otwarty;
                return msgs;
            }
            finally
            {
                ContextApp.PROGRAM_TYP = poprzedni;
                procesy.ForEach(p => { p.Kill(); p.Dispose(); });
                Directory.Delete(katalog, true);
            }
        }

        /// <summary>
        /// INSERT GT through Sfera runs as Rachmistrz: the hot-key reads its window instead of
        /// saying no bookkeeping program runs.
        /// </summary>
        [Fact]
        public void PdfHotKeyFindsInsertSferaProgram()
        {
            // The single expected message is the one about not recognizing the open document, and
            // the waiter must be closed by then.
            var msgs = SkrotPdf(ProgramFKTyp.InsertSfera, out bool czekaj, "Rachmistrz");

            Assert.Equal(new[] { "Nie rozpoznano dokumentu otwartego w programie księgowym." }, msgs);
            Assert.False(czekaj);
        }

        /// <summary>
        /// Two Optima programs running: the user is told to close the extra one and the waiter closes.
        /// </summary>
        [Fact]
        public void PdfHotKeyWithTwoOptimasShowsTheErrorAndClosesTheWaiter()
        {
            // Two processes with the same Optima name must produce the more-than-one message as
            // the only dialog.
            var msgs = SkrotPdf(ProgramFKTyp.Optima, out bool czekaj, "Comarch OPT!MA", "Comarch OPT!MA");

            Assert.Contains("Uruchomiono więcej niż jeden program Comarch ERP Optima", msgs.Single());
            Assert.False(czekaj);
        }
    }
}
