/*
 * Drives the training screens through AmlFixture.RunMain. The first delegate opens menu modules on
 * the main window. The second delegate receives each form f and returns true once it has handled
 * it, or false to leave it alone. Messages the application shows collect in komunikaty, which each
 * test asserts on along with form values and database queries. The knowledge-test tests share
 * OdpowiadajIDalej, which ticks answers once per wizard through a caller-owned flag and then
 * presses one button per call.
 */
using Aml.View.Controls;
using Aml.View.Dialogs;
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
    public class SzkoleniaTests
    {
        /// <summary>
        /// Ticks each page's answers (the correct ones, or only the wrong ones) and moves the
        /// wizard on with its own buttons, one per idle turn, up to Finish.
        /// </summary>
        private static bool OdpowiadajIDalej(TestWizard wz, bool poprawnie, ref bool zaznaczono)
        {
            // zaznaczono belongs to the test and is passed by ref, so the ticking pass runs only
            // on the first call. Later calls only press a button and do not reset answers already
            // set on pages the wizard has left.
            if (!zaznaczono)
            {
                zaznaczono = true;
                foreach (var page in wz.Pages)
                {
                    var p = page.Pytanie;
                    // An answer is ticked when its correctness flag equals poprawnie and its text
                    // is not empty, so unused answer slots stay unticked. Example: with poprawnie
                    // false, a page with three filled answers of which two are wrong gets exactly
                    // those two ticked.
                    page.Odpowiedz1.Checked = p.Poprawna1 == poprawnie && !String.IsNullOrEmpty(p.Odpowiedz1);
                    page.Odpowiedz2.Checked = p.Poprawna2 == poprawnie && !String.IsNullOrEmpty(p.Odpowiedz2);
                    page.Odpowiedz3.Checked = p.Poprawna3 == poprawnie && !String.IsNullOrEmpty(p.Odpowiedz3);
                    page.Odpowiedz4.Checked = p.Poprawna4 == poprawnie && !String.IsNullOrEmpty(p.Odpowiedz4);
                    page.Odpowiedz5.Checked = p.Poprawna5 == poprawnie && !String.IsNullOrEmpty(p.Odpowiedz5);
                }
            }
            // Buttons are searched two levels below m_MainWizard: its direct child controls, then
            // the Buttons inside each. Hidden or disabled ones are dropped, so a Finish button
            // that is not shown on a middle page is not chosen.
            var buttons = AmlFixture.Find(wz, "m_MainWizard").Controls.Cast<Control>()
                .SelectMany(c => c.Controls.OfType<Button>()).Where(b => b.Visible && b.Enabled).ToList();
            // Finish wins whenever it is usable; otherwise Dalej must be there, because First
            // throws InvalidOperationException when neither is found, failing the test instead of
            // leaving it waiting. The ampersand is the WinForms mnemonic marker kept in Text.
            var button = buttons.FirstOrDefault(b => b.Text == "&Finish") ?? buttons.First(b => b.Text == "&Dalej >");
            button.PerformClick();
            return true;
        }

        /// <summary>
        /// Test sprawdzający wiedzę AML from the menu: all six GIIF questions answered correctly
        /// give 6 of 6 points, a passed test and certificate 1/yyyy/GIIF on the user's full name,
        /// which Uzyskane certyfikaty AML then lists.
        /// </summary>
        [Fact]
        public void TestAmlZaliczonyDajeCertyfikat()
        {
            var komunikaty = new List<string>();
            bool zaznaczono = false;
            string wynik = null;
            int stron = -1;
            List<Certyfikat> lista = null;
            // The knowledge test module is opened before the certificates module, so the
            // certificate list read later is expected to hold the certificate the test produced.
            AmlFixture.RunMain((main, ctx) =>
            {
                AmlFixture.OpenModule(main, ModulesName.AML_TESTY_SPR_WIEDZE);
                AmlFixture.OpenModule(main, ModulesName.AML_CERTYFIKATY);
            }, f =>
            {
                if (f is TestWizard wz)
                {
                    // Recorded each time the wizard is seen; six pages means one page per
                    // question, matching the 6 points asserted below.
                    stron = wz.Pages.Count;
                    return OdpowiadajIDalej(wz, true, ref zaznaczono);
                }
                if (f is TestResultForm)
                {
                    // The result text is read before Close, because the label belongs to the form
                    // being closed.
                    wynik = AmlFixture.Find(f, "wynikLabel").Text;
                    f.Close();
                    return true;
                }
                if (f is CertsDialog certs)
                {
                    // The list is captured from the dialog's property before it is closed, and is
                    // asserted after RunMain returns.
                    lista = certs.Certyfikaty;
                    f.Close();
                    return true;
                }
                return false;
            }, komunikaty);

            // The year comes from DateTime.Now, so the expected number follows the year the test
            // runs in.
            string numer = "1/" + DateTime.Now.Year + "/GIIF";
            Assert.Empty(komunikaty);
            Assert.Equal(6, stron);
            // 1m.ToString("P0") formats 100 percent with the current culture, so the expected text
            // follows the same culture settings as the application's label (spacing and sign
            // placement vary by culture).
            Assert.Equal("Wynik: 6 z 6 pkt (" + 1m.ToString("P0") + "). Test zaliczony. Certyfikat nr " + numer + ".", wynik);
            var cert = Assert.Single(lista);
            Assert.Equal(numer, cert.Numer);
            Assert.Equal("Anna Nowak", cert.ImieNazwisko);
            // Two columns are joined with a pipe so one scalar query checks both the creator and
            // the type of the stored certificate.
            Assert.Equal("anna|0", AmlFixture.QueryScalar("SELECT utworzyl || '|' || typ FROM certyfikaty"));
        }

        /// <summary>
        /// Test sprawdzający wiedzę RODO answered with only wrong answers: 0 points, not passed,
        /// no certificate.
        /// </summary>
        [Fact]
        public void TestRodoNiezaliczonyBezCertyfikatu()
        {
            var komunikaty = new List<string>();
            bool zaznaczono = false;
            string wynik = null;
            AmlFixture.RunMain((main, ctx) => AmlFixture.OpenModule(main, ModulesName.RODO_TESTY_SPR_WIEDZE), f =>
            {
                if (f is TestWizard wz)
                {
                    // Passing false ticks only wrong answers, so no question scores and the result
                    // is 0 points.
                    return OdpowiadajIDalej(wz, false, ref zaznaczono);
                }
                if (f is TestResultForm)
                {
                    wynik = AmlFixture.Find(f, "wynikLabel").Text;
                    f.Close();
                    return true;
                }
                return false;
            }, komunikaty);

            Assert.Empty(komunikaty);
            // The RODO test has five questions, and 0m.ToString("P0") builds the zero percentage
            // in the current culture.
            Assert.Equal("Wynik: 0 z 5 pkt (" + 0m.ToString("P0") + "). Test niezaliczony.", wynik);
            // Counting rows checks the database as well as the label: a failed test must not write
            // a certificate row.
            Assert.Equal("0", AmlFixture.QueryScalar("SELECT count(*) FROM certyfikaty"));
        }

        /// <summary>
        /// Without the office's company data the AML test does not start: its message is shown and
        /// no wizard opens.
        /// </summary>
        [Fact]
        public void TestBezDanychFirmyNieStartuje()
        {
            var komunikaty = new List<string>();
            bool kreator = false;
            // A wizard showing up is recorded and the wizard is closed so the run can end; with
            // daneFirmy false it is expected never to appear.
            AmlFixture.RunMain((main, ctx) => AmlFixture.OpenModule(main, ModulesName.AML_TESTY_SPR_WIEDZE), f =>
            {
                if (f is TestWizard)
                {
                    kreator = true;
                    f.Close();
                    return true;
                }
                return false;
            }, komunikaty, daneFirmy: false);

            Assert.False(kreator);
            // The refusal must be the only message shown, with exactly this text.
            Assert.Equal(new[] { "Przed przystąpieniem do testu uzupełnij dane firmy" }, komunikaty);
        }

        /// <summary>
        /// Administrator danych osobowych from the menu: the user is given the inspector role; the
        /// same role a second time is refused with its message.
        /// </summary>
        [Fact]
        public void AdministratorDanychDodanyRazem()
        {
            var komunikaty = new List<string>();
            // krok counts add attempts. The first two times the dialog is handled, the same user
            // and role are chosen and Add is clicked; the second attempt is expected to be
            // refused.
            int krok = 0;
            int wierszy = -1;
            AmlFixture.RunMain((main, ctx) => AmlFixture.OpenModule(main, ModulesName.RODO_ADMIN_DANYCH_OSOB), f =>
            {
                if (f is AdminsDialog admins && krok < 2)
                {
                    krok++;
                    var user = (LookUpEdit)AmlFixture.Find(f, "userEdit");
                    // The lookup's DataSource is cast to List<Users>. Single throws if the test
                    // user is missing or listed twice, and the editor is given that user's ID.
                    user.EditValue = ((List<Users>)user.Properties.DataSource).Single(u => u.Name == "anna").ID;
                    ((ComboBoxEdit)AmlFixture.Find(f, "rolaEdit")).EditValue = RodoTypes.Inspektor;
                    AmlFixture.Click(f, "dodajButton");
                    return true;
                }
                // The dialog is read only after both attempts and after exactly one message has
                // arrived, that is, after the second add was refused. The grid row count is then
                // taken and the dialog closed.
                if (f is AdminsDialog admins2 && krok == 2 && komunikaty.Count == 1)
                {
                    wierszy = admins2.Admins.Count;
                    f.Close();
                    return true;
                }
                return false;
            }, komunikaty);

            Assert.Equal(new[] { "Użytkownik anna ma już rolę Inspektor" }, komunikaty);
            // One grid row shows the repeated add did not insert a second entry.
            Assert.Equal(1, wierszy);
            Assert.Equal("anna|3", AmlFixture.QueryScalar("SELECT u.name || '|' || a.rodotype FROM rodoadmins a JOIN users u ON u.id = a.userid"));
        }
        /// <summary>
        /// Procedury wewnętrzne AML from the menu: the documents kept in AmlDocs\GIIF beside the
        /// program are listed.
        /// </summary>
        [Fact]
        public void ProceduryWewnetrzneListujaDokumenty()
        {
            // The folder sits under START_APP_PATH and is created, and the file written, before
            // RunMain starts, so the dialog finds it when the module opens.
            string folder = System.IO.Path.Combine(ContextApp.START_APP_PATH, "AmlDocs", "GIIF");
            System.IO.Directory.CreateDirectory(folder);
            // WriteAllText writes UTF-8 without a byte order mark. The text has 24 characters, but
            // the Polish ę takes two bytes, giving the 25-byte size asserted below.
            System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "procedura_aml.txt"), "Procedura wewnętrzna AML");
            List<string> pliki = null;
            string katalog = null;
            AmlFixture.RunMain((main, ctx) => AmlFixture.OpenModule(main, ModulesName.AML_PROCEDURY), f =>
            {
                if (f is FilesViewerDialog dlg)
                {
                    pliki = dlg.Pliki.Select(p => p.Nazwa + " " + p.Rozmiar).ToList();
                    katalog = AmlFixture.Find(f, "folderLabel").Text;
                    f.Close();
                    return true;
                }
                return false;
            });

            // The label shows the full folder path that the test built.
            Assert.Equal(folder, katalog);
            Assert.Equal(new[] { "procedura_aml.txt 25" }, pliki);
        }

        /// <summary>
        /// "Szkolenie dla pracowników" and "Materiały szkoleniowe RODO" open AmlDocs/szkolenie.pdf
        /// and AmlDocs/ebook_rodo.pdf beside the program: both are shipped there as PDF documents.
        /// </summary>
        [Fact]
        public void MaterialySzkolenioweLezaObokProgramu()
        {
            foreach (var plik in new[] { "szkolenie.pdf", "ebook_rodo.pdf" })
            {
                // The bytes are decoded as ASCII, which turns any non-ASCII byte into '?'. All
                // three markers checked are plain ASCII, so binary streams inside the PDF do not
                // affect them.
                var tekst = System.Text.Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(System.IO.Path.Combine(ContextApp.START_APP_PATH, "AmlDocs", plik)));
                Assert.StartsWith("%PDF-", tekst);
                Assert.Contains("/Type /Page ", tekst);
                // EndsWith needs the file to end exactly with %%EOF and a single line feed, so a
                // carriage-return ending or trailing bytes fail the check.
                Assert.EndsWith("%%EOF\n", tekst);
            }
        }
    }
}
