/*
 * Drives PdfManagerForm through ShowDialog, with the actions run from its Shown handler so they
 * happen inside the dialog's message loop once the window is up. Each test builds PDFs whose pages
 * differ only in width and opens the form on them, which splits the multi-page file into one file
 * per page. It then drags or deletes through the grid, takes a snapshot of the page list and
 * clicks OK to merge. Strony reads the form's private binding source for the snapshots.
 * Przeciagnij and KliknijPrzycisk call the grid's drop handler and the view's context button
 * handler by reflection.
 */
using Common.Optima.Tests;
using Common.PdfManager.Items;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.WinExplorer;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Common.PdfManager.UI.Tests
{
    /// <summary>
    /// The PDF manager under Xvfb: a three-page file split into pages, a page dragged onto another
    /// file's page, and the groups merged into the destination folder. Pages are told apart by
    /// their widths.
    /// </summary>
    public class PdfManagerFormTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "meltalix-pdfmanager-" + Guid.NewGuid().ToString("N"));
        private readonly string dest;

        public PdfManagerFormTests()
        {
            Directory.CreateDirectory(dir);
            // The merged files are expected in this folder, which exists before the form opens.
            dest = Path.Combine(dir, "wynik");
            Directory.CreateDirectory(dest);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string Pdf(string name, params double[] widths)
        {
            var file = Path.Combine(dir, name);
            using (var doc = new PdfSharp.Pdf.PdfDocument())
            {
                foreach (var w in widths)
                {
                    var page = doc.AddPage();
                    page.Width = PdfSharp.Drawing.XUnit.FromPoint(w);
                    page.Height = PdfSharp.Drawing.XUnit.FromPoint(400);
                }
                doc.Save(file);
            }
            return file;
        }

        private static double[] Szerokosci(string file)
        {
            using (var doc = PdfReader.Open(file, PdfDocumentOpenMode.Import))
                return doc.Pages.Cast<PdfSharp.Pdf.PdfPage>().Select(p => Math.Round(p.Width.Point)).ToArray();
        }

        // The pages as the window holds them now: file, group number, place in the group.
        private static List<(string Plik, int PdfNumber, int TmpPageNr)> Strony(PdfManagerForm form)
        {
            // The binding source is a private field, so it is read by reflection, and its list is
            // taken in its current order.
            var bs = (BindingSource)typeof(PdfManagerForm).GetField("pdfItemBindingSource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            return bs.List.Cast<PdfItem>().Select(p => (Path.GetFileName(p.FilePath), p.PdfNumber, p.TmpPageNr)).ToList();
        }

        /// <summary>
        /// The user's drag of row source onto row target: the drop lands on the target item's
        /// place on the screen.
        /// </summary>
        private static void Przeciagnij(PdfManagerForm form, int source, int target)
        {
            var grid = (GridControl)form.Controls.Find("gridControl1", true).Single();
            var view = (WinExplorerView)grid.MainView;
            // The target row's display rectangle gives its center. That point is turned into
            // screen coordinates because DragEventArgs carries screen points.
            var rect = grid.GetRowDisplayRectangle(target, false);
            var srodek = grid.PointToScreen(new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2));
            // The data carries a hit info holding the source row handle, keyed by the hit info's
            // full type name.
            var data = new DataObject(typeof(WinExplorerViewHitInfo).FullName, new WinExplorerViewHitInfo { RowHandle = source });
            var args = new DragEventArgs(data, 0, srodek.X, srodek.Y, DragDropEffects.All, DragDropEffects.Move);
            // OnDragDrop is protected, so it is invoked through reflection with these args, as a
            // real drop would call it.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { args });
        }

        /// <summary>
        /// The user's click on the context button with this tag shown on row's item (the view
        /// passes the row handle as DataItem).
        /// </summary>
        private static void KliknijPrzycisk(PdfManagerForm form, string tag, int row)
        {
            var grid = (GridControl)form.Controls.Find("gridControl1", true).Single();
            var view = (WinExplorerView)grid.MainView;
            var args = new ContextItemClickEventArgs();
            // Item and DataItem are filled through their backing fields: a button with the
            // requested tag, and the row handle.
            typeof(ContextItemClickEventArgs).GetField("<Item>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(args, new ContextButton { Tag = tag });
            typeof(ContextItemClickEventArgs).GetField("<DataItem>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(args, row);
            // The handler is read from the view's private ContextButtonClick field and called
            // directly, so a handler must be subscribed by the time the form is shown.
            var click = (ContextItemClickEventHandler)typeof(WinExplorerView).GetField("ContextButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            click(view, args);
        }

        [Fact]
        public void SplitMoveAPageAndMerge()
        {
            var faktury = Pdf("faktury.pdf", 201, 202, 203);
            var druga = Pdf("druga.pdf", 301);
            var form = new PdfManagerForm(new List<string> { faktury, druga }, dest);
            List<(string Plik, int PdfNumber, int TmpPageNr)> poPodziale = null, poPrzeniesieniu = null;
            // The closer records the text of any message box, and none is expected in this run.
            using (var closer = new MessageBoxCloser())
            {
                form.Shown += (s, e) =>
                {
                    poPodziale = Strony(form);
                    // Drags druga.pdf, at row 3, onto faktury_0.pdf, at row 0.
                    Przeciagnij(form, 3, 0);
                    poPrzeniesieniu = Strony(form);
                    ((SimpleButton)form.Controls.Find("okButton", true).Single()).PerformClick();
                };
                // The OK click in the handler closes the dialog with OK.
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.Empty(closer.Texts);
            }

            // Opening the form split faktury.pdf into faktury_0 to faktury_2 in group 1. The
            // one-page druga.pdf keeps its name in group 2.
            Assert.Equal(new[] { "faktury_0.pdf", "faktury_1.pdf", "faktury_2.pdf", "druga.pdf" }, poPodziale.Select(p => p.Plik));
            Assert.Equal(new[] { 1, 1, 1, 2 }, poPodziale.Select(p => p.PdfNumber));
            // Dropped onto an earlier page, druga lands right after it, and the places are
            // renumbered 1 to 4.
            Assert.Equal(new[] { "faktury_0.pdf", "druga.pdf", "faktury_1.pdf", "faktury_2.pdf" }, poPrzeniesieniu.Select(p => p.Plik));
            Assert.Equal(new[] { 1, 2, 3, 4 }, poPrzeniesieniu.Select(p => p.TmpPageNr));
            var wynik = form.PdfFiles.Single();
            Assert.Equal(dest, Path.GetDirectoryName(wynik));
            // All four pages end up in the single output file in the new order: 201, 301, 202,
            // 203.
            Assert.Equal(new double[] { 201, 301, 202, 203 }, Szerokosci(wynik));
        }

        [Fact]
        public void APageDraggedOntoALaterPageLandsRightAfterIt()
        {
            var faktury = Pdf("faktury.pdf", 201, 202, 203);
            var druga = Pdf("druga.pdf", 301);
            var form = new PdfManagerForm(new List<string> { faktury, druga }, dest);
            List<(string Plik, int PdfNumber, int TmpPageNr)> poPrzeniesieniu = null;
            form.Shown += (s, e) =>
            {
                // Drags faktury_0, at row 0, onto druga, at row 3.
                Przeciagnij(form, 0, 3);
                poPrzeniesieniu = Strony(form);
                ((SimpleButton)form.Controls.Find("okButton", true).Single()).PerformClick();
            };

            Assert.Equal(DialogResult.OK, form.ShowDialog());

            // faktury_0 lands right after druga and joins its group 2, leaving group 1 with the
            // other two pages.
            Assert.Equal(new[] { "faktury_1.pdf", "faktury_2.pdf", "druga.pdf", "faktury_0.pdf" }, poPrzeniesieniu.Select(p => p.Plik));
            Assert.Equal(new[] { 1, 1, 2, 2 }, poPrzeniesieniu.Select(p => p.PdfNumber));
            // Each group becomes its own output file: 202 and 203, then 301 and 201.
            Assert.Equal(new[] { new double[] { 202, 203 }, new double[] { 301, 201 } }, form.PdfFiles.Select(Szerokosci));
        }

        [Fact]
        public void DeletingAPageThatIsNotFocusedDropsThatPage()
        {
            var faktury = Pdf("faktury.pdf", 201, 202, 203);
            var druga = Pdf("druga.pdf", 301);
            var form = new PdfManagerForm(new List<string> { faktury, druga }, dest);
            List<(string Plik, int PdfNumber, int TmpPageNr)> poUsunieciu = null;
            form.Shown += (s, e) =>
            {
                var view = (WinExplorerView)((GridControl)form.Controls.Find("gridControl1", true).Single()).MainView;
                // Focus stays on row 0 while the delete button is clicked on row 2. This shows
                // that the clicked row, not the focused one, is removed.
                view.FocusedRowHandle = 0;
                KliknijPrzycisk(form, "usun", 2);
                poUsunieciu = Strony(form);
                ((SimpleButton)form.Controls.Find("okButton", true).Single()).PerformClick();
            };

            Assert.Equal(DialogResult.OK, form.ShowDialog());

            Assert.Equal(new[] { "faktury_0.pdf", "faktury_1.pdf", "druga.pdf" }, poUsunieciu.Select(p => p.Plik));
            // Group 1 loses faktury_2 and merges to 201 and 202, while druga stays alone.
            Assert.Equal(new[] { new double[] { 201, 202 }, new double[] { 301 } }, form.PdfFiles.Select(Szerokosci));
        }

        [Fact]
        public void MergeIntoAMissingFolderIsReportedAndTheWindowStays()
        {
            var faktury = Pdf("faktury.pdf", 201, 202);
            // The destination folder does not exist, so the merge is expected to fail.
            var form = new PdfManagerForm(new List<string> { faktury }, Path.Combine(dir, "nie_ma"));
            using (var closer = new MessageBoxCloser())
            {
                form.Shown += (s, e) =>
                {
                    ((SimpleButton)form.Controls.Find("okButton", true).Single()).PerformClick();
                    // After the OK click the form is still open. This timer cancels it after 500
                    // ms so that ShowDialog returns.
                    var t = new Timer { Interval = 500 };
                    t.Tick += (a, b) => { t.Stop(); form.DialogResult = DialogResult.Cancel; };
                    t.Start();
                };
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                // The message box closed by MessageBoxCloser must name the missing folder.
                Assert.Contains(closer.Texts, t => t.Contains("nie_ma"));
            }
            // A failed merge leaves PdfFiles empty.
            Assert.Empty(form.PdfFiles);
        }
    }
}
