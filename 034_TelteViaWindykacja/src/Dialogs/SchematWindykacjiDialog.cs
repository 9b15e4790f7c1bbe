/*
 * Edits a collection schema and its stages. LoadForm copies the schema into the fields and its
 * stages into the working list etapy, and the stage buttons change that list through the stage
 * dialogs. OnOkClick copies the fields back, makes the schema's EtapyWindykacji match etapy, and
 * saves inside a transaction. Stage dialogs edit existing stage objects in place, so closing
 * without OK reloads a saved schema and its stages in OnFormClosed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.Functions;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace TelteVia.Windykacja.Dialogs
{
    /// <summary>
    /// Schemat windykacji danego typu: kod, nazwa, szablon e-maila, temat, flagi i lista etapów
    /// (dodaj etap wybranego rodzaju, edytuj, usuń). OK zapisuje schemat z etapami w jednej
    /// transakcji; Anuluj przy istniejącym schemacie wczytuje go ponownie z bazy.
    /// </summary>
    public class SchematWindykacjiDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// Schema type; used for a new schema and for the window caption.
        /// </summary>
        private readonly TypSchematuWindyk typ;
        private readonly TextEdit kodEdit;
        private readonly TextEdit nazwaEdit;
        private readonly TextEdit tematEdit;
        private readonly ComboBoxEdit szablonEdit;
        private readonly CheckEdit domyslnyEdit;
        private readonly CheckEdit nieaktywnyEdit;
        private readonly CheckEdit mailAfterPayEdit;
        private readonly ListBoxControl etapyList;
        private readonly ComboBoxEdit typEtapuEdit;
        private readonly SimpleButton dodajEtapButton;
        private readonly SimpleButton edytujEtapButton;
        private readonly SimpleButton usunEtapButton;
        /// <summary>
        /// Working list of stages shown in etapyList. Adds and removes here reach the schema only
        /// in OnOkClick.
        /// </summary>
        private readonly List<EtapWindykacji> etapy = new List<EtapWindykacji>();

        public SchematWindykacji SchematWindykacji { get; private set; }

        public SchematWindykacjiDialog(SchematWindykacji schemat, TypSchematuWindyk typ)
        {
            this.typ = typ;
            SchematWindykacji = schemat;

            kodEdit = new TextEdit { Name = "kodEdit" };
            nazwaEdit = new TextEdit { Name = "nazwaEdit" };
            szablonEdit = new ComboBoxEdit { Name = "szablonEdit", DisplayMember = "Nazwa" };
            tematEdit = new TextEdit { Name = "tematEdit" };
            domyslnyEdit = new CheckEdit { Name = "domyslnyEdit", Text = "Domyślny", AutoSize = true };
            nieaktywnyEdit = new CheckEdit { Name = "nieaktywnyEdit", Text = "Nieaktywny", AutoSize = true };
            mailAfterPayEdit = new CheckEdit { Name = "mailAfterPayEdit", Text = "E-mail po zapłacie", AutoSize = true };
            etapyList = new ListBoxControl { Name = "etapyList", FormattingEnabled = true, Location = new Point(Uklad.Lewa, 200), Size = new Size(560, 180) };
            typEtapuEdit = new ComboBoxEdit { Name = "typEtapuEdit", Location = new Point(Uklad.Lewa, 390), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            dodajEtapButton = new SimpleButton { Name = "dodajEtapButton", Text = "Dodaj etap", Location = new Point(220, 389), Size = new Size(110, 26) };
            edytujEtapButton = new SimpleButton { Name = "edytujEtapButton", Text = "Edytuj etap", Location = new Point(340, 389), Size = new Size(110, 26) };
            usunEtapButton = new SimpleButton { Name = "usunEtapButton", Text = "Usuń etap", Location = new Point(460, 389), Size = new Size(110, 26) };

            Uklad.Wiersz(mainPanel, "Kod", kodEdit, 12, 250);
            Uklad.Wiersz(mainPanel, "Nazwa", nazwaEdit, 42, 420);
            Uklad.Wiersz(mainPanel, "Szablon e-mail", szablonEdit, 72, 420);
            Uklad.Wiersz(mainPanel, "Temat e-mail", tematEdit, 102, 420);
            domyslnyEdit.Location = new Point(Uklad.Pole, 132);
            nieaktywnyEdit.Location = new Point(Uklad.Pole + 120, 132);
            mailAfterPayEdit.Location = new Point(Uklad.Pole + 240, 132);
            mainPanel.Controls.Add(new Label { Text = "Etapy windykacji", Location = new Point(Uklad.Lewa, 178), AutoSize = true });
            mainPanel.Controls.AddRange(new Control[] { domyslnyEdit, nieaktywnyEdit, mailAfterPayEdit, etapyList, typEtapuEdit, dodajEtapButton, edytujEtapButton, usunEtapButton });
            ClientSize = new Size(600, 500);
            Text = typ == TypSchematuWindyk.NotaOdsetkowa ? "Schemat windykacji - nota odsetkowa" : "Schemat windykacji - faktura sprzedaży";

            // The Add button takes its stage type from this list, which starts at Email.
            typEtapuEdit.Properties.Items.AddRange(new object[] { TypDzialania.Email, TypDzialania.SMS, TypDzialania.ZadanieCRM, TypDzialania.Dluznik, TypDzialania.BlokujKlienta, TypDzialania.WysylkaNaPanel });
            typEtapuEdit.EditValue = TypDzialania.Email;
            etapyList.Format += (s, e) =>
            {
                var etap = (EtapWindykacji)e.ListItem;
                // Example: a stage with Termin 14, Kod E1 and Nazwa Monit shows as "14 dni: E1 -
                // Monit (…)", with the type's description in the brackets.
                e.Value = string.Format("{0} dni: {1} - {2} ({3})", etap.Termin, etap.Kod, etap.Nazwa, Tools.DescriptionAttr(etap.Typ));
            };
            dodajEtapButton.Click += (s, e) => DodajEtap((TypDzialania)typEtapuEdit.EditValue);
            edytujEtapButton.Click += (s, e) => EdytujEtap();
            usunEtapButton.Click += (s, e) => UsunEtap();
            etapyList.DoubleClick += (s, e) => EdytujEtap();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // A null schema passed to the constructor means a new one of this dialog's type.
            if (SchematWindykacji == null)
            {
                SchematWindykacji = new SchematWindykacji { TypSchematu = typ };
            }

            kodEdit.Text = SchematWindykacji.Kod;
            nazwaEdit.Text = SchematWindykacji.Nazwa;
            tematEdit.Text = SchematWindykacji.TematWiadomosciEmail;
            domyslnyEdit.Checked = SchematWindykacji.Domyslny;
            nieaktywnyEdit.Checked = SchematWindykacji.Nieaktywny;
            mailAfterPayEdit.Checked = SchematWindykacji.MailAfterPay;

            // Only active e-mail templates are offered, plus the schema's current one when it is
            // missing from them, so an inactive template still shows as chosen.
            var szablony = Context.DbSession.Query<SzablonWindykacji>().Where(q => q.Typ == TypDzialania.Email && !q.Nieaktywny).ToList();
            if (SchematWindykacji.SzablonEmail != null && !szablony.Contains(SchematWindykacji.SzablonEmail))
            {
                szablony.Add(SchematWindykacji.SzablonEmail);
            }
            szablonEdit.Properties.Items.AddRange(szablony.ToArray());
            szablonEdit.EditValue = SchematWindykacji.SzablonEmail;

            etapy.AddRange(SchematWindykacji.EtapyWindykacji);
            PokazEtapy();
        }

        private void PokazEtapy()
        {
            etapyList.Items.Clear();
            // Rebuilt from etapy on every change, ordered by days after the due date.
            etapyList.Items.AddRange(etapy.OrderBy(q => q.Termin).ToArray());
        }

        private EtapWindykacjiBaseDialog EtapDialog(TypDzialania typEtapu)
        {
            // Dluznik stages get their own dialog; every other type uses the base dialog for that
            // type. Context is passed on so the stage dialog can read templates.
            if (typEtapu == TypDzialania.Dluznik)
            {
                return new EtapDluznikDialog { Context = Context };
            }
            return new EtapWindykacjiBaseDialog(typEtapu) { Context = Context };
        }

        private void DodajEtap(TypDzialania typEtapu)
        {
            var dialog = EtapDialog(typEtapu);
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // A cancelled dialog adds nothing; an accepted one adds its new stage to etapy only.
            etapy.Add(dialog.Etap);
            PokazEtapy();
        }

        private void EdytujEtap()
        {
            // A click with nothing selected only shows a message.
            if (!(etapyList.SelectedItem is EtapWindykacji etap))
            {
                CommonDialogs.MessageBoxInfo("Zaznacz etap do edycji.");
                return;
            }
            // The dialog is chosen by the stage's own type, and Etap is set before ShowDialog so
            // its LoadForm fills the fields from this stage. On OK the object itself has already
            // changed, so only the list needs redrawing.
            var dialog = EtapDialog(etap.Typ);
            dialog.Etap = etap;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                PokazEtapy();
            }
        }

        private void UsunEtap()
        {
            if (!(etapyList.SelectedItem is EtapWindykacji etap))
            {
                CommonDialogs.MessageBoxInfo("Zaznacz etap do usunięcia.");
                return;
            }
            // Removed from the working list only; the schema loses the stage in OnOkClick.
            etapy.Remove(etap);
            PokazEtapy();
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            // The schema's own row is excluded by ID, so saving it with its current code passes.
            // The code must still be unique across all schema types.
            string kod = kodEdit.Text.Trim();
            if (string.IsNullOrEmpty(kod))
                m_ErrorProvider.SetError(kodEdit, "Wpisz kod schematu");
            else if (Context.DbSession.Query<SchematWindykacji>().Any(q => q.Kod == kod && q.ID != SchematWindykacji.ID))
                m_ErrorProvider.SetError(kodEdit, "Schemat o tym kodzie już istnieje");
            if (string.IsNullOrWhiteSpace(nazwaEdit.Text))
                m_ErrorProvider.SetError(nazwaEdit, "Wpisz nazwę schematu");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            var schemat = SchematWindykacji;
            schemat.Kod = kodEdit.Text.Trim();
            schemat.Nazwa = nazwaEdit.Text.Trim();
            schemat.TematWiadomosciEmail = tematEdit.Text;
            schemat.Domyslny = domyslnyEdit.Checked;
            schemat.Nieaktywny = nieaktywnyEdit.Checked;
            schemat.MailAfterPay = mailAfterPayEdit.Checked;
            // An edit value that is not a SzablonWindykacji, such as no choice, is stored as null.
            schemat.SzablonEmail = szablonEdit.EditValue as SzablonWindykacji;

            // Stages missing from etapy are removed first. ToList takes a copy so the collection
            // can change inside the loop.
            foreach (var usuniety in schemat.EtapyWindykacji.Where(q => !etapy.Contains(q)).ToList())
            {
                schemat.EtapyWindykacji.Remove(usuniety);
            }
            // New stages get the back-reference to this schema before joining the collection;
            // stages already in it are left as they are.
            foreach (var nowy in etapy.Where(q => !schemat.EtapyWindykacji.Contains(q)))
            {
                nowy.Schemat = schemat;
                schemat.EtapyWindykacji.Add(nowy);
            }

            try
            {
                // On failure the error is shown and DialogResult stays unset, so the window stays
                // open. Closing it later without OK reloads a saved schema from the database.
                using (var transaction = Context.DbSession.BeginTransaction())
                {
                    Context.DbSession.SaveOrUpdate(schemat);
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
                return;
            }
            // Set only after a successful commit.
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Zmiany etapów z okien etapów dotyczą obiektów sesji; bez zapisu wracają do stanu z bazy.
            if (DialogResult != DialogResult.OK && SchematWindykacji != null && SchematWindykacji.ID != 0)
            {
                // A schema with ID 0 has no row to reload. For a saved one, the schema is
                // refreshed first, then each stage in its EtapyWindykacji.
                Context.DbSession.Refresh(SchematWindykacji);
                foreach (var etap in SchematWindykacji.EtapyWindykacji)
                {
                    Context.DbSession.Refresh(etap);
                }
            }
            base.OnFormClosed(e);
        }
    }
}
