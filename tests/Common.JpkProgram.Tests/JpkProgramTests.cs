/*
 * Each test prepares the database named by MELTALIX_JPK_TEST_DB or a local default, opens a
 * ContextApp session on it and seeds one client, KLIENT1, and one contractor of that client.
 * Zaloguj drives LoginJpkDialog on its own STA thread with a WinForms timer as a small step
 * machine: a first OK with an unknown company, closing the message it shows, then OK with KLIENT1.
 * The login result gives a JpkProgramClass that is used to look up and add contractors and to put
 * an invoice, read back from its XML, into the VAT register. The other tests add and update
 * clients through MasterJpkProgram, and every test closes the database in finally.
 */
using Common.JpkProgram;
using Common.JpkProgram.Creators;
using Common.JpkProgram.Dialogs;
using Common.JpkProgram.Items;
using Common.Functions;
using Common.Settings;
using DalreFen.DaneFaktury;
using DevExpress.XtraEditors;
using Meltalix.Business;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Common.JpkProgram.Tests
{
    public class JpkProgramTests
    {
        /// <summary>
        /// The default is used only when the variable is unset; an empty value is kept as it is.
        /// </summary>
        static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_JPK_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_jpk_test;Username=meltalix;Password=meltalix";

        static ContextApp NowaBaza()
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-jpk-tests-");
            var ctx = new ContextApp(null);
            // The first connection item from the settings is used; indexing throws if there is
            // none.
            ctx.InitDbSession(ApplicationSettings.GetConnectionItems(ctx.Settings.Settings)[0]);
            // ProgamFk is static and outlives a test, so it is reset here for every new database.
            JpkProgramClass.ProgamFk = null;
            using (var tr = ctx.DbSession.BeginTransaction())
            {
                // OptimaLogin KLIENT1 is the company the dialog accepts on the second try; the
                // KontrahentKlienta row is the supplier later found by NIP.
                ctx.DbSession.Save(new Kontrahenci { Nazwa = "Biuro Klient Sp. z o.o.", OptimaLogin = "KLIENT1", NIP = "5260250274", Miejscowosc = "Warszawa" });
                ctx.DbSession.Save(new KontrahentKlienta { Kod = "DOSTAWCA", Nazwa = "Dostawca S.A.", NIP = "7740001454" });
                tr.Commit();
            }
            return ctx;
        }

        /// <summary>
        /// The search covers nested controls and returns null when the name is missing.
        /// </summary>
        static Control Znajdz(Control c, string name) => c.Controls.Find(name, true).FirstOrDefault();

        /// <summary>
        /// Okno logowania na wątku STA: najpierw firma spoza listy (komunikat zamykany przyciskiem OK),
        /// potem KLIENT1. Zwraca wynik okna i treść komunikatu.
        /// </summary>
        static (DialogResult wynik, string komunikat, LoginFkDialogResult item) Zaloguj(ContextApp ctx)
        {
            DialogResult wynik = DialogResult.None;
            string komunikat = null;
            LoginFkDialogResult item = null;
            Exception error = null;
            // WinForms dialogs need an STA thread; an exception there would not fail the test, so
            // it is kept in error and asserted after Join.
            var ui = new Thread(() =>
            {
                try
                {
                    using (var dlg = new LoginJpkDialog { Context = ctx })
                    {
                        dlg.SetDefaultFirma("NIEZNANA");
                        int krok = 0;
                        // A WinForms timer ticks on the dialog's thread, so each step can touch
                        // its controls directly.
                        var timer = new System.Windows.Forms.Timer { Interval = 200 };
                        timer.Tick += (s, e) =>
                        {
                            if (krok == 0)
                            {
                                krok = 1;
                                // BeginInvoke runs the click after this tick returns, so the
                                // handler is not held inside the message box's modal loop.
                                dlg.BeginInvoke(new Action(() => ((SimpleButton)Znajdz(dlg, "okButton")).PerformClick()));
                            }
                            else if (krok == 1)
                            {
                                // The step waits for another open form with komunikatLabel; while
                                // there is none it returns and tries again on the next tick.
                                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dlg && Znajdz(f, "komunikatLabel") != null);
                                if (box == null) return;
                                komunikat = Znajdz(box, "komunikatLabel").Text;
                                krok = 2;
                                ((Button)Znajdz(box, "okButton")).PerformClick();
                            }
                            else if (krok == 2)
                            {
                                // Step 2 picks KLIENT1 and clicks OK again; the timer stops here,
                                // as nothing is left to do.
                                krok = 3;
                                ((ComboBoxEdit)Znajdz(dlg, "firmaComboBox")).EditValue = "KLIENT1";
                                dlg.BeginInvoke(new Action(() => ((SimpleButton)Znajdz(dlg, "okButton")).PerformClick()));
                                timer.Stop();
                            }
                        };
                        // The timer starts only once the dialog is shown, so its controls exist
                        // when the first tick looks for them.
                        dlg.Shown += (s, e) => timer.Start();
                        // ShowLoginDlg returns when the dialog closes; DialogResult is read after
                        // that.
                        item = dlg.ShowLoginDlg();
                        wynik = dlg.DialogResult;
                        timer.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Join returns false if the dialog is still open after 60 seconds, which fails the
            // test.
            Assert.True(ui.Join(60000));
            Assert.Null(error);
            return (wynik, komunikat, item);
        }

        [Fact]
        public void Logowanie_Kontrahenci_FakturaZakupuWRejestrzeVat()
        {
            var ctx = NowaBaza();
            try
            {
                var login = Zaloguj(ctx);
                Assert.Equal("Nie znaleziono firmy NIEZNANA", login.komunikat);
                Assert.Equal(DialogResult.OK, login.wynik);
                var jpk = (JpkProgramClass)login.item.ProgramFK;
                Assert.Equal("Biuro Klient Sp. z o.o.", jpk.Firma.Nazwa1);
                Assert.Equal("5260250274", jpk.Firma.NIP);

                var dostawca = jpk.KontrahentExistByNip("7740001454");
                Assert.True(dostawca.Exist);
                // ItemId is expected to be the ID of the seeded KontrahentKlienta row.
                Assert.Equal(ctx.DbSession.Query<KontrahentKlienta>().Single(k => k.Kod == "DOSTAWCA").ID, dostawca.ItemId);
                Assert.False(jpk.KontrahentExistByNip("1132853869").Exist);

                var nowy = new KontrahentItem { Akronim = "HURT", Nazwa = "Hurtownia Nowa", NIP = "1132853869", Miejscowosc = "Łódź" };
                var podmiot = new PodmiotJpkMeltalixCreator(jpk);
                Assert.True(podmiot.Create(nowy), podmiot.Error);
                // Same Akronim "HURT" is refused, even with no NIP given.
                Assert.False(new PodmiotJpkMeltalixCreator(jpk).Create(new KontrahentItem { Akronim = "HURT", Nazwa = "X" }));
                jpk.GetKontrahenci();
                // The int id in ReturnObject is expected to match the lookup once the list is
                // refreshed.
                Assert.Equal((int)podmiot.ReturnObject, jpk.KontrahentExistByNip("1132853869").ItemId);

                // Faktura zakupu po OCR: XML w DaneFaktury klienta.
                var f = new Faktura();
                f.Kontrahent.NIP = "1132853869";
                f.Kontrahent.Nazwa = "Hurtownia Nowa";
                f.NrFaktury.NrFaktury = "FZ 7/2024";
                // The date is a day-month-year string; the saved DataDokumentuFK is expected to
                // hold that same day.
                f.Data.Data = "05-03-2024";
                f.PozycjeFvat.PozycjaNr = new[] { new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVat = "23", StawkaVatMob = StawkaVatMob.VAT23 } };
                // The record is linked to the single seeded client and committed so it has an ID
                // for the register entry.
                var df = new DaneFaktury { Xml = Faktura.SerializeObject(f), Kontrahent = ctx.DbSession.Query<Kontrahenci>().Single() };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(df);
                    tr.Commit();
                }

                // The XML is parsed again so the register entry uses what the stored record holds.
                var ocr = Faktura.DeserializeXml(df.Xml);
                var rvat = new RejestrVatJpkMeltalixItem
                {
                    ID = df.ID,
                    NumerDokumentu = ocr.NrFaktury.NrFaktury,
                    DataWystawienia = ocr.Data.DataVal.Value,
                    Podmiot = new KontrahentItem { NIP = ocr.Kontrahent.NIP, Nazwa = ocr.Kontrahent.Nazwa }
                };
                var creator = new RejestrVatJpkMeltalixCretor(jpk);
                Assert.True(creator.Create(rvat), creator.Error);
                Assert.True(jpk.DocumentExist("FZ 7/2024", (int)podmiot.ReturnObject));
                // The number is known for the new contractor and unknown for the seeded supplier.
                Assert.False(jpk.DocumentExist("FZ 7/2024", dostawca.ItemId.Value));

                // Clear drops the objects the session holds, so Get reads from the database what
                // the creator wrote.
                ctx.DbSession.Clear();
                var zapisana = ctx.DbSession.Get<DaneFaktury>(df.ID);
                Assert.Equal("FZ 7/2024", zapisana.NrDokProgramFK);
                Assert.Equal(new DateTime(2024, 3, 5), zapisana.DataDokumentuFK);

                // Drugi raz ten sam dokument: odmowa.
                var again = new RejestrVatJpkMeltalixCretor(jpk);
                // The same entry a second time is refused with this exact message.
                Assert.False(again.Create(rvat));
                Assert.Equal("Dokument FZ 7/2024 jest już w rejestrze VAT", again.Error);
            }
            finally
            {
                ctx.CloseDb();
            }
        }

        [Fact]
        public void DodanyKlientJestWsrodKlientowProgramu()
        {
            var ctx = NowaBaza();
            try
            {
                var master = new MasterJpkProgram(ctx);

                master.AddKlient(new KontrahentItem { Akronim = "KLIENT2", Nazwa = "Nowy Klient S.C.", NIP = "1132853869", Miejscowosc = "Łódź" });

                var k = master.Klienci.Single(x => x.Akronim == "KLIENT2");
                Assert.Equal("Nowy Klient S.C.", k.Nazwa);
                Assert.Equal("1132853869", k.NIP);
                // Assert.Throws matches the exact type, so a duplicate Akronim must throw
                // Exception itself, not a subclass.
                Assert.Throws<Exception>(() => master.AddKlient(new KontrahentItem { Akronim = "KLIENT2", Nazwa = "X" }));
            }
            finally
            {
                ctx.CloseDb();
            }
        }

        [Fact]
        public void ZmienionyKlientJestWsrodKlientowProgramu()
        {
            var ctx = NowaBaza();
            try
            {
                var master = new MasterJpkProgram(ctx);

                // KLIENT1 exists and is expected to change; KLIENT3 does not and is expected to be
                // added.
                master.UpdateKlient(new KontrahentItem { Akronim = "KLIENT1", Nazwa = "Biuro Klient S.A.", NIP = "5260250274", Miejscowosc = "Kraków" });
                master.UpdateKlient(new KontrahentItem { Akronim = "KLIENT3", Nazwa = "Trzeci Klient", NIP = "7010002137", Miejscowosc = "Gdańsk" });

                var k1 = master.Klienci.Single(x => x.Akronim == "KLIENT1");
                Assert.Equal("Biuro Klient S.A.", k1.Nazwa);
                Assert.Equal("Kraków", k1.Miejscowosc);
                var k3 = master.Klienci.Single(x => x.Akronim == "KLIENT3");
                Assert.Equal("Trzeci Klient", k3.Nazwa);
                Assert.Equal("7010002137", k3.NIP);
            }
            finally
            {
                ctx.CloseDb();
            }
        }
    }
}
