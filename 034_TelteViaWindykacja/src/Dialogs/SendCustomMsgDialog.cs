/*
 * Builds a message to one client about the selected preliminarz items, lets the user edit it and
 * sends it. The constructor turns the items into a PodmiotWindykacjaItem and lays out the fields.
 * LoadForm then loads the active templates of the dialog's type, and choosing a template fills the
 * body through Wypelnij. OnOkClick sends by e-mail or SMS and sets DialogResult.OK only when
 * sending did not fail, so any error leaves the dialog open.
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
using Mailer;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB;
using Meltalix.DB.Model;
using SMSApi;
using TelteVia.Analizer.Helpers;
using TelteVia.Analizer.Items;

namespace TelteVia.Windykacja.Dialogs
{
    /// <summary>
    /// Wiadomość do klienta o zaznaczonych fakturach z preliminarza: wybrany szablon (e-mail albo
    /// SMS) wypełniony danymi klienta i faktur, do poprawy przed wysłaniem. "Wyślij" wysyła e-mail
    /// z ustawień poczty programu albo SMS przez SMSApi z danymi konta z konfiguracji; okno zamyka
    /// się z OK dopiero po wysłaniu.
    /// </summary>
    public class SendCustomMsgDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// Decides the recipient caption, whether the subject row is shown, which templates are
        /// offered, how a template is filled and which channel sends the message.
        /// </summary>
        private readonly TypDzialania typ;
        private readonly PodmiotWindykacjaItem podmiot;
        private readonly TextEdit odbiorcaEdit;
        private readonly ComboBoxEdit szablonEdit;
        private readonly TextEdit tematEdit;
        private readonly MemoEdit trescEdit;

        public SendCustomMsgDialog(TypDzialania typ, List<PreliminarzItem> items) : base("Wyślij")
        {
            this.typ = typ;
            // items must hold at least one entry, because First throws on an empty list. Client
            // data is taken from the first item only, while every item becomes an invoice.
            var pierwszy = items.First();
            podmiot = new PodmiotWindykacjaItem
            {
                KntID = pierwszy.PodmiotID,
                KntKod = pierwszy.PodmiotKod,
                Nazwa = pierwszy.PodmiotNazwa,
                NIP = pierwszy.PodmiotNip,
                Email = pierwszy.PodmiotEmail,
                Telefon = pierwszy.PodmiotTelefon,
                Faktury = items.Select(q => new FakturaWindykacjaItem
                {
                    DokumentId = q.DokumentId.ToString(),
                    NumerFvat = q.NumerFaktury,
                    DataWystawienia = q.DataWystawienia,
                    TerminPlatnosci = q.TerminPlatnosci,
                    KwotaNetto = q.KwotaNetto,
                    KwotaVat = q.KwotaVat,
                    KwotaBrutto = q.KwotaPozostalo
                }).ToList()
            };

            odbiorcaEdit = new TextEdit { Name = "odbiorcaEdit", Text = typ == TypDzialania.Email ? podmiot.Email : podmiot.Telefon };
            szablonEdit = new ComboBoxEdit { Name = "szablonEdit", DisplayMember = "Nazwa", DropDownStyle = ComboBoxStyle.DropDownList };
            tematEdit = new TextEdit { Name = "tematEdit" };
            trescEdit = new MemoEdit { Name = "trescEdit", Multiline = true, Location = new Point(Uklad.Lewa, 130), Size = new Size(540, 220) };

            Uklad.Wiersz(mainPanel, typ == TypDzialania.Email ? "Adres e-mail" : "Telefon", odbiorcaEdit, 12, 400);
            Uklad.Wiersz(mainPanel, "Szablon", szablonEdit, 42, 400);
            var tematLabel = Uklad.Wiersz(mainPanel, "Temat", tematEdit, 72, 400);
            // The subject row is created for both types but shown only for e-mail; SMS sending
            // ignores it.
            tematLabel.Visible = tematEdit.Visible = typ == TypDzialania.Email;
            mainPanel.Controls.Add(new Label { Text = "Treść", Location = new Point(Uklad.Lewa, 110), AutoSize = true });
            mainPanel.Controls.Add(trescEdit);
            ClientSize = new Size(570, 440);
            Text = typ == TypDzialania.Email ? "Wyślij e-mail" : "Wyślij SMS";

            // This handler is attached before LoadForm selects the first template, so that
            // selection already fills the body. Each later template change replaces the whole
            // body, including any manual edits.
            szablonEdit.EditValueChanged += (s, e) =>
            {
                if (szablonEdit.EditValue is SzablonWindykacji szablon)
                    trescEdit.Text = Wypelnij(szablon);
            };
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // Only templates of this dialog's type that are not inactive are offered. With none,
            // nothing is selected and the body stays empty until the user types one.
            var szablony = Context.DbSession.Query<SzablonWindykacji>().Where(q => q.Typ == typ && !q.Nieaktywny).ToList();
            szablonEdit.Properties.Items.AddRange(szablony.ToArray());
            if (szablony.Count > 0)
                szablonEdit.EditValue = szablony[0];
        }

        /// <summary>Treść szablonu ze znacznikami zastąpionymi danymi klienta i faktur.</summary>
        private string Wypelnij(SzablonWindykacji szablon)
        {
            // E-mail uses the HTML body followed by the HTML footer, with "<br/>" as the third
            // argument; SMS uses the plain body with "\n".
            if (typ == TypDzialania.Email)
                return ItemDescHelper.GenerateMessage(szablon.TrescHTML + "\n" + szablon.StopkaHTML, podmiot, "<br/>");
            return ItemDescHelper.GenerateMessage(szablon.Tresc, podmiot, "\n");
        }

        protected override bool IsFormValid()
        {
            // Errors are cleared first, so a field fixed since the last attempt no longer counts.
            // Only the recipient and the body are checked.
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrWhiteSpace(odbiorcaEdit.Text))
                m_ErrorProvider.SetError(odbiorcaEdit, typ == TypDzialania.Email ? "Wpisz adres e-mail" : "Wpisz numer telefonu");
            if (string.IsNullOrWhiteSpace(trescEdit.Text))
                m_ErrorProvider.SetError(trescEdit, "Wpisz treść wiadomości");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            try
            {
                if (typ == TypDzialania.Email)
                {
                    string[] emails = odbiorcaEdit.Text.Replace(" ", "").Split(',');
                    new MailService(Context.MailSetting).SendMessage(tematEdit.Text, trescEdit.Text, new List<string>(), "", emails);
                }
                else
                {
                    // User, password and sender are read from the configuration table on every
                    // send, and the stored password value goes through Converters.Decrypt.
                    var sender = new SMSSender(KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsUser),
                        Converters.Decrypt(KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsPass)),
                        KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsFrom));
                    // A false result shows the sender's ErrorMsg and returns before DialogResult
                    // is set, so the user can correct the number or text and send again.
                    if (!sender.Send(trescEdit.Text, odbiorcaEdit.Text.Trim()))
                    {
                        CommonDialogs.MessageBoxError(sender.ErrorMsg);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
