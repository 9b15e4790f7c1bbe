/*
 * UI tests of the AML and RODO registers, each run on an emptied database through
 * AmlFixture.RunMain. The work delegate opens a module from the menu and clicks its ribbon
 * buttons, while the idle handler receives every window that opens, fills the dialog's fields and
 * clicks its buttons. A step counter or a flag picks the branch, so each dialog is played once and
 * in order even when the same dialog type shows again. Some tests store their starting data
 * directly through ctx.DbSession in a transaction. Afterwards the tests check the counters, the
 * captured message-box texts and rows read back with QueryScalar.
 */
using Aml.View.Controls;
using Aml.View.Dialogs;
using Aml.View.Modules;
using Common.Enums;
using DevExpress.XtraEditors;
using Meltalix.Business;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Aml.View.Tests
{
    public class RejestryTests
    {
        /// <summary>
        /// Podmioty from the menu, Dodaj: a legal person with its NIP and one authorised person
        /// and its bank account (each added through its list's own dialog) is stored as an AML
        /// subject and shown in the module's list.
        /// </summary>
        [Fact]
        public void PodmiotZOsobaUpowaznionaZapisanyWRejestrze()
        {
            // Texts of the message boxes RunMain closes; this test expects none, so any message
            // would mean the dialogs refused a save.
            var komunikaty = new List<string>();
            // Counts the dialog steps; PodmiotDialog comes back to the idle handler after each
            // child dialog closes, so every branch also checks krok to act only at its own step,
            // and 5 at the end proves all steps ran.
            int krok = 0;
            // Starts at -1 so the later check for 1 fails if the work delegate never reached the
            // row count.
            int wierszy = -1;
            AmlFixture.RunMain((main, ctx) =>
            {
                AmlFixture.OpenModule(main, ModulesName.AML_PODMIOTY);
                var modul = main.MdiChildren.OfType<PodmiotyModule>().Single();
                // The dialogs this click opens are played by the idle handler below; the row count
                // on the next line is read only after the click returns, and 1 is the subject
                // those dialogs saved.
                AmlFixture.ClickRibbon(modul, "Dodaj");
                wierszy = ((DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)AmlFixture.Find(modul, "mainGrid")).MainView).RowCount;
            }, f =>
            {
                // Step 0: type OP, the name, and a NIP typed with dashes (the database check
                // expects 5260250274), then the add button of the persons' list opens
                // OsUpowaznionaDialog.
                if (f is PodmiotDialog && krok == 0)
                {
                    krok = 1;
                    ((LookUpEdit)AmlFixture.Find(f, "typPodmiotuEdit")).EditValue = "OP";
                    AmlFixture.Find(f, "nazwaEdit").Text = "Kantor Wymiany Sp. z o.o.";
                    AmlFixture.Find(f, "nipEdit").Text = "526-025-02-74";
                    AmlFixture.Find(f, "miejscowoscEdit").Text = "Warszawa";
                    AmlFixture.Click(AmlFixture.Find(f, "osobyView"), "addButton");
                    return true;
                }
                if (f is OsUpowaznionaDialog && krok == 1)
                {
                    krok = 2;
                    AmlFixture.Find(f, "imieEdit").Text = "Jan";
                    AmlFixture.Find(f, "nazwiskoEdit").Text = "Kowalski";
                    AmlFixture.Find(f, "peselEdit").Text = "44051401359";
                    ((LookUpEdit)AmlFixture.Find(f, "obywatelstwoEdit")).EditValue = "PL";
                    ((LookUpEdit)AmlFixture.Find(f, "dokTozsamosciEdit")).EditValue = "DO";
                    AmlFixture.Find(f, "nrDowoduEdit").Text = "ABA300000";
                    AmlFixture.Click(f, "okButton");
                    return true;
                }
                // Back on the subject's dialog, the persons' list must hold one entry, proving the
                // person dialog's OK was accepted, before the account's dialog is opened.
                if (f is PodmiotDialog && krok == 2 && ((OsobyUpowaznioneView)AmlFixture.Find(f, "osobyView")).Osoby.Count == 1)
                {
                    krok = 3;
                    AmlFixture.Click(AmlFixture.Find(f, "kontaView"), "addButton");
                    return true;
                }
                if (f is KontoAmlDialog && krok == 3)
                {
                    krok = 4;
                    AmlFixture.Find(f, "numerEdit").Text = "61 1090 1014 0000 0712 1981 2874";
                    AmlFixture.Find(f, "opisEdit").Text = "Rachunek główny";
                    AmlFixture.Click(f, "okButton");
                    return true;
                }
                // Only when the account list holds its one entry is the subject's own OK clicked,
                // which is the save that the row count and queries check.
                if (f is PodmiotDialog && krok == 4 && ((KontaView)AmlFixture.Find(f, "kontaView")).Konta.Count == 1)
                {
                    krok = 5;
                    AmlFixture.Click(f, "okButton");
                    return true;
                }
                // Any other window, or a dialog at a step already done, is left unhandled by this
                // test.
                return false;
            }, komunikaty);

            Assert.Empty(komunikaty);
            Assert.Equal(5, krok);
            Assert.Equal(1, wierszy);
            // The subject as stored: NIP without dashes, AML type OP and typpodmiotu 1, a value
            // the dialog sets since the test never fills it.
            Assert.Equal("Kantor Wymiany Sp. z o.o.|5260250274|OP|1|Warszawa",
                AmlFixture.QueryScalar("SELECT nazwa || '|' || nip || '|' || typpodmiotuaml || '|' || typpodmiotu || '|' || miejscowosc FROM kontrahenci"));
            Assert.Equal("Jan Kowalski 44051401359 PL DO ABA300000 Kantor Wymiany Sp. z o.o.",
                AmlFixture.QueryScalar("SELECT concat_ws(' ', o.imie, o.nazwisko, o.pesel, o.obywatelstwo, o.rodzdokumentutozs, o.numerdokumentutozs, k.nazwa) FROM osobyupowaznioneaml o JOIN kontrahenci k ON k.id = o.klientid"));
            // The iban column is t for this account number, which the test enters as typed, with
            // spaces.
            Assert.Equal("61 1090 1014 0000 0712 1981 2874|Rachunek główny|t|Kantor Wymiany Sp. z o.o.",
                AmlFixture.QueryScalar("SELECT concat_ws('|', a.numer, a.opis, a.iban, k.nazwa) FROM kontaaml a JOIN kontrahenci k ON k.id = a.klientid"));
        }

        /// <summary>
        /// A subject without its type: the dialog stays open with the field's message and nothing
        /// is stored.
        /// </summary>
        [Fact]
        public void PodmiotBezTypuNieZapisany()
        {
            string blad = null;
            bool kliknieto = false;
            // Stays None unless the dialog closes itself through OK, so the later check shows the
            // click did not accept the input.
            DialogResult wynik = DialogResult.None;
            AmlFixture.RunMain((main, ctx) =>
            {
                AmlFixture.OpenModule(main, ModulesName.AML_PODMIOTY);
                AmlFixture.ClickRibbon(main.MdiChildren.OfType<PodmiotyModule>().Single(), "Dodaj");
            }, f =>
            {
                if (f is PodmiotDialog && !kliknieto)
                {
                    kliknieto = true;
                    AmlFixture.Find(f, "nazwaEdit").Text = "Kantor Wymiany Sp. z o.o.";
                    AmlFixture.Click(f, "okButton");
                    // The error is read right after the click while the dialog is still open; the
                    // dialog has to be closed by hand because a refused OK leaves it on screen.
                    blad = AmlFixture.FieldError(f, "typPodmiotuEdit");
                    wynik = f.DialogResult;
                    f.Close();
                    return true;
                }
                return false;
            });

            Assert.Equal("Typ podmiotu jest wymagany", blad);
            Assert.Equal(DialogResult.None, wynik);
            Assert.Equal("0", AmlFixture.QueryScalar("SELECT count(*) FROM kontrahenci"));
        }

        /// <summary>
        /// Podmioty from the menu, Usuń on the office's client stored without a type: it is refused
        /// as an entry of the Meltalix database, as its edit is, and the client stays.
        /// </summary>
        [Fact]
        public void KlientBezTypuNieUsuniety()
        {
            var komunikaty = new List<string>();
            AmlFixture.RunMain((main, ctx) =>
            {
                // The client is stored before the module opens so that its list shows it;
                // TypPodmiotu null is what makes it the office's client and not an AML subject.
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(new Kontrahenci { Nazwa = "Biuro Klienta Sp. z o.o.", NIP = "5260250274", TypPodmiotu = null });
                    tr.Commit();
                }
                AmlFixture.OpenModule(main, ModulesName.AML_PODMIOTY);
                var modul = main.MdiChildren.OfType<PodmiotyModule>().Single();
                ((DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)AmlFixture.Find(modul, "mainGrid")).MainView).FocusedRowHandle = 0;
                AmlFixture.ClickRibbon(modul, "Usuń");
            }, f => false, komunikaty);

            // Exactly one message, the refusal; the count of 1 that follows shows the client was
            // kept.
            Assert.Equal(new[] { "Nie można usunąć kontrahenta z bazy podmiotów Meltalix" }, komunikaty);
            Assert.Equal("1", AmlFixture.QueryScalar("SELECT count(*) FROM kontrahenci"));
        }

        /// <summary>
        /// Stores one AML subject of type OP with one authorised person for the transaction test;
        /// the person is linked both ways (Podmiot and the subject's list) and both objects are
        /// saved in one transaction.
        /// </summary>
        private static void DodajPodmiot(ContextApp ctx)
        {
            var knt = new Kontrahenci { Nazwa = "Kantor Wymiany Sp. z o.o.", NIP = "5260250274", TypPodmiotu = TypPodmiotuDB.PodmiotAml, TypPodmiotuAml = "OP" };
            var osoba = new OsobaUpowaznionaAml { Imie = "Jan", Nazwisko = "Kowalski", Pesel = "44051401359", Obywatelstwo = "PL", Podmiot = knt };
            knt.OsobyUpowaznioneAml.Add(osoba);
            using (var tr = ctx.DbSession.BeginTransaction())
            {
                ctx.DbSession.Save(knt);
                ctx.DbSession.Save(osoba);
                tr.Commit();
            }
        }

        /// <summary>
        /// Transakcje from the menu: Dodaj records a transfer of 15 000 PLN ordered by the subject
        /// through its authorised person (number 1, filed); Korekta transakcji on it asks to block
        /// it first, blocks it on Tak and records the correction as number 2 with the same
        /// register number and the corrected amount.
        /// </summary>
        [Fact]
        public void TransakcjaIJejKorekta()
        {
            var komunikaty = new List<string>();
            // wierszy is the list's row count after Dodaj, wierszyPoKorekcie after the correction;
            // both start at -1 so a skipped step fails the checks.
            int krok = 0, wierszy = -1, wierszyPoKorekcie = -1;
            AmlFixture.RunMain((main, ctx) =>
            {
                DodajPodmiot(ctx);
                AmlFixture.OpenModule(main, ModulesName.AML_TRANSAKCJE);
                var modul = main.MdiChildren.OfType<TransakcjeModule>().Single();
                AmlFixture.ClickRibbon(modul, "Dodaj");
                var lista = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)AmlFixture.Find(modul, "mainGrid")).MainView;
                wierszy = lista.RowCount;
                // Focuses the new transaction so that Korekta transakcji works on it; its question
                // about blocking lands in komunikaty, which the check below expects as the only
                // message.
                lista.FocusedRowHandle = 0;
                AmlFixture.ClickRibbon(modul, "Korekta transakcji");
                wierszyPoKorekcie = lista.RowCount;
            }, f =>
            {
                // Step 0 fills the new transaction; the lookups take the ID of the single row in
                // their data sources, which is the subject and person stored by DodajPodmiot, and
                // Single fails if there is not exactly one.
                if (f is TransakcjaDialog && krok == 0)
                {
                    krok = 1;
                    AmlFixture.Find(f, "nrEwidencyjnyEdit").Text = "EW/1/2024";
                    ((DateEdit)AmlFixture.Find(f, "dataRealizacjiEdit")).EditValue = new DateTime(2024, 5, 6);
                    ((LookUpEdit)AmlFixture.Find(f, "rodzajEdit")).EditValue = "PRZ";
                    ((SpinEdit)AmlFixture.Find(f, "kwotaEdit")).Value = 15000m;
                    var zleceniodawca = (LookUpEdit)AmlFixture.Find(f, "zleceniodawcaEdit");
                    zleceniodawca.EditValue = ((List<Kontrahenci>)zleceniodawca.Properties.DataSource).Single().ID;
                    var osoba = (LookUpEdit)AmlFixture.Find(f, "osobaEdit");
                    osoba.EditValue = ((List<OsobaUpowaznionaAml>)osoba.Properties.DataSource).Single().ID;
                    AmlFixture.Find(f, "tytulEdit").Text = "Zakup waluty";
                    AmlFixture.Click(f, "okButton");
                    return true;
                }
                // The second TransakcjaDialog is the correction: it must arrive with the register
                // number of the first, and only the amount is changed, from 15000 to 16000.
                if (f is TransakcjaDialog && krok == 1)
                {
                    krok = 2;
                    Assert.Equal("EW/1/2024", AmlFixture.Find(f, "nrEwidencyjnyEdit").Text);
                    ((SpinEdit)AmlFixture.Find(f, "kwotaEdit")).Value = 16000m;
                    AmlFixture.Click(f, "okButton");
                    return true;
                }
                return false;
            }, komunikaty);

            Assert.Equal(2, krok);
            Assert.Equal(1, wierszy);
            Assert.Equal(2, wierszyPoKorekcie);
            Assert.Single(komunikaty);
            Assert.StartsWith("Transakcja 1 jest niezablokowana.", komunikaty[0]);
            // Two rows ordered by number: 1 with status 0 and blocked (t), 2 with status 10 and
            // not blocked (f), both with EW/1/2024, PRZ, PLN, the same subject and person, and
            // their own amounts.
            Assert.Equal("1 0 EW/1/2024 PRZ 15000.00 PLN t Kantor Wymiany Sp. z o.o. Kowalski;2 10 EW/1/2024 PRZ 16000.00 PLN f Kantor Wymiany Sp. z o.o. Kowalski",
                AmlFixture.QueryScalar("SELECT string_agg(concat_ws(' ', t.numer, t.status, t.nrewidencyjny, t.rodzaj, to_char(t.kwotatransakcji, 'FM99999990.00'), t.jednostka, t.zablokowana, k.nazwa, o.nazwisko), ';' ORDER BY t.numer) "
                    + "FROM transakcje t JOIN kontrahenci k ON k.id = t.zleceniodawcaid JOIN osobyupowaznioneaml o ON o.id = t.osobaupowazid"));
        }

        /// <summary>
        /// Rejestr naruszeń from the menu, Dodaj: a breach reported to the authority is stored with
        /// the logged-in user.
        /// </summary>
        [Fact]
        public void NaruszenieZapisaneWRejestrze()
        {
            var komunikaty = new List<string>();
            // Makes sure the breach dialog is filled only once, even if the idle handler sees it
            // again.
            bool wypelniono = false;
            int wierszy = -1;
            AmlFixture.RunMain((main, ctx) =>
            {
                AmlFixture.OpenModule(main, ModulesName.RODO_REJESTR_NARUSZEN);
                var modul = main.MdiChildren.OfType<RejestrNaruszenModule>().Single();
                AmlFixture.ClickRibbon(modul, "Dodaj");
                wierszy = ((DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)AmlFixture.Find(modul, "mainGrid")).MainView).RowCount;
            }, f =>
            {
                if (f is NaruszenieDialog && !wypelniono)
                {
                    wypelniono = true;
                    ((DateEdit)AmlFixture.Find(f, "dataNaruszeniaEdit")).EditValue = new DateTime(2024, 3, 4);
                    AmlFixture.Find(f, "miejsceNaruszeniaEdit").Text = "Biuro, pokój 2";
                    ((SpinEdit)AmlFixture.Find(f, "liczbaRekordowEdit")).Value = 120;
                    AmlFixture.Find(f, "charakterEdit").Text = "Zgubiony pendrive z listami płac";
                    ((CheckEdit)AmlFixture.Find(f, "zgloszoneEdit")).Checked = true;
                    ((DateEdit)AmlFixture.Find(f, "dataZgloszeniaEdit")).EditValue = new DateTime(2024, 3, 6);
                    AmlFixture.Find(f, "miejsceZgloszeniaEdit").Text = "UODO";
                    AmlFixture.Click(f, "okButton");
                    return true;
                }
                return false;
            }, komunikaty);

            Assert.Empty(komunikaty);
            Assert.Equal(1, wierszy);
            // The breach as stored, with dates as YYYY-MM-DD and t for reported; u.name must be
            // anna, the user StartMain logs in.
            Assert.Equal("2024-03-04 Biuro, pokój 2 120 t 2024-03-06 UODO anna",
                AmlFixture.QueryScalar("SELECT concat_ws(' ', to_char(n.datanaruszenia, 'YYYY-MM-DD'), n.miejscenaruszenia, n.liczbarekordow, n.naruszeniezgloszone, to_char(n.datazgloszenia, 'YYYY-MM-DD'), n.miejscezgloszenia, u.name) FROM naruszenia n JOIN users u ON u.id = n.userid"));
        }

        /// <summary>
        /// A breach marked as reported without the date of the report: the dialog keeps it with the
        /// field's message and nothing is stored.
        /// </summary>
        [Fact]
        public void NaruszenieZgloszoneBezDatyNieZapisane()
        {
            string blad = null;
            bool kliknieto = false;
            AmlFixture.RunMain((main, ctx) =>
            {
                AmlFixture.OpenModule(main, ModulesName.RODO_REJESTR_NARUSZEN);
                AmlFixture.ClickRibbon(main.MdiChildren.OfType<RejestrNaruszenModule>().Single(), "Dodaj");
            }, f =>
            {
                if (f is NaruszenieDialog && !kliknieto)
                {
                    kliknieto = true;
                    AmlFixture.Find(f, "miejsceNaruszeniaEdit").Text = "Biuro";
                    ((CheckEdit)AmlFixture.Find(f, "zgloszoneEdit")).Checked = true;
                    AmlFixture.Click(f, "okButton");
                    // Read while the dialog stays open after the refused OK; it is then closed by
                    // hand so the work delegate can return.
                    blad = AmlFixture.FieldError(f, "dataZgloszeniaEdit");
                    f.Close();
                    return true;
                }
                return false;
            });

            Assert.Equal("Podaj datę zgłoszenia naruszenia", blad);
            // No breach row exists, so the refused OK stored nothing.
            Assert.Equal("0", AmlFixture.QueryScalar("SELECT count(*) FROM naruszenia"));
        }
    }
}
