/*
 * Lays out and runs the shared editor for collection message templates; subclasses decide which
 * template fields the body shows and saves. LoadForm fills the form from Szablon, or sets defaults
 * when it is null. IsFormValid requires a name and a body. OnOkClick copies the form into the
 * template, saves it in a transaction and, only after the commit, exposes it through Szablon and
 * closes with OK. Double-clicking a tag inserts it into the body.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace TelteVia.Windykacja.Dialogs
{
    /// <summary>
    /// Szablon wiadomości windykacyjnej: nazwa, typ schematu, treść i lista znaczników (dwuklik
    /// wstawia znacznik w miejscu kursora). OK zapisuje szablon; edytowany szablon zmienia się
    /// dopiero wtedy.
    /// </summary>
    public abstract class SzablonWindykacjiBaseDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// Written into every saved template, so the subclass fixes whether the template is for
        /// e-mail or SMS.
        /// </summary>
        private readonly TypDzialania typ;
        protected readonly TextEdit nazwaEdit;
        protected readonly ComboBoxEdit typSchematuEdit;
        protected readonly CheckEdit nieaktywnyEdit;
        protected readonly MemoEdit trescEdit;
        protected readonly ListBoxControl znacznikiList;

        /// <summary>
        /// Null for a new template; after a successful OK it holds the saved object, including a
        /// newly created one.
        /// </summary>
        public SzablonWindykacji Szablon { get; private set; }

        protected SzablonWindykacjiBaseDialog(TypDzialania typ, SzablonWindykacji szablon, List<string> szablon_values)
        {
            this.typ = typ;
            Szablon = szablon;
            nazwaEdit = new TextEdit { Name = "nazwaEdit" };
            typSchematuEdit = new ComboBoxEdit { Name = "typSchematuEdit", DropDownStyle = ComboBoxStyle.DropDownList };
            nieaktywnyEdit = new CheckEdit { Name = "nieaktywnyEdit", Text = "Nieaktywny", AutoSize = true, Location = new Point(Uklad.Pole, 72) };
            trescEdit = new MemoEdit { Name = "trescEdit", Multiline = true, Location = new Point(Uklad.Lewa, 120), Size = new Size(480, 200) };
            znacznikiList = new ListBoxControl { Name = "znacznikiList", Location = new Point(500, 120), Size = new Size(160, 200) };

            Uklad.Wiersz(mainPanel, "Nazwa", nazwaEdit, 12, 400);
            Uklad.Wiersz(mainPanel, "Typ schematu", typSchematuEdit, 42, 200);
            mainPanel.Controls.Add(nieaktywnyEdit);
            mainPanel.Controls.Add(new Label { Text = "Treść", Location = new Point(Uklad.Lewa, 100), AutoSize = true });
            mainPanel.Controls.Add(new Label { Text = "Znaczniki", Location = new Point(500, 100), AutoSize = true });
            mainPanel.Controls.Add(trescEdit);
            mainPanel.Controls.Add(znacznikiList);
            ClientSize = new Size(680, 420);

            // Only these two scheme types can be chosen, and DropDownList keeps the value to one
            // of them.
            typSchematuEdit.Properties.Items.AddRange(new object[] { TypSchematuWindyk.Faktura, TypSchematuWindyk.NotaOdsetkowa });
            // Tags come from the caller; the list only inserts them and does not check the body
            // against them.
            znacznikiList.Items.AddRange(szablon_values.ToArray());
            znacznikiList.DoubleClick += (s, e) => WstawZnacznik();
        }

        private void WstawZnacznik()
        {
            // Without a selected string item, the double-click does nothing.
            if (znacznikiList.SelectedItem is string znacznik)
            {
                // Setting SelectedText replaces any selected body text, or inserts at the caret
                // when nothing is selected. Focus then returns to the body for further typing.
                trescEdit.SelectedText = znacznik;
                trescEdit.Focus();
            }
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            if (Szablon == null)
            {
                // A new template starts with the Faktura scheme type, so the cast in OnOkClick
                // always finds a value.
                typSchematuEdit.EditValue = TypSchematuWindyk.Faktura;
                return;
            }
            nazwaEdit.Text = Szablon.Nazwa;
            typSchematuEdit.EditValue = Szablon.TypSchematu;
            nieaktywnyEdit.Checked = Szablon.Nieaktywny;
            trescEdit.Text = Tresc(Szablon);
        }

        /// <summary>Treść szablonu pokazywana w polu treści.</summary>
        protected abstract string Tresc(SzablonWindykacji szablon);

        /// <summary>Przenosi treść (i co jeszcze okno edytuje) do szablonu.</summary>
        protected abstract void ZapiszTresc(SzablonWindykacji szablon);

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrWhiteSpace(nazwaEdit.Text))
                m_ErrorProvider.SetError(nazwaEdit, "Wpisz nazwę szablonu");
            if (string.IsNullOrWhiteSpace(trescEdit.Text))
                m_ErrorProvider.SetError(trescEdit, "Wpisz treść szablonu");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            // An existing template is changed in place here, before the save is tried, so these
            // changes stay on the object even when saving fails.
            var szablon = Szablon ?? new SzablonWindykacji();
            szablon.Typ = typ;
            szablon.Nazwa = nazwaEdit.Text.Trim();
            szablon.TypSchematu = (TypSchematuWindyk)typSchematuEdit.EditValue;
            szablon.Nieaktywny = nieaktywnyEdit.Checked;
            ZapiszTresc(szablon);

            try
            {
                // If SaveOrUpdate throws, Commit is skipped and the exception is shown while the
                // dialog stays open.
                using (var transaction = Context.DbSession.BeginTransaction())
                {
                    Context.DbSession.SaveOrUpdate(szablon);
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
                return;
            }
            // Szablon is reassigned only after the commit, so a new template appears there only
            // once it is stored.
            Szablon = szablon;
            DialogResult = DialogResult.OK;
        }
    }
}
