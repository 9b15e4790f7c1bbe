/*
 * Collects a target client, a document folder type and a note for sending files to a client's
 * folder. The dialog only validates and closes, and the caller reads Kontrahent, TypDok and
 * Notatka afterwards. The folder list is built from the KatalogMeltalixApi enum using each value's
 * description. LoadForm lists the active clients by name from the database and preselects the
 * client passed to the constructor.
 */
using Common.Enums;
using Common.FK.Items;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Wysyłka plików do katalogu klienta na platformie: klient (domyślnie bieżący), katalog dokumentów i notatka.
    /// </summary>
    public class SendToClientDirDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// Client preselected by LoadForm; it may be null, and then no client is preselected.
        /// </summary>
        private readonly Kontrahenci domyslny;
        private readonly LookUpEdit klientEdit;
        private readonly LookUpEdit typDokEdit;
        private readonly MemoEdit notatkaEdit;

        public SendToClientDirDialog(Kontrahenci klient)
        {
            domyslny = klient;
            Text = "Wyślij do klienta";
            Width = 460;
            Height = 300;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            klientEdit = new LookUpEdit { Name = "klientEdit", Dock = DockStyle.Fill };
            klientEdit.Properties.DisplayMember = "Nazwa";
            klientEdit.Properties.ValueMember = "ID";
            typDokEdit = new LookUpEdit { Name = "typDokEdit", Dock = DockStyle.Fill };
            typDokEdit.Properties.DisplayMember = "Nazwa";
            typDokEdit.Properties.ValueMember = "Wartosc";
            // Each enum value becomes a DaneClass holding its description and number. Enum names
            // that share a number keep only the first, so two names both equal to 3 give a single
            // entry.
            typDokEdit.Properties.DataSource = Enum.GetValues(typeof(KatalogMeltalixApi)).Cast<KatalogMeltalixApi>()
                .Select(k => new DaneClass(Opis(k), (int)k)).GroupBy(d => d.Wartosc).Select(g => g.First()).ToList();
            notatkaEdit = new MemoEdit { Name = "notatkaEdit", Dock = DockStyle.Fill };
            layout.Controls.Add(new Label { Text = "Klient:", AutoSize = true }, 0, 0);
            layout.Controls.Add(klientEdit, 1, 0);
            layout.Controls.Add(new Label { Text = "Katalog:", AutoSize = true }, 0, 1);
            layout.Controls.Add(typDokEdit, 1, 1);
            layout.Controls.Add(new Label { Text = "Notatka:", AutoSize = true }, 0, 2);
            layout.Controls.Add(notatkaEdit, 1, 2);
            mainPanel.Controls.Add(layout);
        }

        private static string Opis(KatalogMeltalixApi k)
        {
            // The field is looked up by the value's name; values without a Description attribute
            // show that name instead.
            var atr = typeof(KatalogMeltalixApi).GetField(k.ToString()).GetCustomAttribute<DescriptionAttribute>();
            return atr != null ? atr.Description : k.ToString();
        }

        public Kontrahenci Kontrahent => klientEdit.GetSelectedDataRow() as Kontrahenci;

        public DaneClass TypDok => typDokEdit.GetSelectedDataRow() as DaneClass;

        public string Notatka => notatkaEdit.Text;

        protected override void LoadForm()
        {
            base.LoadForm();
            // Only active clients are listed, sorted by Nazwa, so a default client that is
            // inactive is not in the data source.
            klientEdit.Properties.DataSource = Context.DbSession.Query<Kontrahenci>().Where(k => k.Aktywny).OrderBy(k => k.Nazwa).ToList();
            // The default is selected by ID, matching the lookup's ValueMember.
            if (domyslny != null)
                klientEdit.EditValue = domyslny.ID;
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            // Both checks run, so a missing client and a missing folder are flagged together.
            if (Kontrahent == null)
                m_ErrorProvider.SetError(klientEdit, "Wybierz klienta");
            if (TypDok == null)
                m_ErrorProvider.SetError(typDokEdit, "Wybierz katalog");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
