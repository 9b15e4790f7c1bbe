/*
 * Runs three progress dialogs modally with work delegates and checks what each leaves behind:
 * ProgressWithLogDialog's log and error flag, LoggerDialog's log after background work throws, and
 * ProgressDialog2's result when the work runs on the window's thread. Dialogs that wait for the
 * user at the end are closed by ZamknijPoZakonczeniu. A dialog expected to close itself gets no
 * such help, so a wrong outcome shows as a hung test.
 */
using Common.Core.Interfaces;
using Common.Core.Items;
using Common.Core.View.Dialogs;
using Common.Enums;
using System;
using System.Windows.Forms;
using Xunit;

namespace Common.Core.View.Tests
{
    public class ProgressDialogsTests
    {
        /// <summary>Presses the dialog's Zamknij button as soon as the work has finished.</summary>
        private static void ZamknijPoZakonczeniu(Form dlg)
        {
            // A Windows Forms timer ticks on the UI thread, so its handler may touch the dialog's
            // controls. The 100 ms poll treats an enabled closeButton as the sign that the work
            // has ended.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var close = (Button)CoreViewFixture.Find(dlg, "closeButton");
                if (close.Enabled)
                {
                    t.Stop();
                    close.PerformClick();
                }
            };
            // Started only once the dialog is shown, when its controls exist and the modal loop is
            // pumping the timer's messages.
            dlg.Shown += (s, e) => t.Start();
        }

        /// <summary>
        /// A run that ends with End and no errors closes the dialog itself; one that logged an error
        /// stays open with the error in its log until the user closes it.
        /// </summary>
        [Fact]
        public void ProgressWithLog_BezBledowZamykaSieSam_ZBledemZostajeZDziennikiem()
        {
            // Each options entry is one invoice name, and a leading "!" marks it as failing. For
            // example, "!FV/2" at index 1 is reported as ProgressWithError with Value 2 and the
            // label "Błąd dodawania faktury FV/2".
            Action<IProgress<ProgressItem>, object> praca = (progress, options) =>
            {
                var faktury = (string[])options;
                progress.Report(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = faktury.Length });
                for (int i = 0; i < faktury.Length; i++)
                {
                    if (faktury[i].StartsWith("!"))
                        progress.Report(new ProgressItem(ProgressDialogFlag.ProgressWithError) { Value = i + 1, Label = "Błąd dodawania faktury " + faktury[i].Substring(1) });
                    else
                        progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i + 1, Label = "Dodano fakturę " + faktury[i] });
                }
                // End marks the run as over. The first dialog below closes itself on it because no
                // error was reported.
                progress.Report(new ProgressItem(ProgressDialogFlag.End) { Label = "Koniec działania" });
            };

            using (var ok = new ProgressWithLogDialog("Import", "Import faktur", praca, new[] { "FV/1", "FV/2" }))
            {
                // Nothing presses a button here: the dialog has to close itself.
                ok.ShowDialog();
                Assert.False(ok.HasErrors);
                Assert.Contains("Dodano fakturę FV/2", ok.Log);
            }

            using (var zBledem = new ProgressWithLogDialog("Import", "Import faktur", praca, new[] { "FV/1", "!FV/2", "FV/3" }))
            {
                ZamknijPoZakonczeniu(zBledem);
                zBledem.ShowDialog();
                Assert.True(zBledem.HasErrors);
                // The error line is asserted with a "BŁĄD: " prefix in front of the reported
                // label. FV/3 being logged shows that the loop goes on after a failing invoice.
                Assert.Contains("BŁĄD: Błąd dodawania faktury FV/2", zBledem.Log);
                Assert.Contains("Dodano fakturę FV/3", zBledem.Log);
            }
        }

        /// <summary>The logger keeps every line of a background run and waits for the user at the end.</summary>
        [Fact]
        public void Logger_ZbieraKomunikatyPracyWTle()
        {
            int watekOkna = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // Starting equal to the window's thread makes the final NotEqual fail if the work
            // never ran.
            int watekPracy = watekOkna;
            Action<IProgress<ProgressItem>, object, ILoggerDialog> ocr = (progress, param, pd) =>
            {
                watekPracy = System.Threading.Thread.CurrentThread.ManagedThreadId;
                // This delegate shape also receives the dialog as ILoggerDialog, so the maximum is
                // set through it instead of through a MaxValueSet item.
                pd.SetMaxValue(2);
                progress.Report(new ProgressItem { Label = "Odczytano " + param + "/1.pdf", Value = 1 });
                progress.Report(new ProgressItem { Label = "Odczytano " + param + "/2.pdf", Value = 2 });
                // The exception ends the work. The dialog is expected to log its message as an
                // error and still reach Finished.
                throw new InvalidOperationException("Brak dostępu do katalogu");
            };
            using (var dlg = new LoggerDialog("Proces OCR", ocr, "skany"))
            {
                ZamknijPoZakonczeniu(dlg);
                dlg.ShowDialog();
                Assert.True(dlg.Finished);
                Assert.Contains("Odczytano skany/2.pdf", dlg.Log);
                Assert.Contains("BŁĄD: Brak dostępu do katalogu", dlg.Log);
            }
            Assert.NotEqual(watekOkna, watekPracy);
        }

        /// <summary>ProgressDialog2 runs the work in the window's thread (it may open its own windows) and closes after it.</summary>
        [Fact]
        public void ProgressDialog2_PracaWWatkuOknaIZamkniecie()
        {
            int watekOkna = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // -1 matches no managed thread id, so the equality check fails unless the work ran.
            int watekPracy = -1;
            string etykieta = null;
            Action<ProgressDialog2, object> praca = (dlg, obj) =>
            {
                watekPracy = System.Threading.Thread.CurrentThread.ManagedThreadId;
                dlg.SetProgress(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = 1 });
                dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 1, Label = "Pobrano " + obj });
                // Read inside the work, right after the step, to show that SetProgress updates
                // Label at once on this thread.
                etykieta = dlg.Label;
            };
            using (var dlg = new ProgressDialog2(praca, "GUS") { Caption = "Pobieranie danych z GUS" })
            {
                // No button is pressed, so ShowDialog returning OK shows that the dialog closed
                // itself once the work returned.
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            }
            Assert.Equal(watekOkna, watekPracy);
            Assert.Equal("Pobrano GUS", etykieta);
        }
    }
}
