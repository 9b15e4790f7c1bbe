using ADODB;
using Common.Enums;
using Common.Konektor.View.Dialogs;
using Common.Konektor.View.Modules;
using Common.Repository.Tests;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.Business.Tests;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Meltalix.Tests.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Konektor.View.Tests
{
    public partial class FakturyOnlinePanelTests
    {
        private const string NipKlienta = "5260001246";

        /// <summary>What the user saw: messages, the import log, the rows of the grid.</summary>
        private class Przebieg
        {
            public List<string> Komunikaty = new List<string>();
            public string Log;
            public bool OknoImportuZostalo;
            public bool OknoDruku;
            public List<FakturyOnline> Wiersze;
        }

        private static DateTime Miesiac => DateTime.Today.AddMonths(-1);

        private static FakturyOnlineStandIn Serwis()
        {
            var s = new FakturyOnlineStandIn();
            var m = Miesiac;
            var f1 = new FakturyOnlineStandIn.Faktura { Id = "W-11", Numer = "FV 1/" + m.Month, Wystawiona = new DateTime(m.Year, m.Month, 3).ToString("yyyy-MM-dd"), Nip = "5260250274", Nazwa = "Gamma sp. j.", Ulica = "Długa", Miasto = "Kraków", Kod = "30-001", Netto = "100.00", Vat = "23.00", Brutto = "123.00", NipFirmy = NipKlienta };
            f1.Pozycje.Add(new FakturyOnlineStandIn.Pozycja { Nazwa = "Usługa księgowa", Netto = "100.00", Vat = "23.00", Brutto = "123.00", Stawka = "23" });
            var f2 = new FakturyOnlineStandIn.Faktura { Id = "W-12", Numer = "FV 2/" + m.Month, Wystawiona = new DateTime(m.Year, m.Month, 17).ToString("yyyy-MM-dd"), Nip = "5250007738", Nazwa = "Beta sp. z o.o.", Ulica = "Krótka", Miasto = "Gdańsk", Kod = "80-001", Netto = "200.00", Vat = "46.00", Brutto = "246.00", NipFirmy = NipKlienta };
            f2.Pozycje.Add(new FakturyOnlineStandIn.Pozycja { Nazwa = "Doradztwo", Netto = "200.00", Vat = "46.00", Brutto = "246.00", Stawka = "23" });
            s.Faktury.Add(f1);
            s.Faktury.Add(f2);
            return s;
        }

        /// <summary>
        /// The desktop program behind the licence, a user allowed to use "Faktury online": the
        /// module's button opens its window, the Optima login is filled in, the month's invoices are
        /// downloaded and listed, then "Dodaj do FK" with the import options (payment form
        /// formaPlatnosci, the sales category) imports them.
        /// </summary>
        /// <summary>The Optima login window, the first time it shows: the test operator logs in.</summary>
        internal static bool ZalogujOptima(Form f)
        {
            if (f.GetType().Name != "OptimaLoginModDlg" || f.Tag != null)
                return false;
            f.Tag = "wypełniony";
            RepositoryFixture.Find(f, "operatorEdit").Text = RepositoryFixture.Operator;
            RepositoryFixture.Find(f, "hasloEdit").Text = RepositoryFixture.Haslo;
            RepositoryFixture.Click(f, "okButton");
            return true;
        }

        private static Przebieg Uruchom(string url, string formaPlatnosci, ProgramFKTyp program = ProgramFKTyp.Optima, string firma = RepositoryFixture.Firma, Action<ContextApp> ustaw = null, string przycisk = null, int? kategoria = 2)
        {
            var settings = (ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["Meltalix_Business_MeltalixService_MeltalixService"] = url;
            ContextApp.PROGRAM_TYP = program;
            var wynik = new Przebieg();
            RepositoryFixture.RunOnWindowThread(() =>
            {
                // GT's rates are read as text in the program's Polish regional settings
                var kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
                if (program == ProgramFKTyp.Insert)
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
                var main = RepositoryFixture.MainWindow(out _, new[] { "Faktury online" }, c =>
                {
                    using (var tr = c.DbSession.BeginTransaction())
                    {
                        c.DbSession.Save(new Kontrahenci { OptimaLogin = firma, NIP = NipKlienta, Aktywny = true });
                        tr.Commit();
                    }
                    ustaw?.Invoke(c);
                });
                RepositoryFixture.OpenModule(main, "Faktury online");
                var view = (FakturyOnlinePanel)main.MdiChildren.Single();
                var mainView = (GridView)typeof(Common.Core.View.Views.BaseGridFkView).GetField("mainView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                if (przycisk != null)
                    mainView.SelectAll();
                RepositoryFixture.RibbonItem(view, przycisk ?? (program == ProgramFKTyp.Insert ? Langs.Konektor.ZapiszDoInsert : Langs.Konektor.DodajDoFk)).PerformClick();
                Application.DoEvents();
                wynik.Wiersze = Enumerable.Range(0, mainView.DataRowCount).Select(h => (FakturyOnline)mainView.GetRow(h)).ToList();
                main.Close();
                System.Threading.Thread.CurrentThread.CurrentCulture = kultura;
            }, f =>
            {
                if (ZalogujOptima(f))
                    return true;
                if (f is Common.Insert.Dialogs.LoginInsertDialog && f.Tag == null)
                {
                    f.Tag = "wypełniony";
                    ((ComboBoxEdit)RepositoryFixture.Find(f, "firmaComboBox")).EditValue = firma;
                    RepositoryFixture.Find(f, "hasloEdit").Text = InsertGtFirma.Haslo;
                    RepositoryFixture.Click(f, "okButton");
                    return true;
                }
                // GT's import options: all invoices, the category and kind "Sprzedaż" it offers first
                if (f is ImportInsertOptionsDlg && f.Tag == null)
                {
                    f.Tag = "wypełniony";
                    ((RadioGroup)RepositoryFixture.Find(f, "radioImportGroup")).SelectedIndex = 0;
                    RepositoryFixture.Click(f, "okButton");
                    return true;
                }
                if (f is ImportWebDialog)
                {
                    if (f.Tag == null)
                    {
                        f.Tag = "wypełniony";
                        ((ComboBoxEdit)RepositoryFixture.Find(f, "rejestrVatListEdit")).Text = "SPRZEDAŻ";
                        ((ComboBoxEdit)RepositoryFixture.Find(f, "formaPlatnosciEdit")).Text = formaPlatnosci;
                        ((RadioGroup)RepositoryFixture.Find(f, "radioImportGroup")).SelectedIndex = 0;
                        ((GridLookUpEdit)RepositoryFixture.Find(f, "kategoriaEdit")).EditValue = kategoria;
                        RepositoryFixture.Click(f, "okButton");
                    }
                    else
                    {
                        // Still open after OK: the user gives up.
                        wynik.OknoImportuZostalo = true;
                        f.DialogResult = DialogResult.Cancel;
                    }
                    return true;
                }
                if (f.GetType().Name == "ProgressWithLogDialog")
                {
                    if (f.Tag == null)
                    {
                        // Without errors the window closes itself: the log is read as it closes.
                        f.Tag = "obserwowany";
                        f.FormClosing += (s, e) => wynik.Log = (string)f.GetType().GetProperty("Log").GetValue(f);
                    }
                    var close = RepositoryFixture.Find(f, "closeButton");
                    if (close.Enabled)
                    {
                        f.Close();
                    }
                    return true;
                }
                if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                {
                    // The print window: the user gives up.
                    wynik.OknoDruku = true;
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                if (f.Name == "KomunikatForm")
                {
                    wynik.Komunikaty.Add(RepositoryFixture.CloseMessage(f));
                    return true;
                }
                return false;
            });
            return wynik;
        }

        /// <summary>
        /// The month's two invoices are downloaded and imported into Optima: the first buyer is
        /// found there by NIP, the second is added; each invoice gets its sales VAT entry for its
        /// buyer, the log tells of both, the rows are marked saved with the entry's id.
        /// </summary>
        [Fact]
        public void ImportAddsTheInvoicesToOptima()
        {
            RepositoryFixture.PrepareDatabase();
            Connection db = RepositoryFixture.FillHost();
            db.Execute("INSERT INTO CDN.Kontrahenci (Knt_KntId, Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Pesel, Knt_Email, Knt_TelefonSms, Knt_KatID, Knt_KatZakID, Knt_Nieaktywny, Knt_Miasto, Knt_Ulica, Knt_KodPocztowy) VALUES (2, 'GAMMA', 'Gamma sp. j.', '5260250274', '', '', '', 2, 2, 0, 'Kraków', 'Długa', '30-001')");
            using (var service = Serwis())
            {
                var wynik = Uruchom(service.Url, "przelew");

                Assert.Empty(wynik.Komunikaty);
                Assert.False(wynik.OknoImportuZostalo);
                Assert.Equal(2, wynik.Log.Split('\n').Count(l => l.Contains(Langs.Konektor.DodanoFakture + " FV ")));
                var beta = db.Tabela("CDN.Kontrahenci").Rows.Cast<System.Data.DataRow>().Single(r => Convert.ToString(r["Knt_Nip"]) == "5250007738");
                Assert.Equal("Beta sp. z o.o.", beta["Knt_Nazwa1"]);
                var wpisy = db.Tabela("CDN.VatNag").Rows.Cast<System.Data.DataRow>().ToDictionary(r => Convert.ToString(r["VaN_Dokument"]));
                Assert.Equal(2, wpisy.Count);
                Assert.Equal("2", Convert.ToString(wpisy["FV 1/" + Miesiac.Month]["VaN_PodID"]));
                Assert.Equal(Convert.ToString(beta["Knt_KntId"]), Convert.ToString(wpisy["FV 2/" + Miesiac.Month]["VaN_PodID"]));
                Assert.All(wynik.Wiersze, w =>
                {
                    Assert.Equal(FakturyOnlineFlag.Eskport, w.FakturyOnlineFlag);
                    Assert.Equal(Convert.ToString(wpisy[w.Numer]["VaN_VaNID"]), w.IdFk);
                });
            }
        }

        /// <summary>
        /// Import options confirmed without a sales category: both invoices get their sales VAT
        /// entry in Optima all the same, without a category.
        /// </summary>
        [Fact]
        public void ImportWithoutCategoryAddsTheInvoicesToOptima()
        {
            RepositoryFixture.PrepareDatabase();
            Connection db = RepositoryFixture.FillHost();
            using (var service = Serwis())
            {
                var wynik = Uruchom(service.Url, "przelew", kategoria: null);

                Assert.Empty(wynik.Komunikaty);
                Assert.False(wynik.OknoImportuZostalo);
                Assert.Equal(2, wynik.Log.Split('\n').Count(l => l.Contains(Langs.Konektor.DodanoFakture + " FV ")));
                Assert.Equal(2, db.Execute("select * from CDN.VatNag").RecordCount);
            }
        }

        /// <summary>
        /// "Drukuj zaznaczone" over the platform stand-in (stubs/WebServices): the month's invoice is listed,
        /// its PDF fetched from the platform (getInvoicePdfById) and the print window opens.
        /// </summary>
        [Fact]
        public void DrukujZaznaczonePobieraPdfFaktury()
        {
            RepositoryFixture.PrepareDatabase();
            RepositoryFixture.FillHost();
            var m = Miesiac;
            using (var ws = new WebServicesProcess())
            {
                string dzien = new DateTime(m.Year, m.Month, 3).ToString("yyyy-MM-dd");
                ws.Zapisz("platforma/faktury.json", "[{\"id\":\"W-11\",\"owner\":\"" + NipKlienta + "\",\"type\":\"0\",\"number\":\"FV 1/" + m.Month + "\",\"issueDate\":\"" + dzien + "\",\"saleDate\":\"" + dzien + "\",\"paymentDate\":\"" + dzien
                    + "\",\"payMethod\":\"10\",\"place\":\"Warszawa\",\"buyerNip\":\"5260250274\",\"buyerNipType\":\"1\",\"buyerName\":\"Gamma sp. j.\",\"buyerStreet\":\"Długa\",\"buyerNumber\":\"1\",\"buyerFlat\":\"\",\"buyerZip\":\"30-001\",\"buyerCity\":\"Kraków\","
                    + "\"net\":\"100.00\",\"vat\":\"23.00\",\"gross\":\"123.00\",\"paid\":\"0\",\"notes\":\"\",\"lines\":[{\"pos\":\"1\",\"goodsName\":\"Usługa\",\"quantity\":\"1\",\"unit\":\"szt\",\"vatRate\":\"23\",\"price\":\"100.00\",\"net\":\"100.00\",\"vat\":\"23.00\",\"gross\":\"123.00\"}]}]");
                var pdf = new PdfSharp.Pdf.PdfDocument();
                pdf.AddPage();
                string plik = System.IO.Path.Combine(ws.Folder, "platforma", "pdf", "W-11.pdf");
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(plik));
                pdf.Save(plik);

                var wynik = Uruchom(ws.Url + "platforma", "przelew", przycisk: "Drukuj zaznaczone");

                Assert.Empty(wynik.Komunikaty);
                Assert.Equal("FV 1/" + m.Month, wynik.Wiersze.Single().Numer);
                Assert.True(wynik.OknoDruku);
            }
        }

        /// <summary>
        /// With the FK program set to InsERT GT the module logs into the GT company (GT's login dialog over
        /// the SQL Server stand-in), and "Zapisz do InsERT" imports the month's two invoices: the first buyer
        /// is found in GT by NIP, the second is added under a key drawn by spIdentyfikator; each invoice gets
        /// its sales VAT entry for its buyer with the category "Sprzedaż", the rows are marked saved.
        /// </summary>
        [Fact]
        public void ImportAddsTheInvoicesToGt()
        {
            RepositoryFixture.PrepareDatabase();
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gt-konektor-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", dir);
            try
            {
                using (var sql = new SqlServerStandIn(dir, dir))
                using (var service = Serwis())
                {
                    string baza = InsertGtFirma.Utworz(sql, gt =>
                    {
                        gt.sl_Kategoria.Add(new Common.Insert.DB.V173.sl_Kategoria { kat_Id = 1, kat_Nazwa = "Sprzedaż", kat_Typ = 2 });
                        gt.kh_Parametr.Add(new Common.Insert.DB.V173.kh_Parametr { khp_Rodzaj = 0 });
                        gt.kh__Kontrahent.Add(new Common.Insert.DB.V173.kh__Kontrahent { kh_Id = 10, kh_Symbol = "GAMMA" });
                        gt.adr__Ewid.Add(new Common.Insert.DB.V173.adr__Ewid { adr_Id = 2, adr_IdObiektu = 10, adr_TypAdresu = 1, adr_Symbol = "GAMMA", adr_Nazwa = "Gamma", adr_NazwaPelna = "Gamma sp. j.", adr_NIP = "526-025-02-74" });
                    });

                    var wynik = Uruchom(service.Url, "", ProgramFKTyp.Insert, baza, c => InsertGtFirma.Ustaw(c.DbSession, sql));

                    Assert.Empty(wynik.Komunikaty);
                    using (var gt = InsertGtFirma.Baza(sql, baza))
                    {
                        var wpisy = gt.vat__EwidVAT.ToDictionary(v => v.ev_NrDokumentu);
                        Assert.True(wpisy.Count == 2, wynik.Log);
                        var beta = gt.adr__Ewid.Single(a => a.adr_TypAdresu == 1 && a.adr_NazwaPelna == "Beta sp. z o.o.");
                        Assert.Equal(10, wpisy["FV 1/" + Miesiac.Month].ev_IdKh);
                        Assert.Equal(beta.adr_IdObiektu, wpisy["FV 2/" + Miesiac.Month].ev_IdKh);
                        Assert.Equal(new decimal[] { 123m, 246m }, wpisy.Values.OrderBy(v => v.ev_Brutto).Select(v => v.ev_Brutto));
                        Assert.All(wpisy.Values, v => Assert.Equal(1, v.ev_IdKategorii));
                        Assert.All(wynik.Wiersze, w =>
                        {
                            Assert.Equal(FakturyOnlineFlag.Eskport, w.FakturyOnlineFlag);
                            Assert.Equal(wpisy[w.Numer].ev_Id.ToString(), w.IdFk);
                        });
                    }
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", null);
                System.IO.Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// A buyer's tax number that is neither a valid NIP nor a PESEL nor a foreign number with
        /// its country code: that invoice is refused with the reason in the log and stays new, the
        /// other one is imported.
        /// </summary>
        [Fact]
        public void InvoiceWithAWrongBuyerNumberIsRefused()
        {
            RepositoryFixture.PrepareDatabase();
            Connection db = RepositoryFixture.FillHost();
            using (var service = Serwis())
            {
                service.Faktury[0].Nip = "7010002137";
                var wynik = Uruchom(service.Url, "przelew");

                Assert.Contains("BŁĄD: " + Langs.Konektor.BladDodawaniaFaktury + " FV 1/" + Miesiac.Month + " [Niepoprawny NIP zagraniczny]", wynik.Log);
                Assert.Contains(Langs.Konektor.DodanoFakture + " FV 2/" + Miesiac.Month, wynik.Log);
                Assert.Equal(FakturyOnlineFlag.Nowa, wynik.Wiersze.Single(w => w.Numer == "FV 1/" + Miesiac.Month).FakturyOnlineFlag);
                Assert.Equal(FakturyOnlineFlag.Eskport, wynik.Wiersze.Single(w => w.Numer == "FV 2/" + Miesiac.Month).FakturyOnlineFlag);
                Assert.Equal(new[] { "FV 2/" + Miesiac.Month }, db.Tabela("CDN.VatNag").Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r["VaN_Dokument"])));
            }
        }

        /// <summary>
        /// The month's invoices are downloaded from the service and listed; import options without
        /// a payment form: the options window stays open, nothing is imported into Optima.
        /// </summary>
        [Fact]
        public void ImportWithoutPaymentFormIsRefused()
        {
            RepositoryFixture.PrepareDatabase();
            Connection db = RepositoryFixture.FillHost();
            using (var service = Serwis())
            {
                var wynik = Uruchom(service.Url, "");

                Assert.True(wynik.OknoImportuZostalo);
                Assert.Null(wynik.Log);
                Assert.Equal(2, wynik.Wiersze.Count);
                Assert.All(wynik.Wiersze, w => Assert.Equal(FakturyOnlineFlag.Nowa, w.FakturyOnlineFlag));
                Assert.Equal(0, db.Execute("select * from CDN.VatNag").RecordCount);
            }
        }

        /// <summary>
        /// "Dodaj do FK" with enova: the import options confirmed with the cash register and the
        /// payment method chosen, but with no document definition (the company marks none as the
        /// default): the options window stays open, no import parameters are read.
        /// </summary>
        [Fact]
        public void EnovaImportWithoutDefinitionIsRefused()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Enova;
            var enova = new Common.Enova.Logic.EnovaClass();
            enova.DefinicjeDokSprzedaz.Add(new Meltalix.Data.Items.DaneIdKodClass(1, "FV", "Faktura sprzedaży", false));
            enova.DefinicjePowstaniaObowSprzedaz.Add(new Meltalix.Data.Items.DaneIdKodClass(1, "Standard", "Standard (Standardowo)"));
            enova.EwidencjeSP.Add(new Common.FK.Items.DaneClass("Kasa", 1));
            enova.SposobZaplaty.Add(new Common.FK.Items.DaneClass("Gotówka", 1));
            bool oknoZostalo = false;
            RepositoryFixture.RunOnWindowThread(() =>
            {
                using (var dlg = new ImportWebDialog(TypTransakcji.Sprzedaz, enova))
                {
                    // As "Dodaj do FK" does: the parameters are read once the window closes with OK.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Assert.NotNull(dlg.ImportParams);
                    }
                }
            }, f =>
            {
                if (f is ImportWebDialog)
                {
                    if (f.Tag == null)
                    {
                        f.Tag = "wypełniony";
                        ((LookUpEdit)RepositoryFixture.Find(f, "ewidencjaSPEdit")).EditValue = 1;
                        ((LookUpEdit)RepositoryFixture.Find(f, "sposobZaplatyEdit")).EditValue = 1;
                        RepositoryFixture.Click(f, "okButton");
                    }
                    else
                    {
                        oknoZostalo = true;
                        f.DialogResult = DialogResult.Cancel;
                    }
                    return true;
                }
                return false;
            });

            Assert.True(oknoZostalo);
        }
    }
}
