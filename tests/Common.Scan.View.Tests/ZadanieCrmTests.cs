using Common.CRM.View.Dialogs;
using Common.Optima.Tests;
using DevExpress.XtraGrid;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Scan.View.Tests
{
    public partial class ModuleTests
    {
        /// <summary>
        /// "Utwórz zadanie CRM" on a scan of the panel opens the calendar's event form (the calendar
        /// the main window made) for the client with the scan's file; saving it writes the event with
        /// the file copied into the user's documents folder.
        /// </summary>
        [Fact]
        public void ZadanieCrmZeSkanuTrafiaDoKalendarza()
        {
            string pdf = Pdf();
            var df = Dane(OptimaFixture.Firma, true, pdf);
            // the office's documents folder (program settings), where the event's attachment is copied
            string dokumenty = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            Meltalix.DB.ConfiguractionWrapper.SaveConfigValue(Common.Enums.KonfiguracjaField.DocumentsPath, dokumenty, fx.Context.DbSession);
            var komunikaty = new List<string>();
            bool formularz = false;

            Otworz(komunikaty, out GridControl grid, okno =>
            {
                EventHandler idle = (s, e) =>
                {
                    var dlg = Application.OpenForms.OfType<AppiontmentDialog>().FirstOrDefault(d => d.Visible);
                    if (dlg == null || formularz) return;
                    formularz = true;
                    ((Button)dlg.Controls.Find("okButton", true).Single()).PerformClick();
                };
                Application.Idle += idle;
                try
                {
                    WybierzZMenu(okno, Common.Scan.Langs.Scan.UtworzZadanieCRM);
                }
                finally
                {
                    Application.Idle -= idle;
                }
            });

            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            Assert.True(formularz);
            fx.Context.DbSession.Clear();
            var zdarzenie = fx.Context.DbSession.Query<Appointments>().Single();
            Assert.Equal(df.Kontrahent.ID, zdarzenie.ClientId);
            Assert.Equal(System.IO.Path.Combine(dokumenty, "anna", System.IO.Path.GetFileName(pdf)), zdarzenie.CustomField1);
            Assert.True(System.IO.File.Exists(zdarzenie.CustomField1));
        }
    }
}
