/*
 * Drives the debt-collection screens end to end against the scratch database: each test empties
 * it, opens a module from the main window's menu and presses its buttons or menu items inside the
 * UI delegate passed to RunUi. The second delegate answers each dialog the module opens, returning
 * true for forms it handled and false for the rest. Most tests collect any KomunikatForm message
 * texts so they can assert that no message appeared. After the UI run, the test checks grid row
 * counts captured before the main window closed, then reads the stored rows back with SQL.
 */
using Common.Enums;
using DevExpress.XtraEditors;
using Meltalix.Business;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelteVia.Windykacja.Dialogs;
using Xunit;
using static Meltalix.Tests.Shared.ScreenFixture;
using static TelteVia.Windykacja.Tests.WindykacjaFixture;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelteVia.Windykacja.Tests
{
    /// <summary>
    /// Tests run one at a time because each empties and reuses the same database and its UI thread.
    /// </summary>
    public class WindykacjaScreensTests
    {
        /// <summary>
        /// "Szablony e-mail" from the menu, "Dodaj": the template written in the dialog is stored
        /// as an e-mail template (HTML body and footer) and shows in the screen's list.
        /// </summary>
        [Fact]
        public void EmailTemplateAddedFromItsScreen()
        {
            // Emptied first, so the SQL checks below see only rows this test created.
            PrepareDatabase();
            var komunikaty = new List<string>();
            string naLiscie = null;
            RunUi(() =>
            {
                var main = MainWindow(ModulesName.SZABLONY_EMAIL);
                var modul = OpenFromMenu(main, ModulesName.SZABLONY_EMAIL);
                Button(modul, "Dodaj");
                // Button returns only after the dialog has been answered and closed, so row 0 is
                // already the new template.
                naLiscie = ((SzablonWindykacji)MainView(modul).GetRow(0)).Nazwa;
                main.Close();
            }, f =>
            {
                if (f is SzablonEmailDialog)
                {
                    Find(f, "nazwaEdit").Text = "Przypomnienie";
                    Find(f, "trescEdit").Text = "Szanowni Państwo, {NazwaKnt}: do zapłaty {RazemBrutto}";
                    Find(f, "stopkaEdit").Text = "Biuro Rachunkowe";
                    Ok(f);
                    return true;
                }
                // A message box here would mean the dialog raised a complaint; its text is
                // collected so the empty assertion below shows which one.
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CloseMessage(f));
                    return true;
                }
                return false;
            });

            Assert.Empty(komunikaty);
            Assert.Equal("Przypomnienie", naLiscie);
            // The leading 0 is the stored type for an e-mail template; the SMS test expects 1 for
            // its templates.
            Assert.Equal("0|Przypomnienie|Szanowni Państwo, {NazwaKnt}: do zapłaty {RazemBrutto}|Biuro Rachunkowe",
                QueryScalar("SELECT typ || '|' || nazwa || '|' || treschtml || '|' || stopkahtml FROM szablonywindykacji"));
        }

        /// <summary>A template without a name is refused: the dialog stays open with the error and nothing is stored.</summary>
        [Fact]
        public void EmailTemplateWithoutNameIsRefused()
        {
            PrepareDatabase();
            string blad = null;
            bool wciazOtwarte = false;
            int wierszy = -1;
            RunUi(() =>
            {
                var main = MainWindow(ModulesName.SZABLONY_EMAIL);
                var modul = OpenFromMenu(main, ModulesName.SZABLONY_EMAIL);
                Button(modul, "Dodaj");
                // Read after the refused dialog was cancelled, so 0 means nothing was added to the
                // list either.
                wierszy = MainView(modul).RowCount;
                main.Close();
            }, f =>
            {
                if (f is SzablonEmailDialog dialog)
                {
                    Find(f, "trescEdit").Text = "Treść bez nazwy";
                    Ok(f);
                    // Checked straight after Ok: a dialog still visible with DialogResult None
                    // means the Ok was refused.
                    wciazOtwarte = dialog.Visible && dialog.DialogResult == DialogResult.None;
                    // The error is read from the error provider on the name box, which is where
                    // the refusal is reported.
                    blad = Field<DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider>(dialog, "m_ErrorProvider").GetError(Find(f, "nazwaEdit"));
                    // Cancelling closes the dialog, so Button("Dodaj") can return to the test.
                    Click(f, "cancelButton");
                    return true;
                }
                return false;
            });

            Assert.True(wciazOtwarte);
            Assert.Equal("Wpisz nazwę szablonu", blad);
            Assert.Equal(0, wierszy);
            Assert.Equal("0", QueryScalar("SELECT count(*) FROM szablonywindykacji"));
        }

        /// <summary>
        /// "Szablon SMS": a template added with "Dodaj" and copied with "Kopiuj" from the list's
        /// menu under a new name; the copy keeps the text and is an SMS template too.
        /// </summary>
        [Fact]
        public void SmsTemplateAddedAndCopied()
        {
            PrepareDatabase();
            int wierszy = 0;
            RunUi(() =>
            {
                var main = MainWindow(ModulesName.SZABLON_SMS);
                var modul = OpenFromMenu(main, ModulesName.SZABLON_SMS);
                Button(modul, "Dodaj");
                // Focuses the template just added, so "Kopiuj" acts on it.
                MainView(modul).FocusedRowHandle = 0;
                MenuItem(modul, "Kopiuj");
                wierszy = MainView(modul).RowCount;
                main.Close();
            }, f =>
            {
                if (f is SzablonSMSDialog)
                {
                    Find(f, "nazwaEdit").Text = "SMS 7 dni";
                    Find(f, "trescEdit").Text = "Zaległość {RazemBrutto}";
                    Ok(f);
                    return true;
                }
                if (f is CopySzablonDialog)
                {
                    Find(f, "nazwaEdit").Text = "SMS 14 dni";
                    Ok(f);
                    return true;
                }
                return false;
            });

            Assert.Equal(2, wierszy);
            // ORDER BY nazwa compares text, so "SMS 14 dni" sorts before "SMS 7 dni" because '1'
            // comes before '7'; both rows carry type 1 and the same text.
            Assert.Equal("1|SMS 14 dni|Zaległość {RazemBrutto};1|SMS 7 dni|Zaległość {RazemBrutto}",
                QueryScalar("SELECT string_agg(typ || '|' || nazwa || '|' || tresc, ';' ORDER BY nazwa) FROM szablonywindykacji"));
        }

        /// <summary>
        /// "Schematy": "Dodaj" builds a sales-invoice scheme with an e-mail stage (its template
        /// chosen) and a debtor stage (each stage type offered once, by name), listed by term; the scheme
        /// and both stages are stored together.
        /// </summary>
        [Fact]
        public void SchemeWithStagesBuiltOnItsScreen()
        {
            PrepareDatabase();
            var komunikaty = new List<string>();
            int wierszy = 0;
            bool wypelniony = false;
            List<string> etapy = null, typy = null;
            RunUi(() =>
            {
                var main = MainWindow(ModulesName.SCHEMATY);
                // The template is committed before the module opens, so the e-mail stage dialog
                // can offer it.
                var ctx = main.ContextApp;
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(new SzablonWindykacji { Typ = TypDzialania.Email, Nazwa = "Monit", Tresc = "Monit", TrescHTML = "Monit" });
                    tr.Commit();
                }
                var modul = OpenFromMenu(main, ModulesName.SCHEMATY);
                Button(modul, "Dodaj");
                wierszy = MainView(modul).RowCount;
                main.Close();
            }, f =>
            {
                // The flag means the scheme dialog is filled only the first time it is offered;
                // later offers fall through and return false.
                if (f is SchematWindykacjiDialog && !wypelniony)
                {
                    // The stage dialogs open inside this call (their own modal loops).
                    wypelniony = true;
                    Find(f, "kodEdit").Text = "STD";
                    Find(f, "nazwaEdit").Text = "Standardowy";
                    var typEtapu = (ComboBoxEdit)Find(f, "typEtapuEdit");
                    // Captures the texts of all offered stage types before any is chosen, so the
                    // list can be compared in order below.
                    typy = typEtapu.Properties.Items.Cast<object>().Select(i => i.ToString()).ToList();
                    // Each choice of type followed by "dodajEtapButton" opens that type's stage
                    // dialog, which the branches below answer.
                    typEtapu.EditValue = TypDzialania.Email;
                    Click(f, "dodajEtapButton");
                    typEtapu.EditValue = TypDzialania.Dluznik;
                    Click(f, "dodajEtapButton");
                    var lista = (ListBox)Find(f, "etapyList");
                    // The stage list's display texts are taken before Ok, so the test sees what
                    // the user would see.
                    etapy = lista.Items.Cast<object>().Select(lista.GetItemText).ToList();
                    Ok(f);
                    return true;
                }
                // Checked ahead of EtapWindykacjiBaseDialog so that, should the debtor dialog also
                // match that type, it still gets these answers, which include no template.
                if (f is EtapDluznikDialog)
                {
                    Find(f, "kodEdit").Text = "DLU";
                    Find(f, "nazwaEdit").Text = "Wpis na listę dłużników";
                    ((SpinEdit)Find(f, "dniPoEdit")).Value = 30;
                    Ok(f);
                    return true;
                }
                if (f is EtapWindykacjiBaseDialog)
                {
                    Find(f, "kodEdit").Text = "E1";
                    Find(f, "nazwaEdit").Text = "Pierwszy monit";
                    ((SpinEdit)Find(f, "dniPoEdit")).Value = 3;
                    var szablon = (ComboBoxEdit)Find(f, "szablonEdit");
                    // Item 0 is the "Monit" template, the only one stored for this test.
                    szablon.EditValue = szablon.Properties.Items[0];
                    Find(f, "tematEdit").Text = "Zaległe faktury";
                    Ok(f);
                    return true;
                }
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CloseMessage(f));
                    return true;
                }
                return false;
            });

            Assert.Empty(komunikaty);
            Assert.Equal(1, wierszy);
            // The order of type names follows their stored numbers, so Email is 0 and Dluznik is
            // 3, matching the typ values in the stage query below.
            Assert.Equal(new[] { "Email", "SMS", "ZadanieCRM", "Dluznik", "BlokujKlienta", "WysylkaNaPanel" }, typy);
            // Listed by term, so the 3-day e-mail stage comes before the 30-day debtor stage.
            Assert.Equal(new[] { "3 dni: E1 - Pierwszy monit (E-mail)", "30 dni: DLU - Wpis na listę dłużników (Dłużnik)" }, etapy);
            Assert.Equal("STD|Standardowy|0", QueryScalar("SELECT kod || '|' || nazwa || '|' || typschematu FROM schematywindykacji"));
            // The debtor stage has no template, so coalesce gives an empty last field in
            // "DLU|3|30|"; "E1|0|3|Monit" is the e-mail stage linked to the stored template.
            Assert.Equal("DLU|3|30|;E1|0|3|Monit", QueryScalar(
                "SELECT string_agg(e.kod || '|' || e.typ || '|' || e.termin || '|' || coalesce(sz.nazwa, ''), ';' ORDER BY e.kod) " +
                "FROM etapywindykacji e JOIN schematywindykacji s ON s.id = e.schematid LEFT JOIN szablonywindykacji sz ON sz.id = e.szablonid"));
        }

        /// <summary>
        /// "Kopiuj" of a scheme: a code already taken is refused in the dialog; under a new code
        /// the copy is stored with its own copies of the stages.
        /// </summary>
        [Fact]
        public void SchemeCopyRefusesTakenCode()
        {
            PrepareDatabase();
            string blad = null;
            int proba = 0;
            RunUi(() =>
            {
                var main = MainWindow(ModulesName.SCHEMATY);
                var ctx = main.ContextApp;
                var schemat = new SchematWindykacji { Kod = "STD", Nazwa = "Standardowy" };
                // The stage points back to its scheme, so saving the scheme alone stores the stage
                // with its schematid, as the count of 2 stages later shows.
                schemat.EtapyWindykacji.Add(new EtapWindykacji { Schemat = schemat, Typ = TypDzialania.BlokujKlienta, Kod = "BLK", Nazwa = "Blokada", Termin = 60 });
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(schemat);
                    tr.Commit();
                }
                var modul = OpenFromMenu(main, ModulesName.SCHEMATY);
                // Focuses the seeded scheme so "Kopiuj" copies it.
                MainView(modul).FocusedRowHandle = 0;
                MenuItem(modul, "Kopiuj");
                main.Close();
            }, f =>
            {
                if (f is CopySchematDialog dialog)
                {
                    proba++;
                    // The first try reuses "STD", which the seeded scheme holds, so the dialog
                    // refuses it and stays open; it is offered again, and the second try uses
                    // "STD2".
                    Find(f, "kodEdit").Text = proba == 1 ? "STD" : "STD2";
                    Ok(f);
                    if (proba == 1)
                    {
                        // The error is read only after the refused first try, since a successful
                        // Ok closes the dialog.
                        blad = Field<DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider>(dialog, "m_ErrorProvider").GetError(Find(f, "kodEdit"));
                    }
                    return true;
                }
                return false;
            });

            // A count of 2 proves the first Ok kept the dialog open and the second one closed it.
            Assert.Equal(2, proba);
            Assert.Equal("Schemat o tym kodzie już istnieje", blad);
            Assert.Equal("STD2|BLK|60", QueryScalar(
                "SELECT s.kod || '|' || e.kod || '|' || e.termin FROM etapywindykacji e JOIN schematywindykacji s ON s.id = e.schematid WHERE s.kod = 'STD2'"));
            // Two stages in total: the seeded "BLK" and the copy's own, not a shared row.
            Assert.Equal("2", QueryScalar("SELECT count(*) FROM etapywindykacji"));
        }

        /// <summary>
        /// "Preliminarz" logs in to the FK program as the office itself as it opens; with no office
        /// set in the configuration it says so, logs in to nothing and its list stays empty.
        /// </summary>
        [Fact]
        public void PreliminarzWithoutOfficeAsksForIt()
        {
            PrepareDatabase();
            var komunikaty = new List<string>();
            int wierszy = -1;
            RunUi(() =>
            {
                // No office is set in the freshly written settings, so opening the module shows
                // the company-default message.
                var main = MainWindow(ModulesName.PRELIMINARZ);
                var modul = OpenFromMenu(main, ModulesName.PRELIMINARZ);
                wierszy = MainView(modul).RowCount;
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CloseMessage(f));
                    return true;
                }
                return false;
            });

            // The module shows exactly one message, the one asking for the office.
            Assert.Equal(new[] { Meltalix.Lang.MainLang.SetCompanyDefault }, komunikaty);
            Assert.Equal(0, wierszy);
        }

        /// <summary>
        /// "Eksport" writes the focused scheme with its stage and template to an exchange file;
        /// "Import" of that file, whose code is taken here, asks for a new code and stores the
        /// scheme again with its stage and its own copy of the template.
        /// </summary>
        [Fact]
        public void SchemeExportedAndImportedUnderNewCode()
        {
            PrepareDatabase();
            // A unique name in the temp folder keeps repeated runs from reading an older export.
            string plik = Path.Combine(Path.GetTempPath(), "schemat-" + Guid.NewGuid().ToString("N") + ".json");
            int wierszy = 0;
            RunUi(() =>
            {
                var main = MainWindow(ModulesName.SCHEMATY);
                var ctx = main.ContextApp;
                // The template is saved before the scheme because both the scheme and its stage
                // refer to it.
                var szablon = new SzablonWindykacji { Typ = TypDzialania.Email, Nazwa = "Monit", Tresc = "Monit", TrescHTML = "<p>Monit</p>" };
                var schemat = new SchematWindykacji { Kod = "STD", Nazwa = "Standardowy", SzablonEmail = szablon };
                schemat.EtapyWindykacji.Add(new EtapWindykacji { Schemat = schemat, Typ = TypDzialania.Email, Kod = "E1", Nazwa = "Monit", Termin = 7, SzablonWiadomosci = szablon });
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(szablon);
                    ctx.DbSession.Save(schemat);
                    tr.Commit();
                }
                var modul = OpenFromMenu(main, ModulesName.SCHEMATY);
                MainView(modul).FocusedRowHandle = 0;
                Button(modul, "Eksport");
                // Import follows Export on the same screen; its file dialog gets the same path, so
                // it reads the file just written.
                Button(modul, "Import");
                wierszy = MainView(modul).RowCount;
                main.Close();
            }, f =>
            {
                // Handles both the save dialog of "Eksport" and the open dialog of "Import" with
                // the same path; FileDialog returns false for any other form.
                if (FileDialog(f, plik))
                {
                    return true;
                }
                if (f is NewSchematWindDialog)
                {
                    // A new code is needed because "STD" is still taken by the exported scheme.
                    Find(f, "kodEdit").Text = "STD-IMP";
                    Ok(f);
                    return true;
                }
                return false;
            });

            // Two rows: the exported scheme and the imported copy.
            Assert.Equal(2, wierszy);
            // The exchange file carries the templates as well as the scheme.
            Assert.Contains("SzablonyWiadomosci", File.ReadAllText(plik));
            // The join requires the stage's template and the scheme's template to be the same row,
            // so the imported scheme and its stage share one template.
            Assert.Equal("STD-IMP|Standardowy|E1|7|<p>Monit</p>", QueryScalar(
                "SELECT s.kod || '|' || s.nazwa || '|' || e.kod || '|' || e.termin || '|' || sz.treschtml FROM schematywindykacji s " +
                "JOIN etapywindykacji e ON e.schematid = s.id JOIN szablonywindykacji sz ON sz.id = e.szablonid AND sz.id = s.szablonwinid WHERE s.kod = 'STD-IMP'"));
            // Two templates: the original plus the copy made by the import.
            Assert.Equal("2", QueryScalar("SELECT count(*) FROM szablonywindykacji"));
        }
    }
}
