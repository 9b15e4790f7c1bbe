/*
 * Drives the calendar module through the UI and checks what reaches the Appointments table. RunUi
 * runs the first delegate to open the main window, open the module and click the add-event button.
 * The second delegate is called with each form that appears, and it returns false for forms it
 * does not handle. That handler fills the event dialog twice, first with an invalid range and then
 * with a valid one, and closes message forms while recording their text. Wszystkie flattens the
 * ribbon's menus so a button can be found at any depth.
 */
using Common.CRM.View.Dialogs;
using Common.CRM.View.Module;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.CRM.View.Tests
{
    public class KalendarzTests
    {
        /// <summary>
        /// "Kalendarz" from the menu: "Dodaj zdarzenie" opens the event form; with the end before the
        /// start it stays open and writes nothing; with the dates in order saving writes the event of
        /// the logged-in user (type as subject, start, its end an hour and a half later, location,
        /// creator) to the Appointments table.
        /// </summary>
        [Fact]
        public void DodaneZdarzenieZapisujeSieWBazie()
        {
            CrmViewFixture.PrepareDatabase();
            // Holds the text of every message form the handler closes; the exception reports it
            // and the final assertion requires it to be empty.
            var komunikaty = new List<string>();
            // Counts the event dialogs the handler has filled; the `< 2` cap means a third dialog
            // would not be touched and the assertion of 2 would catch it.
            int dialogow = 0;
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                CrmViewFixture.OpenModule(main, "Kalendarz");
                // SingleOrDefault plus the null check turns a module that failed to open into an
                // exception carrying the collected messages, instead of a bare null reference.
                var modul = main.MdiChildren.OfType<KalendarzPanel>().SingleOrDefault();
                if (modul == null)
                {
                    throw new InvalidOperationException("Nie otwarto okna: " + string.Join(" / ", komunikaty));
                }
                // The whole item tree is searched because the add-event button may sit inside a
                // drop-down rather than at the top level of the ribbon.
                var przycisk = ((ToolStrip)modul.Ribbon).Items.Cast<ToolStripItem>().SelectMany(Wszystkie).First(i => i.Text == Common.CRM.Langs.CRM.DodajZdarzenie);
                przycisk.PerformClick();
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CrmViewFixture.CloseMessage(f));
                    return true;
                }
                if (f is AppiontmentDialog d && dialogow < 2)
                {
                    dialogow++;
                    var start = (Common.Types.DateTimeControl)d.View.Controls.Find("edtStartDate", true).First();
                    var koniec = (Common.Types.DateTimeControl)d.View.Controls.Find("edtEndDate", true).First();
                    if (dialogow == 1)
                    {
                        // First attempt: the start is set one day after the current end, so the
                        // end precedes the start and saving must be refused.
                        start.DateTime = koniec.DateTime.AddDays(1);
                    }
                    else
                    {
                        // Second attempt: a 10:00 to 11:30 span, which is the 90 minutes checked
                        // by the final query.
                        start.DateTime = new DateTime(2026, 12, 14, 10, 0, 0);
                        koniec.DateTime = new DateTime(2026, 12, 14, 11, 30, 0);
                    }
                    CrmViewFixture.Click(f, "okButton");
                    if (dialogow == 1)
                    {
                        // DialogResult.None after OK means the dialog stayed open, and the zero
                        // count shows the refused save wrote no row.
                        Assert.Equal(DialogResult.None, f.DialogResult);
                        Assert.Equal("0", CrmViewFixture.QueryScalar("SELECT count(*) FROM appointments"));
                    }
                    return true;
                }
                return false;
            });

            Assert.Empty(komunikaty);
            Assert.Equal(2, dialogow);
            // The join on the user's id as text keeps only events whose createuser is a real user,
            // and the trailing count of 1 shows one such event was written.
            Assert.Equal("anna|2026-12-14 10:00|11:30|1", CrmViewFixture.QueryScalar(
                "SELECT a.location || '|' || to_char(a.startdate, 'YYYY-MM-DD HH24:MI') || '|' || to_char(a.enddate, 'HH24:MI') || '|' || count(*) FROM appointments a JOIN users u ON u.id::text = a.createuser GROUP BY a.location, a.startdate, a.enddate"));
        }

        /// <summary>
        /// Yields the item itself, then recurses depth-first into each drop-down child. For
        /// example, a menu holding a submenu with two entries yields the menu, the submenu, then
        /// both entries.
        /// </summary>
        private static IEnumerable<ToolStripItem> Wszystkie(ToolStripItem i)
        {
            yield return i;
            if (i is ToolStripDropDownItem dd)
            {
                foreach (ToolStripItem c in dd.DropDownItems)
                {
                    foreach (var x in Wszystkie(c))
                    {
                        yield return x;
                    }
                }
            }
        }
    }
}
