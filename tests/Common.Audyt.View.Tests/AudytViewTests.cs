using ADODB;
using Common.Audyt.DataLoaders;
using Common.Audyt.View.Modules;
using Common.Enums;
using Common.Functions;
using Common.Optima.Dialogs;
using Common.Optima.Tests;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Business.Tests;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Meltalix.Tests.Shared.ScreenFixture;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Audyt.View.Tests
{
    /// <summary>
    /// The audit screen (Audyt) in the desktop program behind the licence: its button opens the
    /// window, the Optima login dialog is filled in, "Pobierz dane" lists the month's purchase
    /// register against the client's recognised invoices.
    /// </summary>
    public class AudytViewTests
    {
        static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_AUDYTVIEW_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_audytview_test;Username=meltalix;Password=meltalix";

        /// <summary>What the user saw: messages, the register's rows and the stored checks.</summary>
        private class Przebieg
        {
            public List<string> Komunikaty = new List<string>();
            public List<RejestryVat> Wiersze;
            public List<ZapisyKPiR> Zapisy;
            public List<AudytCheck> Sprawdzone;
        }

        static void Przygotuj()
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-audytview-tests-");
            OptimaFixture.FillHost();
            var db = new Connection(OptimaFixture.Baza);
            Dokument(db, 1, "FZ 1/03/2024", 100m, 23m);
            Dokument(db, 2, "FZ 2/03/2024", 200m, 46m);
        }

        /// <summary>A purchase entry of March 2024 of the contractor Alfa S.A. in the register ZAKUP.</summary>
        static void Dokument(Connection db, int id, string numer, decimal netto, decimal vat)
        {
            db.Execute($"INSERT INTO CDN.VatNag (VaN_VaNID, VaN_Rejestr, VaN_DataOpe, VaN_DataDok, VaN_DeklRokMies, VaN_PodID, VaN_NumerPelny, VaN_NipE, VaN_IdentKsieg) VALUES ({id}, 'ZAKUP', '2024-03-0{id}', '2024-03-0{id}', 202403, 1, '{numer}', '7010002137', 'ZAK/{id}/2024')");
            db.Execute($"INSERT INTO CDN.VatTab (VaT_VaTID, VaT_VaNID, VaT_Netto, VaT_VAT, VaT_Brutto) VALUES ({id}, {id}, '{netto.ToString(CultureInfo.InvariantCulture)}', '{vat.ToString(CultureInfo.InvariantCulture)}', '{(netto + vat).ToString(CultureInfo.InvariantCulture)}')");
        }

        /// <summary>
        /// Opens the audit from its menu button, logs into Optima, lists March 2024 of ZAKUP, then
        /// lets the user act on the register view (dzialanie) and reads the rows and stored checks.
        /// </summary>
        private static Przebieg Uruchom(Action<Control, GridView> dzialanie, string siatka = "rejestryGrid", ProgramFKTyp program = ProgramFKTyp.Optima, string firma = null, Action<ContextApp> ustaw = null)
        {
            ContextApp.PROGRAM_TYP = program;
            var wynik = new Przebieg();
            RunUi(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
                var main = MainWindow(out var ctx, new[] { ModulesName.AUDYT }, c =>
                {
                    var klient = new Kontrahenci { Nazwa = "Biuro Testowe", OptimaLogin = firma ?? OptimaFixture.Firma, NIP = "5260001246", Aktywny = true };
                    using (var tr = c.DbSession.BeginTransaction())
                    {
                        c.DbSession.Save(klient);
                        // the OCR check found the second invoice wrong
                        foreach (var df in new[] { new DaneFaktury { Kontrahent = klient, IdDokProgramFK = "1", AudytCheck = false }, new DaneFaktury { Kontrahent = klient, IdDokProgramFK = "2", AudytCheck = true } })
                        {
                            klient.DaneFaktur.Add(df);
                            c.DbSession.Save(df);
                        }
                        tr.Commit();
                    }
                    c.LicencjaOnline.AudytAccess = true;
                    ustaw?.Invoke(c);
                });

                OpenModule(main, ModulesName.AUDYT);
                var view = (AudytViewPanel)main.MdiChildren.Single();
                var grid = (GridControl)Find(view, siatka);
                // the VAT register tab or the KPiR tab (their fields have the same names)
                var rejestry = grid.Parent.Parent;
                for (Control c = grid; c != null; c = c.Parent)
                    if (c is DevExpress.XtraTab.XtraTabPage strona)
                        ((DevExpress.XtraTab.XtraTabControl)strona.Parent).SelectedTabPage = strona;
                ((DevExpress.XtraEditors.DateEdit)Find(rejestry, "okresEdit")).DateTime = new DateTime(2024, 3, 1);
                RibbonItem(view, Common.Audyt.Langs.Audyt.PobierzDane).PerformClick();
                Application.DoEvents();
                var gridView = (GridView)grid.MainView;
                dzialanie(rejestry, gridView);
                Application.DoEvents();
                wynik.Wiersze = Enumerable.Range(0, gridView.DataRowCount).Select(h => gridView.GetRow(h)).OfType<RejestryVat>().ToList();
                wynik.Zapisy = Enumerable.Range(0, gridView.DataRowCount).Select(h => gridView.GetRow(h)).OfType<ZapisyKPiR>().ToList();
                wynik.Sprawdzone = ctx.DbSession.Query<AudytCheck>().ToList();
                main.Close();
            }, f =>
            {
                if (f is LoginOptimaDialog && f.Tag == null)
                {
                    f.Tag = "wypełniony";
                    Find(f, "operatorEdit").Text = OptimaFixture.Operator;
                    Find(f, "hasloEdit").Text = OptimaFixture.Haslo;
                    Click(f, "okButton");
                    return true;
                }
                if (f is Common.Insert.Dialogs.LoginInsertDialog && f.Tag == null)
                {
                    f.Tag = "wypełniony";
                    ((DevExpress.XtraEditors.ComboBoxEdit)Find(f, "firmaComboBox")).EditValue = firma;
                    Find(f, "hasloEdit").Text = InsertGtFirma.Haslo;
                    Click(f, "okButton");
                    return true;
                }
                if (f.Name == "KomunikatForm")
                {
                    wynik.Komunikaty.Add(CloseMessage(f));
                    return true;
                }
                return false;
            });
            return wynik;
        }

        /// <summary>
        /// The audit reports the register's one wrong entry (its invoice failed the OCR check) with
        /// the amounts of its Optima document; the entry the user marks correct and saves is stored
        /// as checked for the client.
        /// </summary>
        [Fact]
        public void AuditOfVatRegisterReportsTheWrongEntryAndStoresTheChecked()
        {
            Przygotuj();

            var wynik = Uruchom((view, rejestr) =>
            {
                ((RejestryVat)rejestr.GetRow(0)).Poprawny = true;
                Click(view, "zapiszButton");
            });

            Assert.Empty(wynik.Komunikaty);
            Assert.Equal(new[] { "FZ 1/03/2024", "FZ 2/03/2024" }, wynik.Wiersze.Select(w => w.NrDokumentu).OrderBy(n => n));
            var bledny = Assert.Single(wynik.Wiersze, w => w.OcrError);
            Assert.Equal("FZ 2/03/2024", bledny.NrDokumentu);
            Assert.Equal(246m, bledny.Brutto);
            Assert.Equal("Alfa S.A.", bledny.NazwaKnt);
            Assert.False(bledny.Poprawny);
            var sprawdzony = Assert.Single(wynik.Sprawdzone, c => c.Checked);
            Assert.Equal(1, sprawdzony.IdDocument);
            Assert.Equal(2, wynik.Sprawdzone.Count);
            Assert.True(wynik.Wiersze.Single(w => w.NrDokumentu == "FZ 1/03/2024").ReadOnly);
        }

        /// <summary>"Pokaż dokument" on an entry whose invoice has no scan: the screen says the file
        /// name is empty and shows nothing.</summary>
        [Fact]
        public void ShowDocumentWithoutScanIsRefused()
        {
            Przygotuj();

            var wynik = Uruchom((view, rejestr) =>
            {
                rejestr.FocusedRowHandle = 1;
                Click(view, "showDocButton");
            });

            Assert.Equal(new[] { Meltalix.Lang.MainLang.FileNameIsEmpty }, wynik.Komunikaty);
            Assert.Equal(2, wynik.Wiersze.Count);
            Assert.Empty(wynik.Sprawdzone);
        }

        /// <summary>
        /// A GT company holding the rows that wiersze adds, over the SQL Server stand-in in a temp
        /// folder of its own; test gets the stand-in and the company's database.
        /// </summary>
        static void WFirmieGt(Action<Common.Insert.DB.V173.Entities> wiersze, Action<SqlServerStandIn, string> test)
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-audytview-tests-");
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gt-audyt-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", dir);
            try
            {
                using (var sql = new SqlServerStandIn(dir, dir))
                    test(sql, InsertGtFirma.Utworz(sql, wiersze));
            }
            finally
            {
                Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", null);
                System.IO.Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// With the FK program set to InsERT GT the audit logs into the GT company through GT's login
        /// dialog (over the SQL Server stand-in) and lists March's purchase entries of GT's VAT register,
        /// reporting the one whose invoice failed the OCR check.
        /// </summary>
        [Fact]
        public void AuditOfGtVatRegisterReportsTheWrongEntry()
        {
            // March 2024's two purchase entries of GT's VAT register
            WFirmieGt(db =>
            {
                foreach (var (id, numer, netto, vat) in new[] { (1, "FZ 1/03/2024", 100m, 23m), (2, "FZ 2/03/2024", 200m, 46m) })
                    db.vat__EwidVAT.Add(new Common.Insert.DB.V173.vat__EwidVAT { ev_Id = id, ev_Rodzaj = 1, ev_NrDokumentu = numer, ev_DataWpisu = new DateTime(2024, 3, id), ev_MiesiacOdliczVAT = new DateTime(2024, 3, 1), ev_NazwaPelnaKh = "Alfa S.A.", ev_NIPKh = "7010002137", ev_Netto = netto, ev_KwotaVAT = vat, ev_Brutto = netto + vat });
            }, (sql, baza) =>
            {
                var wynik = Uruchom((view, rejestr) => { }, "rejestryGrid", ProgramFKTyp.Insert, baza, c => InsertGtFirma.Ustaw(c.DbSession, sql));

                Assert.Empty(wynik.Komunikaty);
                Assert.Equal(new[] { "FZ 1/03/2024", "FZ 2/03/2024" }, wynik.Wiersze.Select(w => w.NrDokumentu).OrderBy(n => n));
                var bledny = Assert.Single(wynik.Wiersze, w => w.OcrError);
                Assert.Equal("FZ 2/03/2024", bledny.NrDokumentu);
                Assert.Equal(246m, bledny.Brutto);
                Assert.Equal("Alfa S.A.", bledny.NazwaKnt);
            });
        }

        /// <summary>
        /// InsERT GT's register: the note stored with an entry's check is shown again and "Zapisz"
        /// keeps it.
        /// </summary>
        [Fact]
        public void AuditOfGtVatRegisterKeepsTheStoredNote()
        {
            WFirmieGt(db =>
                db.vat__EwidVAT.Add(new Common.Insert.DB.V173.vat__EwidVAT { ev_Id = 1, ev_Rodzaj = 1, ev_NrDokumentu = "FZ 1/03/2024", ev_DataWpisu = new DateTime(2024, 3, 1), ev_MiesiacOdliczVAT = new DateTime(2024, 3, 1), ev_NazwaPelnaKh = "Alfa S.A.", ev_NIPKh = "7010002137", ev_Netto = 100m, ev_KwotaVAT = 23m, ev_Brutto = 123m }), (sql, baza) =>
            {
                var wynik = Uruchom((view, rejestr) => Click(view, "zapiszButton"), "rejestryGrid", ProgramFKTyp.Insert, baza, c =>
                {
                    InsertGtFirma.Ustaw(c.DbSession, sql);
                    using (var tr = c.DbSession.BeginTransaction())
                    {
                        c.DbSession.Save(new AudytCheck { IdDocument = 1, Typ = RodzajZapisu.RejestrVat, Kontrahenci = c.DbSession.Query<Kontrahenci>().Single(), Note = "Brak podpisu" });
                        tr.Commit();
                    }
                });

                Assert.Equal("Brak podpisu", Assert.Single(wynik.Wiersze).Opis);
                Assert.Equal("Brak podpisu", Assert.Single(wynik.Sprawdzone).Note);
            });
        }

        /// <summary>
        /// InsERT GT's register: an entry whose VAT is deducted after payment has no deduction month;
        /// it is listed with the month's other entry.
        /// </summary>
        [Fact]
        public void AuditOfGtVatRegisterListsEntryWithoutDeductionMonth()
        {
            WFirmieGt(db =>
            {
                db.vat__EwidVAT.Add(new Common.Insert.DB.V173.vat__EwidVAT { ev_Id = 1, ev_Rodzaj = 1, ev_NrDokumentu = "FZ 1/03/2024", ev_DataWpisu = new DateTime(2024, 3, 1), ev_MiesiacOdliczVAT = new DateTime(2024, 3, 1), ev_NazwaPelnaKh = "Alfa S.A.", ev_NIPKh = "7010002137", ev_Netto = 100m, ev_KwotaVAT = 23m, ev_Brutto = 123m });
                db.vat__EwidVAT.Add(new Common.Insert.DB.V173.vat__EwidVAT { ev_Id = 2, ev_Rodzaj = 1, ev_NrDokumentu = "FZ 2/03/2024", ev_DataWpisu = new DateTime(2024, 3, 2), ev_NazwaPelnaKh = "Alfa S.A.", ev_NIPKh = "7010002137", ev_Netto = 200m, ev_KwotaVAT = 46m, ev_Brutto = 246m });
            }, (sql, baza) =>
            {
                var wynik = Uruchom((view, rejestr) => { }, "rejestryGrid", ProgramFKTyp.Insert, baza, c => InsertGtFirma.Ustaw(c.DbSession, sql));

                Assert.Empty(wynik.Komunikaty);
                Assert.Equal(new[] { "FZ 1/03/2024", "FZ 2/03/2024" }, wynik.Wiersze.Select(w => w.NrDokumentu).OrderBy(n => n));
                Assert.Equal(202403, wynik.Wiersze.Single(w => w.NrDokumentu == "FZ 1/03/2024").DeklRokMies);
            });
        }

        /// <summary>
        /// InsERT GT's KPiR: the note and the error mark stored with an entry's check are shown again
        /// and "Zapisz" keeps them.
        /// </summary>
        [Fact]
        public void AuditOfGtKpirKeepsTheStoredNoteAndError()
        {
            WFirmieGt(db =>
                db.kpr__Ksiega.Add(new Common.Insert.DB.V173.kpr__Ksiega { kpr_Id = 1, kpr_IdKh = 1, kpr_DataZdarzenia = new DateTime(2024, 3, 4), kpr_NrDokumentu = "FZ 7/03/2024", kpr_NazwaKh = "Alfa S.A.", kpr_NIPKh = "7010002137", kpr_KolZakTowarow = 150.50m }), (sql, baza) =>
            {
                var wynik = Uruchom((view, zapisy) => Click(view, "zapiszButton"), "zapisyGrid", ProgramFKTyp.Insert, baza, c =>
                {
                    InsertGtFirma.Ustaw(c.DbSession, sql);
                    using (var tr = c.DbSession.BeginTransaction())
                    {
                        c.DbSession.Save(new AudytCheck { IdDocument = 1, Typ = RodzajZapisu.Ksiega, Kontrahenci = c.DbSession.Query<Kontrahenci>().Single(), Note = "Brak podpisu", IsError = true });
                        tr.Commit();
                    }
                });

                var zapis = Assert.Single(wynik.Zapisy);
                Assert.Equal("Brak podpisu", zapis.Opis);
                var sprawdzony = Assert.Single(wynik.Sprawdzone);
                Assert.Equal("Brak podpisu", sprawdzony.Note);
                Assert.True(sprawdzony.IsError);
            });
        }

        /// <summary>
        /// Tab "Zapisy KPiR": the month's book entries listed by the product's own query are shown
        /// with the amounts and contractor of their Optima entries.
        /// </summary>
        [Fact]
        public void AuditOfKpirListsTheMonthsEntries()
        {
            Przygotuj();
            var db = new Connection(OptimaFixture.Baza);
            db.Execute("INSERT INTO CDN.ZapisyKPR (KPR_KPRID, KPR_RokMies, KPR_Lp, KPR_DataOpe, KPR_Dokument, KPR_PodmiotID, KPR_NipE, KPR_KategoriaOpis, KPR_Towary) VALUES (1, '202403', 1, '2024-03-04', 'FZ 7/03/2024', 1, '7010002137', 'Towary handlowe', '150.50')");
            db.Execute("INSERT INTO CDN.ZapisyKPR (KPR_KPRID, KPR_RokMies, KPR_Lp, KPR_DataOpe, KPR_Dokument, KPR_PodmiotID, KPR_NipE, KPR_KategoriaOpis, KPR_Towary) VALUES (2, '202402', 9, '2024-02-04', 'FZ 9/02/2024', 1, '7010002137', 'Towary handlowe', '10')");

            var wynik = Uruchom((view, zapisy) => { }, "zapisyGrid");

            Assert.Empty(wynik.Komunikaty);
            var zapis = Assert.Single(wynik.Zapisy);
            Assert.Equal("FZ 7/03/2024", zapis.NrDokumentu);
            Assert.Equal("Alfa S.A.", zapis.NazwaKnt);
            Assert.Equal(150.50m, zapis.Towary);
            Assert.Equal(new DateTime(2024, 3, 4), zapis.DataOpe);
        }
    }
}
