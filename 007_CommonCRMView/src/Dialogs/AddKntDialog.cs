/*
 * Creates a new active client record from a company known to the FK program. LoadForm fills a
 * drop-down with companies not yet linked to any client. Choosing one runs WczytajFirme, which
 * switches the program to that company and copies its name, NIP and e-mail into editable boxes.
 * IsFormValid checks the choice and the name. OnOkClick saves the client in its own transaction,
 * then exposes it through Kontrahent and appends it to the supplied client list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using NHibernate.Linq;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Nowy klient z firmy programu FK: wybrana firma (baza) daje nazwę w programie FK, a jej dane
    /// firmy - nazwę, NIP i adres klienta. Klient trafia do bazy i na listę klientów.
    /// </summary>
    public class AddKntDialog : BaseOkCancelDialog
    {
        private readonly IProgramFKClass program;
        private readonly BindingSource klienci;
        private readonly ComboBox firmaEdit;
        private readonly TextEdit nazwaEdit;
        private readonly TextEdit nipEdit;
        private readonly TextEdit emailEdit;

        public AddKntDialog(IProgramFKClass program, BindingSource klienci) : base("Dodaj")
        {
            this.program = program;
            this.klienci = klienci;
            Text = "Dodaj klienta z programu FK";
            Size = new System.Drawing.Size(520, 250);
            firmaEdit = mainPanel.Wiersz("Firma w programie FK", new ComboBox { Name = "firmaEdit", DropDownStyle = ComboBoxStyle.DropDownList });
            nazwaEdit = mainPanel.Wiersz("Nazwa", new TextEdit { Name = "nazwaEdit" });
            nipEdit = mainPanel.Wiersz("NIP", new TextEdit { Name = "nipEdit" });
            emailEdit = mainPanel.Wiersz("E-mail", new TextEdit { Name = "emailEdit" });
            firmaEdit.SelectedIndexChanged += (s, e) => WczytajFirme();
        }

        public Kontrahenci Kontrahent { get; private set; }

        protected override void LoadForm()
        {
            base.LoadForm();
            // Every stored OptimaLogin is read, so a company already tied to a client is left out:
            // if FirmyAll holds A, B and C and one client has OptimaLogin B, only A and C are
            // offered.
            var zajete = Context.DbSession.Query<Kontrahenci>().Select(a => a.OptimaLogin).ToList();
            // A null FirmyAll gives an empty drop-down rather than an exception.
            firmaEdit.Items.AddRange((program.FirmyAll ?? new System.Collections.Generic.List<string>()).Where(f => !zajete.Contains(f)).Cast<object>().ToArray());
        }

        private void WczytajFirme()
        {
            var firma = firmaEdit.SelectedItem as string;
            if (string.IsNullOrEmpty(firma))
                return;
            // The company name is the fallback client name, kept if the switch fails, returns no
            // data or throws.
            nazwaEdit.Text = firma;
            try
            {
                // The program must switch to the chosen company before GetFirmaDane, which reads
                // the data of the current company.
                if (program.ZmienFirme(firma, false))
                {
                    var dane = program.GetFirmaDane(false);
                    if (dane != null)
                    {
                        if (!string.IsNullOrEmpty(dane.Nazwa))
                            nazwaEdit.Text = dane.Nazwa;
                        // Whenever data comes back, NIP and e-mail are overwritten, even with
                        // empty values, so details from a previously chosen company do not carry
                        // over.
                        nipEdit.Text = dane.NIP;
                        emailEdit.Text = dane.Email;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the dialog stays usable with whatever the boxes
                // already hold.
                Context?.AddLog(ex.Message);
            }
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (firmaEdit.SelectedItem == null)
                m_ErrorProvider.SetError(firmaEdit, "Wybierz firmę programu FK");
            if (string.IsNullOrWhiteSpace(nazwaEdit.Text))
                m_ErrorProvider.SetError(nazwaEdit, "Podaj nazwę klienta");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            using (var t = Context.DbSession.BeginTransaction())
            {
                try
                {
                    // Created as an active KontrahentMob linked to the company through
                    // OptimaLogin, with the logged-in user and the current time as both creator
                    // and editor. Dashes are stripped from NIP, so 123-456-78-90 becomes
                    // 1234567890.
                    var k = new Kontrahenci
                    {
                        Aktywny = true,
                        TypPodmiotu = TypPodmiotuDB.KontrahentMob,
                        OptimaLogin = (string)firmaEdit.SelectedItem,
                        Nazwa = nazwaEdit.Text.Trim(),
                        NIP = (nipEdit.Text ?? "").Replace("-", "").Trim(),
                        Email = emailEdit.Text?.Trim() ?? "",
                        CreateUser = Context.LoginUser?.Name,
                        CreateDate = DateTime.Now,
                        EditUser = Context.LoginUser?.Name,
                        EditDate = DateTime.Now
                    };
                    Context.DbSession.Save(k);
                    // Kontrahent and the client list are updated only after the commit succeeds,
                    // so a failed save leaves neither holding an unsaved record.
                    t.Commit();
                    Kontrahent = k;
                    klienci?.Add(k);
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    // On failure the transaction is rolled back, an error is shown and
                    // DialogResult stays unset, so the user can correct the data and try again.
                    t.Rollback();
                    CommonDialogs.MessageBoxError(ex);
                }
            }
        }
    }
}
