/*
 * Runs RvatImportDialog end to end. Each test loads an EPP file into a RvatInsertMain, opens the
 * dialog over the converter's Rejestry and lets Importuj pick the registers and press the import
 * button from the Shown handler. It then checks the collected log, the texts in
 * MessageBoxCloser.Texts and the rows in CDN.VatNag. Each test instance creates its own temporary
 * folder and Dispose removes it.
 */
using ADODB;
using Common.Enums;
using Common.Migrations.RvatConverters.Insert2Optima;
using Common.Migrations.Tests;
using Common.Migrations.View.Dialogs;
using Common.Optima;
using Common.Optima.Tests;
using DevExpress.XtraEditors;
using Meltalix.Business;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Migrations.View.Tests
{
    /// <summary>
    /// An EPP file read by the converter and imported through the import dialog under Xvfb into
    /// the Optima stand-in.
    /// </summary>
    [Collection("Migrations")]
    public class RvatImportDialogTests : IDisposable
    {
        private readonly MigrationsFixture fx;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder, and the
        /// GUID keeps separate runs apart.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "meltalix-migrationsview-" + Guid.NewGuid().ToString("N"));

        public RvatImportDialogTests(MigrationsFixture fx)
        {
            this.fx = fx;
            MigrationsFixture.FillHost();
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes anything the EPP files or the import wrote into
            // the folder.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Shows the dialog, picks the registers (when given) when it is shown, presses "Importuj",
        /// reads the import log and closes it.
        /// </summary>
        private static List<string> Importuj(RvatImportDialog dlg, string rejestrZakupu, string rejestrSprzedazy)
        {
            var log = new List<string>();
            // The work happens in Shown because ShowDialog blocks until the dialog closes, and by
            // then the controls exist and the message loop is running.
            dlg.Shown += (s, e) =>
            {
                // A null register leaves that combo box as the dialog set it; the refusal test
                // uses this to leave out the sales register.
                if (rejestrZakupu != null)
                    ((ComboBoxEdit)dlg.Controls.Find("rejestrZakupuEdit", true).Single()).Text = rejestrZakupu;
                if (rejestrSprzedazy != null)
                    ((ComboBoxEdit)dlg.Controls.Find("rejestrSprzedazyEdit", true).Single()).Text = rejestrSprzedazy;
                ((Button)dlg.Controls.Find("importButton", true).Single()).PerformClick();
                // PerformClick runs the click handler synchronously, so reading the list box right
                // after it captures everything the import logged before returning.
                log.AddRange(((ListBox)dlg.Controls.Find("logListBox", true).Single()).Items.Cast<object>().Select(o => o.ToString()));
                // The close is deferred to a Windows Forms timer so it runs from the message loop
                // after Shown returns; Stop in the tick limits it to one close.
                var t = new Timer { Interval = 300 };
                t.Tick += (a, b) => { t.Stop(); dlg.Close(); };
                t.Start();
            };
            dlg.ShowDialog();
            return log;
        }

        [Fact]
        public void EppFile_ImportedIntoTheChosenRegisters()
        {
            var optima = fx.Zalogowany();
            var conv = new RvatInsertMain(optima);
            conv.Load(Pliki.Epp(dir, "0"));

            List<string> log;
            using (var closer = new MessageBoxCloser())
            {
                log = Importuj(new RvatImportDialog(optima, conv.Rejestry) { Context = fx.Context }, "ZAKUP", "SPRZEDAŻ");
                Assert.Empty(closer.Texts);
            }

            Assert.Equal("START", log.First());
            Assert.Contains("Dodano kontrahenta BETA", log);
            Assert.Contains("Dodano rejestr VAT numer: FV/123/2024", log);
            Assert.Contains("Dodano rejestr VAT numer: FS 7/2024", log);
            Assert.Equal("STOP", log.Last());
            Assert.All(conv.Rejestry, r => Assert.Equal(StatusDodaniarejestruVAT.OK, r.StatusDodania));
            // Ordered by VaN_VaNID, the purchase row is expected first and the sales row second,
            // so the purchase document must be inserted first.
            Recordset nag = optima.GetOptimaValue("select VaN_Dokument, VaN_Rejestr from CDN.VatNag order by VaN_VaNID");
            Assert.Equal(2, nag.RecordCount);
            Assert.Equal("ZAKUP", nag.Fields["VaN_Rejestr"].Value);
            nag.MoveNext();
            Assert.Equal("SPRZEDAŻ", nag.Fields["VaN_Rejestr"].Value);
        }

        [Fact]
        public void Import_WithoutRegistersChosenIsRefused()
        {
            var optima = fx.Zalogowany();
            var conv = new RvatInsertMain(optima);
            conv.Load(Pliki.Epp(dir, "0"));

            List<string> log;
            using (var closer = new MessageBoxCloser())
            {
                log = Importuj(new RvatImportDialog(optima, conv.Rejestry) { Context = fx.Context }, "ZAKUP", null);
                // Pumps pending window messages once more, so anything queued by the refused click
                // is handled before closer.Texts is checked.
                Application.DoEvents();
                Assert.Contains("Wybierz rejestr zakupu i rejestr sprzedaży", closer.Texts);
            }

            Assert.Empty(log);
            // No register may end with status OK, so the refusal has to happen before anything is
            // written.
            Assert.DoesNotContain(conv.Rejestry, r => r.StatusDodania == StatusDodaniarejestruVAT.OK);
        }
    }
}
