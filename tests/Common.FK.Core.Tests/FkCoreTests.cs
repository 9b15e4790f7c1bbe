/*
 * Tests that LoginFkCore, the register creator, the declarations loader and the statistics choose
 * their implementation from ContextApp.PROGRAM_TYP, with Optima's host data prepared by
 * OptimaFixture. PROGRAM_TYP is a static shared by every test in the collection. The constructor
 * therefore sets it to Optima, and Dispose sets it back after the tests that switch it to Brak or
 * MojeBiuro. Direct logins go through SimpleLogin; LoginFkWithModules shows a modal dialog, which
 * a timer fills and confirms.
 */
using ADODB;
using Common.Enums;
using Common.FK.Core;
using Common.Optima;
using Common.Optima.Dialogs;
using Common.Optima.Tests;
using DalreFen.DaneFaktury;
using Meltalix.Business;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Lang;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.FK.Core.Tests
{
    /// <summary>
    /// The FK switch (015) on the Optima host stand-in: login per program type, the VAT register
    /// creator, declarations and statistics picked by ContextApp.PROGRAM_TYP.
    /// </summary>
    [Collection("Optima")]
    public class FkCoreTests : IDisposable
    {
        private readonly OptimaFixture fx;

        public FkCoreTests(OptimaFixture fx)
        {
            this.fx = fx;
            // Refills the host data before every test, since xUnit builds a new instance of the
            // class for each test.
            OptimaFixture.FillHost();
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
        }

        public void Dispose()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
        }

        [Fact]
        public void SimpleLogin_Optima_LogsIntoTheCompany()
        {
            var program = LoginFkCore.SimpleLogin(OptimaFixture.Operator, OptimaFixture.Haslo, OptimaFixture.Firma, ProgramFKTyp.Optima);

            var optima = Assert.IsType<OptimaClass>(program);
            Assert.Equal(OptimaFixture.Firma, optima.LOGIN_FIRM);
            Assert.Equal("Biuro Testowe Sp. z o.o.", optima.Firma.Nazwa1);
        }

        [Fact]
        public void SimpleLogin_OtherProgram_Refused()
        {
            var ex = Assert.Throws<Exception>(() => LoginFkCore.SimpleLogin("a", "b", "c", ProgramFKTyp.Insert));
            Assert.Equal("Program INSERT GT nie posiada opcja prostego logowania", ex.Message);
        }

        [Fact]
        public void LoginUserPass_WrongPassword_ThrowsTheAdaptersError()
        {
            // The error comes from the Optima adapter, and only its mention of hasło is checked.
            var ex = Assert.ThrowsAny<Exception>(() => LoginFkCore.LoginUserPass(OptimaFixture.Operator, "zle", fx.Context));
            Assert.Contains("hasło", ex.Message);
        }

        [Fact]
        public void LoginFkWithModules_Optima_ReturnsTheLoggedProgramWithKadry()
        {
            // LoginFkWithModules shows its dialog modally and returns only when it closes. A timer
            // on the same thread therefore polls every 200 ms for the dialog to become visible,
            // then fills and confirms it.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<OptimaLoginModDlg>().FirstOrDefault();
                if (dlg == null || !dlg.Visible)
                    return;
                timer.Stop();
                // With ShowKadryCheck set, the filter panel is expected hidden and the Kadry check
                // box shown.
                Assert.False(dlg.Controls.Find("filtrPanel", true).Single().Visible);
                var kadry = (CheckBox)dlg.Controls.Find("kadryCheck", true).Single();
                Assert.True(kadry.Visible);
                kadry.Checked = true;
                dlg.Controls.Find("operatorEdit", true).Single().Text = OptimaFixture.Operator;
                dlg.Controls.Find("hasloEdit", true).Single().Text = OptimaFixture.Haslo;
                ((Button)dlg.Controls.Find("okButton", true).Single()).PerformClick();
                // If OK did not accept the entries, Cancel ends the modal loop so the test fails
                // on its asserts instead of hanging.
                if (dlg.DialogResult != DialogResult.OK)
                    dlg.DialogResult = DialogResult.Cancel;
            };
            timer.Start();

            LoginFkDialogResult res;
            // Collects the text of any message box shown during login; none is expected.
            using (var closer = new MessageBoxCloser())
            {
                res = LoginFkCore.LoginFkWithModules(new LoginParams(fx.Context, false, true) { ShowKadryCheck = true });
                Assert.Empty(closer.Texts);
            }

            Assert.NotNull(res);
            var optima = Assert.IsType<OptimaClass>(res.ProgramFK);
            Assert.Equal(OptimaFixture.Firma, optima.NazwaFirmy);
            Assert.True(optima.Moduly.ModulKadry);
            // The working period defaults to the first day of the current month.
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), res.OkresRoboczy);
        }

        [Fact]
        public void Login_ProgramWithoutAdapter_Refused()
        {
            // Brak has no adapter, so Login throws ProgramUnsupport.
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Brak;
            var ex = Assert.Throws<Exception>(() => LoginFkCore.Login(fx.Context, false));
            Assert.Equal(MainLang.ProgramUnsupport, ex.Message);
        }

        [Fact]
        public void GetRvatCreator_Optima_AddsTheInvoiceToOptimasRegister()
        {
            var optima = (OptimaClass)LoginFkCore.SimpleLogin(OptimaFixture.Operator, OptimaFixture.Haslo, OptimaFixture.Firma, ProgramFKTyp.Optima);
            optima.Init(fx.Context);
            optima.GetKontrahenci();
            var f = new Faktura();
            f.NrFaktury.NrFaktury = "FZ 9/03/2024";
            f.Data.Data = "05-03-2024";
            f.Termin.Name = "19-03-2024";
            f.Platnosc.Platnosc = "przelew";
            f.Rejestr = "ZAKUP";
            f.OkresVAT = "202403";
            f.RozliczajWDeklaracjiVAT = true;
            f.PozycjeFvat.PozycjaNr = new[] { new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVatId = "1", Kategoria = "TOWARY" } };
            // The host holds one contractor, taken as the invoice's party and matched by NIP.
            var ki = (KontrahentItem)optima.KontrahenciList.Single();
            ki.AddByType = AddByType.NIP;
            var rejestr = (RejestrVatItem)f.Faktura2RejestrOptima(ki, TypRejestru.Zakup);

            var creator = optima.GetRvatCreator();

            Assert.True(creator.Create(rejestr), creator.Error);
            Recordset nag = optima.GetOptimaValue("select VaN_Dokument from CDN.VatNag");
            Assert.Equal("FZ 9/03/2024", nag.Fields["VaN_Dokument"].Value);
            // One purchase and no sale from 1 March 2024 to today, so the count depends on
            // TypRejestru.
            Assert.Equal(1, StatsMain.InitStats(optima).GetFkDocCount(OptimaFixture.Baza, new DateTime(2024, 3, 1), DateTime.Today, TypRejestru.Zakup));
            Assert.Equal(0, StatsMain.InitStats(optima).GetFkDocCount(OptimaFixture.Baza, new DateTime(2024, 3, 1), DateTime.Today, TypRejestru.Sprzedaz));
        }

        [Fact]
        public void GetRvatCreator_ProgramWithoutRegister_Refused()
        {
            var optima = new OptimaClass();
            // Set after the instance exists, because GetRvatCreator reads the program type at call
            // time.
            ContextApp.PROGRAM_TYP = ProgramFKTyp.MojeBiuro;
            var ex = Assert.Throws<Exception>(() => optima.GetRvatCreator());
            Assert.Equal(MainLang.program_unsupport_funct, ex.Message);
        }

        [Fact]
        public void DeklracjeFKMain_Optima_LoadsTheMonthsDeclarations()
        {
            var db = new Connection(OptimaFixture.Baza);
            // Rows written straight into the host's database for the loader to read. The asserts
            // below expect them to yield a confirmed Vat7, while Pit5 is NieDotyczy.
            db.Execute("INSERT INTO CDN.Firma (Fir_Numer, Fir_Wartosc) VALUES (1771, '1')");
            db.Execute("INSERT INTO CDN.DeklNag (DkN_DkNID, DkN_RokMiesiac, DkN_TypDeklar, DkN_EDekl_Status) VALUES (1, '202403', 1, '200')");
            var optima = LoginFkCore.SimpleLogin(OptimaFixture.Operator, OptimaFixture.Haslo, OptimaFixture.Firma, ProgramFKTyp.Optima);
            optima.Init(fx.Context);

            // The loader is chosen by program type, and for Optima it is OptimaDeklaracje.
            var d = DeklracjeFKMain.InitDekalracjeLoader(optima);
            d.LoadDeklaracje(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), OptimaFixture.Firma);

            Assert.IsType<OptimaDeklaracje>(d);
            Assert.Equal(BoolDeklFlag.Potwierdzony, d.Vat7.Flag);
            Assert.Equal(BoolDeklFlag.NieDotyczy, d.Pit5.Flag);
        }
    }
}
