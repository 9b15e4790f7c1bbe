/*
 * Exercises the login dialog and the contractor and expense creators against two HTTP services:
 * MojeBiuroStandIn in memory and a WebServicesProcess that works from data files. NowaBaza
 * prepares a database and writes the service URL and encrypted token into its configuration.
 * Zaloguj then drives LoginMojeBiuroDialog on its own STA thread, submitting companies and
 * answering message boxes from a timer. The MojeBiuroClass it returns is used to add records and
 * read them back, and the tests compare what the services hold or return.
 */
using Common.Enums;
using Common.Functions;
using Common.MojeBiuro.Class;
using Common.MojeBiuro.Creators;
using Common.MojeBiuro.Dialogs;
using Common.Settings;
using DalreFen.DaneFaktury;
using DevExpress.XtraEditors;
using Meltalix.Business;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.Lang;
using Meltalix.Tests.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Common.MojeBiuro.Tests
{
    public class MojeBiuroTests
    {
        /// <summary>
        /// The environment variable overrides the default local database connection.
        /// </summary>
        static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_MOJEBIURO_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_mojebiuro_test;Username=meltalix;Password=meltalix";

        /// <summary>
        /// ProgramDatabase.Prepare runs before the ContextApp is built, and the session opens the
        /// first connection item from the context's settings.
        /// </summary>
        static ContextApp NowaBaza(string url, string token)
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-mojebiuro-tests-");
            var ctx = new ContextApp(null);
            ctx.InitDbSession(ApplicationSettings.GetConnectionItems(ctx.Settings.Settings)[0]);
            UstawToken(ctx, url, token);
            return ctx;
        }

        /// <summary>
        /// The URL is stored as given and the token through Encrypt. Calling this again on the same
        /// context swaps the token between two logins.
        /// </summary>
        static void UstawToken(ContextApp ctx, string url, string token)
        {
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.ProgfkMojeBiuroURL, url, ctx.DbSession);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.ProgfkMojeBiuroToken, token.Encrypt(), ctx.DbSession);
        }

        /// <summary>
        /// Searches child controls recursively and returns null when no control has that name.
        /// </summary>
        static Control Znajdz(Control c, string name) => c.Controls.Find(name, true).FirstOrDefault();

        /// <summary>
        /// Okno logowania na wątku STA. Każda firma z listy jest wpisywana po kolei i zatwierdzana;
        /// komunikaty błędów są zbierane i zamykane. Bez firm okno zamyka się po pierwszym komunikacie.
        /// </summary>
        static (DialogResult wynik, List<string> komunikaty, MojeBiuroClass program) Zaloguj(ContextApp ctx, params string[] firmy)
        {
            // These are set on the UI thread and read only after Join, so the caller sees their
            // final values.
            DialogResult wynik = DialogResult.None;
            var komunikaty = new List<string>();
            MojeBiuroClass program = null;
            Exception error = null;
            var ui = new Thread(() =>
            {
                try
                {
                    using (var dlg = new LoginMojeBiuroDialog { Context = ctx })
                    {
                        // Companies are tried in the given order, one per submitted login.
                        var kolejka = new Queue<string>(firmy);
                        // Set from submitting a company until a message box appears. While it is
                        // set, the timer only looks for a box and does not submit the next
                        // company.
                        bool czekam = false;
                        var timer = new System.Windows.Forms.Timer { Interval = 200 };
                        timer.Tick += (s, e) =>
                        {
                            // A message box is recognised as any other open form holding a
                            // komunikatLabel; its text is collected and its okButton pressed.
                            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dlg && Znajdz(f, "komunikatLabel") != null);
                            if (box != null)
                            {
                                komunikaty.Add(Znajdz(box, "komunikatLabel").Text);
                                ((Button)Znajdz(box, "okButton")).PerformClick();
                                czekam = false;
                                // With no companies nothing else would close the dialog, so it is
                                // closed after the first message. BeginInvoke runs the close after
                                // this tick.
                                if (firmy.Length == 0) dlg.BeginInvoke(new Action(dlg.Close));
                                return;
                            }
                            if (czekam || kolejka.Count == 0) return;
                            czekam = true;
                            ((ComboBoxEdit)Znajdz(dlg, "firmaComboBox")).EditValue = kolejka.Dequeue();
                            // The click is posted so it runs after this tick handler returns. The
                            // Windows Forms timer keeps ticking in the message loop while a
                            // resulting message box is open, and that is how the box is found and
                            // closed.
                            dlg.BeginInvoke(new Action(() => ((SimpleButton)Znajdz(dlg, "okButton")).PerformClick()));
                        };
                        timer.Start();
                        // Blocks until the dialog closes; ProgramFK is read afterwards, before the
                        // using block disposes the dialog.
                        wynik = dlg.ShowDialog();
                        timer.Dispose();
                        program = dlg.ProgramFK;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is kept so it fails the test through Assert.Null on the
                    // calling thread instead of escaping the UI thread.
                    error = ex;
                }
            });
            // Windows Forms dialogs need a single-threaded apartment, which must be set before
            // Start.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Fails the test instead of hanging if the dialog has not closed within 60 seconds.
            Assert.True(ui.Join(60000));
            Assert.Null(error);
            return (wynik, komunikaty, program);
        }

        [Fact]
        public void Logowanie_Kontrahenci_WydatekZFakturyZakupu()
        {
            using (var mb = new MojeBiuroStandIn("tajny-token"))
            {
                mb.AddCompany(11, "Firma Testowa Sp. z o.o.", "5260250274", true);
                // The database starts with a token the server rejects, so the first login is
                // answered with AUTH.
                var ctx = NowaBaza(mb.Url, "zly-token");
                try
                {
                    // Zły token: serwis odmawia, okno nie loguje.
                    var odmowa = Zaloguj(ctx);
                    Assert.Contains(MainLang.Auth, Assert.Single(odmowa.komunikaty));
                    Assert.NotEqual(DialogResult.OK, odmowa.wynik);

                    UstawToken(ctx, mb.Url, "tajny-token");
                    // The unknown company is expected to give the only message, and the second
                    // company is expected to log in with OK.
                    var login = Zaloguj(ctx, "Nieznana Firma", "Firma Testowa Sp. z o.o.");
                    Assert.Single(login.komunikaty);
                    Assert.Contains(MainLang.NotFound, login.komunikaty[0]);
                    Assert.Equal(DialogResult.OK, login.wynik);
                    var mojeBiuro = login.program;
                    Assert.Equal("5260250274", mojeBiuro.Firma.NIP);
                    Assert.True(mojeBiuro.Firma.VAT7);
                    // Four codes, matching the ones the server builds in its constructor.
                    Assert.Equal(4, mojeBiuro.NazwyStawekVat.Count);

                    Assert.False(mojeBiuro.KontrahentExistByNip("1132853869").Exist);
                    var podmiot = new PodmiotMojeBiuroCreator(mojeBiuro);
                    Assert.True(podmiot.Create(new KontrahentItem { Nazwa = "Hurtownia Nowa", NIP = "1132853869", Miejscowosc = "Łódź", KodPocztowy = "90-001", Ulica = "Piotrkowska", NrDomu = "1" }), podmiot.Error);
                    Assert.Equal("Łódź", (string)mb.Contractors.Single()["city"]);
                    var bezNazwy = new PodmiotMojeBiuroCreator(mojeBiuro);
                    Assert.False(bezNazwy.Create(new KontrahentItem { NIP = "7740001454" }));
                    // The error text is built from the errors entry the server attaches to a
                    // nameless contractor: field, message, method name and parameters.
                    Assert.Equal("Pole: name - Pole nie może być puste, add(contractors)", bezNazwy.Error);

                    // Contractors are reloaded before the second lookup, which must find the one
                    // created above with the same id.
                    mojeBiuro.GetKontrahenci();
                    var znaleziony = mojeBiuro.KontrahentExistByNip("1132853869");
                    Assert.True(znaleziony.Exist);
                    Assert.Equal(((KontrahentItem)podmiot.ReturnObject).ID, znaleziony.ItemId);

                    // Faktura zakupu po OCR (XML DaneFaktury) jako wydatek w rejestrze VAT.
                    var f = new Faktura();
                    f.Kontrahent.NIP = "1132853869";
                    f.NrFaktury.NrFaktury = "FZ 7/2024";
                    f.Data.Data = "05-03-2024";
                    f.PozycjeFvat.PozycjaNr = new[] { new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVat = "23", StawkaVatMob = StawkaVatMob.VAT23 } };
                    // A round trip through XML serialization, so the expense below is built from
                    // deserialized invoice data.
                    var ocr = Faktura.DeserializeXml(Faktura.SerializeObject(f));
                    var poz = ocr.PozycjeFvat.PozycjaNr[0];
                    // Brutto is 100 + 23 = 123 at the code named 23, which is id 1 on the server.
                    // The server derives netto 123*100/123 = 100, which is checked after the
                    // read-back.
                    var wydatek = new Expense
                    {
                        Fullnumber = ocr.NrFaktury.NrFaktury,
                        Date = ocr.Data.DataVal.Value,
                        TaxregisterDate = ocr.Data.DataVal.Value,
                        VatregisterDate = ocr.Data.DataVal.Value,
                        PaymentDate = ocr.Data.DataVal.Value.AddDays(14),
                        Contractor = new IdObj { Id = mojeBiuro.KontrahentExistByNip(ocr.Kontrahent.NIP).ItemId.Value },
                        Description = "cost",
                        Currency = "PLN",
                        ExpenseParts = new Dictionary<string, The2>
                        {
                            ["0"] = new The2 { ExpensePart = new ExpensePart { VatCode = new IdObj { Id = Convert.ToInt64(mojeBiuro.NazwyStawekVat.Single(s => s.Nazwa == "23").ID) }, Schema = "cost", Brutto = poz.KwotaNetto + poz.KwotaVat } }
                        }
                    };
                    var creator = new MBWydatekCretor(mojeBiuro);
                    Assert.True(creator.Create(wydatek), creator.Error);

                    var odczyt = (Expense)mojeBiuro.GetDocumentById(creator.ReturnObject.ToString());
                    Assert.Equal("FZ 7/2024", odczyt.Fullnumber);
                    Assert.Equal(new DateTime(2024, 3, 5), odczyt.Date);
                    Assert.Equal(100m, odczyt.Netto);
                    Assert.Equal(123m, odczyt.Brutto);

                    // Kontrahent spoza firmy: serwis odrzuca, błąd wraca do kreatora.
                    wydatek.Contractor = new IdObj { Id = 9999 };
                    // Server ids start at 100 and only one contractor was added, so 9999 is
                    // unknown and the add fails with a contractor error.
                    var zly = new MBWydatekCretor(mojeBiuro);
                    Assert.False(zly.Create(wydatek));
                    Assert.Equal("Pole: contractor - Nie znaleziono kontrahenta, add(expenses)", zly.Error);
                }
                finally
                {
                    ctx.CloseDb();
                }
            }
        }

        /// <summary>
        /// Logowanie i wydatek w usłudze zastępczej stubs/WebServices (proces z danymi z plików):
        /// wydatek zapisany w jej danych, odczytany z netto wyliczonym ze stawki.
        /// </summary>
        [Fact]
        public void WydatekWUsludzeZastepczej()
        {
            using (var ws = new WebServicesProcess())
            {
                // The data files are written before the database and the login are set up.
                ws.Zapisz("mojebiuro/firmy.json", "[{\"token\":\"tajny-token\",\"id\":11,\"name\":\"Firma Testowa Sp. z o.o.\",\"nip\":\"5260250274\",\"vat_payer\":1}]");
                ws.Zapisz("mojebiuro/stawki_vat.json", "[{\"id\":1,\"label\":\"23\",\"rate\":23,\"code\":\"23\",\"declaration_country\":{\"id\":0}},{\"id\":2,\"label\":\"8\",\"rate\":8,\"code\":\"8\",\"declaration_country\":{\"id\":0}}]");
                ws.Zapisz("mojebiuro/kontrahenci.json", "[{\"id\":501,\"company_id\":11,\"name\":\"Hurtownia Nowa\",\"nip\":\"1132853869\",\"city\":\"Łódź\"}]");
                // The service URL is the process URL with mojebiuro appended.
                var ctx = NowaBaza(ws.Url + "mojebiuro", "tajny-token");
                try
                {
                    var login = Zaloguj(ctx, "Firma Testowa Sp. z o.o.");
                    Assert.Equal(DialogResult.OK, login.wynik);
                    var mojeBiuro = login.program;
                    mojeBiuro.GetKontrahenci();
                    // 108 brutto at the code named 8 is expected back as netto 100.
                    var wydatek = new Expense
                    {
                        Fullnumber = "FZ 8/2024",
                        Date = new DateTime(2024, 3, 6),
                        TaxregisterDate = new DateTime(2024, 3, 6),
                        VatregisterDate = new DateTime(2024, 3, 6),
                        PaymentDate = new DateTime(2024, 3, 20),
                        Contractor = new IdObj { Id = mojeBiuro.KontrahentExistByNip("1132853869").ItemId.Value },
                        Description = "cost",
                        Currency = "PLN",
                        ExpenseParts = new Dictionary<string, The2>
                        {
                            ["0"] = new The2 { ExpensePart = new ExpensePart { VatCode = new IdObj { Id = Convert.ToInt64(mojeBiuro.NazwyStawekVat.Single(s => s.Nazwa == "8").ID) }, Schema = "cost", Brutto = 108m } }
                        }
                    };
                    var creator = new MBWydatekCretor(mojeBiuro);
                    Assert.True(creator.Create(wydatek), creator.Error);

                    var odczyt = (Expense)mojeBiuro.GetDocumentById(creator.ReturnObject.ToString());
                    Assert.Equal(100m, odczyt.Netto);
                    // The expense number must appear in the process's wydatki.json after the add.
                    Assert.Contains("FZ 8/2024", ws.Wczytaj("mojebiuro/wydatki.json"));
                }
                finally
                {
                    ctx.CloseDb();
                }
            }
        }
    }
}
