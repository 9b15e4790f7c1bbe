/*
 * A dialog that lists the HR files received from the client, newest first, and opens a file on
 * double-click. LoadForm reads the client's PlikiKontrahenta rows of kind Kadry into the list view
 * and keeps each entity in the item's Tag. Otworz reads that Tag back to find the file path. The
 * only button just closes the dialog.
 */
using Common.Enums;
using Common.UI.Dialogs;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Common.Kadry.View.Dialogs
{
    /// <summary>
    /// Dokumenty kadrowe pobrane od klienta (pliki klienta rodzaju Kadry), od najnowszych;
    /// dwuklik otwiera plik.
    /// </summary>
    public class PobraneDokDialog : BaseOkDialog
    {
        private readonly Kontrahenci klient;
        private readonly ListView dokumentyList;

        public PobraneDokDialog(Kontrahenci klient) : base("Zamknij")
        {
            this.klient = klient;
            Text = "Pobrane dokumenty";
            ClientSize = new System.Drawing.Size(640, 360);
            dokumentyList = new ListView { Name = "dokumentyList", Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true };
            dokumentyList.Columns.Add("Data", 120);
            dokumentyList.Columns.Add("Nazwa", 240);
            dokumentyList.Columns.Add("Opis", 240);
            dokumentyList.DoubleClick += (s, e) => Otworz();
            mainPanel.Controls.Add(dokumentyList);
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // Only this client's files of kind Kadry are read, and the query orders them by
            // creation date descending.
            var pliki = Context.DbSession.Query<PlikiKontrahenta>()
                .Where(a => a.Kontrahenci.ID == klient.ID && a.Rodzaj == RodzajPlikuKnt.Kadry)
                .OrderByDescending(a => a.DataZalozenia).ToList();
            foreach (var p in pliki)
            {
                // A file without a creation date shows an empty date cell. The Tag keeps the
                // entity for Otworz.
                dokumentyList.Items.Add(new ListViewItem(new[] { p.DataZalozenia?.ToString("yyyy-MM-dd HH:mm") ?? string.Empty, p.Nazwa, p.Opis }) { Tag = p });
            }
        }

        private void Otworz()
        {
            // A double-click with no row selected does nothing.
            if (dokumentyList.SelectedItems.Count == 0)
            {
                return;
            }
            var p = (PlikiKontrahenta)dokumentyList.SelectedItems[0].Tag;
            // A path that no longer exists is ignored without a message. An existing file is
            // opened by the program the system associates with it.
            if (File.Exists(p.SciezkaPliku))
            {
                Process.Start(p.SciezkaPliku);
            }
        }

        protected override void OnOkClick()
        {
            // The dialog only closes here and saves nothing.
            DialogResult = DialogResult.OK;
        }
    }
}
