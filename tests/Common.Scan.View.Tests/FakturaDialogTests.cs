using Common.Scan.View.Dialogs;
using Common.Optima.Tests;
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Scan.View.Tests
{
    public partial class ModuleTests
    {
        /// <summary>Opens the focused scan of the panel as Enter on its grid does; dialog acts on the verification window.</summary>
        private static void OtworzDokument(Form okno, Action<FakturaCoreDialog> dialog)
        {
            var grid = okno.Controls.Find("mainGrid", true).OfType<GridControl>().First();
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).FocusedRowHandle = 0;
            bool zrobione = false;
            EventHandler idle = (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<FakturaCoreDialog>().FirstOrDefault(d => d.Visible);
                if (dlg == null || zrobione) return;
                zrobione = true;
                dialog(dlg);
            };
            Application.Idle += idle;
            try
            {
                typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { new KeyEventArgs(Keys.Enter) });
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Fact]
        public void DiagDialog()
        {
            Dane(OptimaFixture.Firma, true);
            var komunikaty = new List<string>();
            string opis = null;
            var wyj = new List<Exception>();
            AppDomain.CurrentDomain.FirstChanceException += (s, e) => { lock (wyj) wyj.Add(e.Exception); };
            Otworz(komunikaty, out GridControl grid, okno =>
            {
                var grid2 = okno.Controls.Find("mainGrid", true).OfType<GridControl>().First();
                var row = ((DevExpress.XtraGrid.Views.Grid.GridView)grid2.MainView).GetRow(0) as ScanDataClass;
                object M(string n)
                {
                    for (var t = okno.GetType(); t != null; t = t.BaseType)
                    {
                        var f = t.GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                        if (f != null) return f.GetValue(okno);
                        var pr = t.GetProperty(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                        if (pr != null) return pr.GetValue(okno);
                    }
                    throw new Exception("brak " + n);
                }
                try
                {
                    var d = new FakturaCoreDialog(row, false, (Meltalix.Data.Interfaces.IProgramFKClass)M("program"), (DalreFen.OcrMainClass)M("ocr"), (DateTime)M("okres_roboczy"), (bool)M("faster_input"), (string)M("default_rejestr"),
                        (BIRService.BIRSearchService)M("gus"), (bool)M("odwzorowanie_kategorii"), (Common.Core.Items.ScanViewerSettings)M("scanViewerSettings"), (bool)M("correction_mode"), (Meltalix.Business.ContextApp)M("Context"), (bool)M("zakupSprzedazZlozony"), (bool)M("isEODMode"));
                    opis = Opisz(d, 0);
                }
                catch (Exception ex) { opis = ex.ToString(); }
            });
            Assert.True(false, string.Join("\n", komunikaty) + "\n" + opis + "\n" + string.Join("\n----\n", wyj.Where(w => w is NullReferenceException || w is ArgumentException).Select(w => w.ToString())));
        }

        private static string Opisz(Control c, int d)
        {
            var s = new string(' ', d) + c.GetType().Name + " " + c.Name + " [" + c.Text + "] v=" + c.Visible + "\n";
            foreach (Control k in c.Controls) s += Opisz(k, d + 1);
            return s;
        }
    }
}
