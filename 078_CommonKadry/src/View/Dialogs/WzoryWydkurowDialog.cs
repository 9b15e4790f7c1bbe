/*
 * Lets the user build a client's list of report templates from the accounting program's printouts
 * of a chosen kind. The combo holds each WydrukTyp value, and choosing one refills the left list
 * from program.GetWydruki. The right list shows the client's WydrukKadry rows read through
 * Context.DbSession. The > button saves the selected left printout as a new row, and the < button
 * deletes the selected right row. Each runs in its own transaction and then reloads the right
 * list. LoadForm fills the right list first, then selects the first type, which triggers the first
 * load of the left list.
 */
using Common.Enums;
using Common.FK.Items;
using Common.UI.Dialogs;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Common.Kadry.View.Dialogs
{
    /// <summary>
    /// Wzory raportów klienta: wydruki programu FK wybranego rodzaju dodane do listy klienta
    /// (WydrukiKadry) albo z niej usunięte.
    /// </summary>
    public class WzoryWydkurowDialog : BaseOkDialog
    {
        private readonly Kontrahenci klient;
        private readonly IProgramFKClass program;
        private readonly ComboBox typCombo;
        private readonly ListBox wydrukiFkList;
        private readonly ListBox wzoryList;
        private readonly Button dodajButton;
        private readonly Button usunButton;

        /// <summary>
        /// base("Zamknij") gives the dialog a single closing button. klient is the Kontrahenci
        /// whose list is edited, and program supplies the printouts. With a null program the left
        /// list stays empty.
        /// </summary>
        public WzoryWydkurowDialog(Kontrahenci klient, IProgramFKClass program) : base("Zamknij")
        {
            this.klient = klient;
            this.program = program;
            Text = "Wzory raportów";
            ClientSize = new System.Drawing.Size(640, 360);

            typCombo = new ComboBox { Name = "typCombo", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(12, 12), Width = 200 };
            foreach (WydrukTyp t in Enum.GetValues(typeof(WydrukTyp)))
            {
                typCombo.Items.Add(t);
            }
            // Every change of type reloads the left list, including the change LoadForm makes.
            typCombo.SelectedIndexChanged += (s, e) => LoadWydrukiFk();
            wydrukiFkList = new ListBox { Name = "wydrukiFkList", Location = new System.Drawing.Point(12, 44), Size = new System.Drawing.Size(280, 240) };
            wzoryList = new ListBox { Name = "wzoryList", Location = new System.Drawing.Point(340, 44), Size = new System.Drawing.Size(280, 240) };
            dodajButton = new Button { Name = "dodajButton", Text = ">", Location = new System.Drawing.Point(300, 120), Width = 32 };
            dodajButton.Click += (s, e) => Dodaj();
            usunButton = new Button { Name = "usunButton", Text = "<", Location = new System.Drawing.Point(300, 160), Width = 32 };
            usunButton.Click += (s, e) => Usun();
            mainPanel.Controls.AddRange(new Control[] { typCombo, wydrukiFkList, wzoryList, dodajButton, usunButton });
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            LoadWzory();
            // Setting index 0 raises SelectedIndexChanged, so the left list is first filled here
            // rather than in the constructor. An enum with no values would leave it empty.
            if (typCombo.Items.Count > 0)
            {
                typCombo.SelectedIndex = 0;
            }
        }

        private void LoadWydrukiFk()
        {
            wydrukiFkList.Items.Clear();
            // The list is cleared before this check, so with no program or no selected type it
            // stays empty.
            if (program == null || typCombo.SelectedItem == null)
            {
                return;
            }
            var typ = (WydrukTyp)typCombo.SelectedItem;
            // The type is passed twice: once as its numeric value in text form and once as the
            // enum itself.
            foreach (WydrukDaneClass w in program.GetWydruki(((int)typ).ToString(), typ))
            {
                wydrukiFkList.Items.Add(w);
            }
        }

        private void LoadWzory()
        {
            wzoryList.Items.Clear();
            // Only rows whose Klient has this client's ID are listed, ordered by WydrukNazwa. Each
            // row is wrapped so the list shows its name but keeps the entity for Usun.
            foreach (var w in Context.DbSession.Query<WydrukKadry>().Where(a => a.Klient.ID == klient.ID).OrderBy(a => a.WydrukNazwa).ToList())
            {
                wzoryList.Items.Add(new WzorItem(w));
            }
        }

        private void Dodaj()
        {
            // Nothing is saved when no printout is selected on the left.
            if (!(wydrukiFkList.SelectedItem is WydrukDaneClass w))
            {
                return;
            }
            using (var tx = Context.DbSession.BeginTransaction())
            {
                // The client's list is not checked first, so adding the same printout twice stores
                // two rows. Wartosc must hold integer text for WydrukId; otherwise Convert throws
                // before the commit.
                Context.DbSession.Save(new WydrukKadry
                {
                    Klient = klient,
                    WydrukTyp = w.WydrukTyp,
                    WydrukId = Convert.ToInt32(w.Wartosc),
                    WydrukNazwa = w.Nazwa
                });
                tx.Commit();
            }
            LoadWzory();
        }

        private void Usun()
        {
            // Only an entry selected on the right can be deleted; with no selection nothing
            // happens.
            if (!(wzoryList.SelectedItem is WzorItem w))
            {
                return;
            }
            using (var tx = Context.DbSession.BeginTransaction())
            {
                // The wrapped row from the last LoadWzory is deleted, and the list is reloaded
                // afterwards so the removed entry disappears.
                Context.DbSession.Delete(w.Wzor);
                tx.Commit();
            }
            LoadWzory();
        }

        /// <summary>
        /// The closing button only sets OK, because every &gt; and &lt; click has already been
        /// saved.
        /// </summary>
        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A list entry that shows the template name through ToString and keeps the WydrukKadry row
        /// for deletion.
        /// </summary>
        private class WzorItem
        {
            public WzorItem(WydrukKadry wzor)
            {
                Wzor = wzor;
            }

            public WydrukKadry Wzor { get; }

            public override string ToString()
            {
                return Wzor.WydrukNazwa;
            }
        }
    }
}
