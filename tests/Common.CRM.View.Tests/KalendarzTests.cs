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
        /// "Kalendarz" from the menu: "Dodaj zdarzenie" opens the event form; saving it writes the
        /// event of the logged-in user (subject, start, location, creator) to the Appointments table.
        /// </summary>
        [Fact]
        public void DodaneZdarzenieZapisujeSieWBazie()
        {
            CrmViewFixture.PrepareDatabase();
            var komunikaty = new List<string>();
            int dialogow = 0;
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                CrmViewFixture.OpenModule(main, "Kalendarz");
                var modul = main.MdiChildren.OfType<KalendarzPanel>().SingleOrDefault();
                if (modul == null)
                {
                    throw new InvalidOperationException("Nie otwarto okna: " + string.Join(" / ", komunikaty));
                }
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
                if (f is AppiontmentDialog d && dialogow == 0)
                {
                    dialogow++;
                    d.View.Controls.Find("edtStartDate", true).First().Text = "2026-12-14 10:00";
                    CrmViewFixture.Click(f, "okButton");
                    return true;
                }
                return false;
            });

            Assert.Empty(komunikaty);
            Assert.Equal(1, dialogow);
            Assert.Equal("anna|1", CrmViewFixture.QueryScalar("SELECT location || '|' || count(*) FROM appointments GROUP BY location"));
        }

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
