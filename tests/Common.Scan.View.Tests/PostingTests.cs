using Common.Enova.Dialogs;
using Common.Enova.Logic;
using Common.Enova.Logic.Classes;
using Common.Enums;
using Common.Functions;
using Common.MojeBiuro.Dialogs;
using Common.MojeBiuro.Tests;
using Common.Optima.Tests;
using Common.Scan.View.Dialogs;
using Common.Scan.View.Modules;
using DalreFen.DaneFaktury;
using DevExpress.XtraGrid;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Business.Modules;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Tests;
using Soneta.Business.App;
using Soneta.Core;
using Soneta.CRM;
using Soneta.EwidencjaVat;
using Soneta.Kasa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Scan.View.Tests
{
    /// <summary>
    /// Posting a scanned invoice from the panel of each FK program: the main window's "Skoroszyt" button
    /// opens the program's panel, which logs into the program's stand-in; the document opened from the grid
    /// (FakturaCoreDialog with the program's view) is confirmed with OK, lands in the program's VAT register
    /// and is marked as posted in the product database.
    /// </summary>
    [Collection("Optima")]
    public class PostingTests
    {
        private readonly OptimaFixture fx;

        public PostingTests(OptimaFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>The client whose FK company is the given one and its scanned purchase invoice.</summary>
        private DaneFaktury Skan(string firmaFk, string numer, string nip)
        {
            var f = new Faktura();
            f.NrFaktury.NrFaktury = numer;
            f.NrFaktury.FlagaNrFaktury = true;
            f.Data.Data = DateTime.Today.ToString("dd-MM-yyyy");
            f.Platnosc.Platnosc = "przelew";
            f.Kontrahent.NIP = nip;
            f.PozycjeFvat.PozycjaNr = new[] { new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVat = "23" } };
            var klient = new Kontrahenci { Nazwa = "Klient Testowy", NIP = "5260001246", OptimaLogin = firmaFk, Email = "biuro@klient.pl", Telefon = "500600700" };
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                var opiekun = new Users { Name = "opiekun", Password = "x".ToMd5() };
                fx.Context.DbSession.Save(opiekun);
                klient.Users = opiekun;
                fx.Context.DbSession.Save(klient);
                var platnosc = new PlatnosciKnt { Kontrahenci = klient, DataOd = DateTime.Today.AddMonths(-1), DataDo = DateTime.Today.AddMonths(1), Kwota = 300m };
                fx.Context.DbSession.Save(platnosc);
                klient.PlatnosciKnt.Add(platnosc);
                var df = new DaneFaktury { Kontrahent = klient, Xml = Faktura.SerializeObject(f), Status = DaneFakturyStatus.Nowy, TypeDoc = TypRejestruView.Zakup, DataSkanowania = DateTime.Today, PrzetworzonoPlik = false };
                fx.Context.DbSession.Save(df);
                t.Commit();
                return df;
            }
        }

        /// <summary>
        /// Opens the panel from the main window (the FK program's login answered by zaloguj), opens the
        /// first scan of the grid, fills what the user picks by hand (uzupelnij) and confirms it with OK. Messages are collected (questions answered Tak).
        /// </summary>
        private Form Zaksieguj(List<string> komunikaty, Func<Form, bool> zaloguj, Action<FakturaCoreDialog> uzupelnij = null)
        {
            // The client's online panel: logs the program in and has no waiting invoices.
            using (var panel = new LocalHttpStandIn((path, body) => Tuple.Create(200, "application/json", path.StartsWith("/login") ? "{\"token\":\"t1\"}" : "[]")))
            {
                return Zaksieguj(komunikaty, panel.Url, zaloguj, uzupelnij);
            }
        }

        private Form Zaksieguj(List<string> komunikaty, string panelUrl, Func<Form, bool> zaloguj, Action<FakturaCoreDialog> uzupelnij)
        {
            Form opened = null;
            ProgramFixture.RunUi(() =>
            {
                var main = new MainForm();
                var ctx = fx.Context;
                ctx.LoadLicencja();
                ctx.Licencja.ServiceUrl = panelUrl;
                var rule = new Rules
                {
                    Name = "Ksiegowa",
                    Authority = new List<UserModuleInfo> { new UserModuleInfo { Name = ModulesName.SKANY, ModuleAccess = ModuleAccess.Uprawniony } }.SerializeToString()
                };
                var user = new Users { Name = "anna", Rules = rule, Password = "tajne".ToMd5() };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(rule);
                    ctx.DbSession.Save(user);
                    tr.Commit();
                }
                ctx.InitLoginUser(user);
                ctx.LicencjaOnline.ScanAccess = true;
                main.Init(ctx);
                main.Show();
                Application.DoEvents();
                ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().Single(i => i.Available && i.Text == ModulesName.SKANY).PerformClick();
                Application.DoEvents();
                opened = main.MdiChildren.SingleOrDefault();
                var grid = opened?.Controls.Find("mainGrid", true).OfType<GridControl>().FirstOrDefault();
                var widok = (DevExpress.XtraGrid.Views.Grid.GridView)grid?.MainView;
                if (widok != null && widok.RowCount > 0)
                {
                    widok.FocusedRowHandle = 0;
                    typeof(ScanPanelBase).GetMethod("EditFaktura", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(opened, new object[] { false });
                }
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    var tak = f.Controls.Find("takButton", true).OfType<Button>().FirstOrDefault(b => b.Visible);
                    if (tak != null)
                    {
                        komunikaty.Add(ProgramFixture.Find(f, "komunikatLabel").Text);
                        tak.PerformClick();
                    }
                    else
                        komunikaty.Add(ProgramFixture.CloseMessage(f));
                    return true;
                }
                if (f is FakturaCoreDialog dok)
                {
                    uzupelnij?.Invoke(dok);
                    ((Button)ProgramFixture.Find(dok, "okButton")).PerformClick();
                    if (dok.Visible && dok.DialogResult != DialogResult.OK)
                        dok.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return zaloguj(f);
            });
            return opened;
        }

        private const string EnovaOperator = "Administrator";
        private const string EnovaHaslo = "tajne1";

        /// <summary>An enova company database of the stand-in with its purchase definitions and the supplier.</summary>
        private static string BazaEnova()
        {
            string name = "Firma_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var db = BusApplication.Instance.AddDatabase(name);
            db.AddOperator(EnovaOperator, EnovaHaslo);
            using (var s = db.Login(false, EnovaOperator, EnovaHaslo).CreateSession(false, true))
            {
                var core = CoreModule.GetInstance(s);
                core.Config.Firma.Pieczątka.Nazwa = "Klient Testowy";
                core.Config.Firma.Pieczątka.NIP = "526-000-12-46";
                using (var t = s.Logout(true))
                {
                    var s23 = new DefinicjaStawkiVat { Kod = "23%" };
                    s23.Stawka.Procent = 0.23m;
                    core.DefStawekVat.AddRow(s23);
                    core.DefDokumentow.AddRow(new DefinicjaDokumentu { Symbol = "ZKP", Nazwa = "Zakup", Typ = TypDokumentu.HandZwk, Domyslna = true });
                    EwidencjaVatModule.GetInstance(s).DefinicjePOVAT.AddRow(new DefinicjaPowstaniaObowiazkuVAT { Kod = "Standard", Typ = TypTytułuObowiązkuVAT.Zakup });
                    var przelew = new SposobZaplaty { Nazwa = "Przelew" };
                    KasaModule.GetInstance(s).SposobyZaplaty.AddRow(przelew);
                    KasaModule.GetInstance(s).EwidencjeSP.AddRow(new EwidencjaSP { Nazwa = "Bank", Domyslny = true, SposobZaplaty = przelew });
                    CRMModule.GetInstance(s).Kontrahenci.AddRow(new Soneta.CRM.Kontrahent { Kod = "DOSTAWCA", Nazwa = "Dostawca Sp. z o.o.", NIP = "7010002137" });
                    t.CommitUI();
                }
                s.Save();
            }
            return name;
        }

        [Fact]
        public void FakturaZPaneluEnovyTrafiaDoRejestruVatIJestZatwierdzona()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Enova;
            string baza = BazaEnova();
            var df = Skan(baza, "FZ 31/03/2024", "7010002137");
            var komunikaty = new List<string>();

            var okno = Zaksieguj(komunikaty, f =>
            {
                if (f is LoginEnovaDialog dlg)
                {
                    dlg.SetDefaultFirma(baza);
                    ProgramFixture.Find(dlg, "hasloTextEdit").Text = EnovaHaslo;
                    ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                    if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                        dlg.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return false;
            });

            Assert.IsType<ScanPanelEnova>(okno);
            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            fx.Context.DbSession.Clear();
            var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
            Assert.Equal(DaneFakturyStatus.Sended, zapisany.Status);
            var enova = new EnovaClass();
            Assert.True(enova.Zaloguj(string.Empty, baza, EnovaOperator, EnovaHaslo, false, null, out string err), err);
            var rv = enova.GetRVatByID<RejestrVatEnovaItem>(zapisany.IdDokProgramFK);
            Assert.Equal("FZ 31/03/2024", rv.NumerDokumentu);
            Assert.Equal(100m, rv.RazemNetto);
            Assert.Equal(23m, rv.RazemVat);
        }

        [Fact]
        public void FakturaZPaneluMojegoBiuraTrafiaDoWydatkowIJestZatwierdzona()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.MojeBiuro;
            using (var mb = new MojeBiuroStandIn("tajny-token"))
            {
                mb.AddCompany(11, "Klient Testowy MB", "5260001246", true);
                using (var wc = new System.Net.WebClient())
                {
                    wc.Headers["Authorization"] = "Bearer tajny-token";
                    wc.UploadString(mb.Url + "/contractors/add?company_id=11", "{\"contractors\":{\"0\":{\"contractor\":{\"name\":\"Dostawca Sp. z o.o.\",\"nip\":\"7010002137\"}}}}");
                }
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.ProgfkMojeBiuroURL, mb.Url, fx.Context.DbSession);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.ProgfkMojeBiuroToken, "tajny-token".Encrypt(), fx.Context.DbSession);
                var df = Skan("Klient Testowy MB", "FZ 41/03/2024", "7010002137");
                var komunikaty = new List<string>();

                var okno = Zaksieguj(komunikaty, f =>
                {
                    if (f is LoginMojeBiuroDialog dlg)
                    {
                        ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "firmaComboBox")).EditValue = "Klient Testowy MB";
                        ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                        if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                            dlg.DialogResult = DialogResult.Cancel;
                        return true;
                    }
                    return false;
                }, dok => ((DevExpress.XtraEditors.LookUpEdit)ProgramFixture.Find(dok, "kategoriaEdit")).EditValue = "Inne wydatki związane z działalnością gospodarczą");

                Assert.IsType<ScanPanelMB>(okno);
                Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
                var wydatek = mb.Expenses.Single();
                Assert.Equal("FZ 41/03/2024", (string)wydatek["fullnumber"]);
                Assert.Equal(123m, (decimal)wydatek["brutto"]);
                fx.Context.DbSession.Clear();
                var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
                Assert.Equal(DaneFakturyStatus.Sended, zapisany.Status);
                Assert.Equal((string)wydatek["id"], zapisany.IdDokProgramFK);
            }
        }
    }
}
