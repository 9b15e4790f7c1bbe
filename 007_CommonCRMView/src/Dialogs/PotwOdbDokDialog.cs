/*
 * Records that a client's documents for one month were received. The constructor builds the fields
 * with defaults: the previous month as period, today as date, and complete checked. LoadForm fills
 * the client list and the e-mail templates. IsFormValid checks the inputs, including that each
 * chosen notification has an address or number to go to. OnOkClick saves one new confirmation in a
 * transaction and exposes it through Potwierdzenie. After the dialog returns, the caller reads
 * choices such as SendEmail, SzablonEmail and SendSms.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate.Linq;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Potwierdzenie odbioru dokumentów od klienta: klient, okres, data, liczba dokumentów,
    /// kompletność, uwagi i powiadomienie klienta (e-mail z szablonem, SMS). Zatwierdzenie zapisuje
    /// potwierdzenie w bazie; wysyłkę robi moduł.
    /// </summary>
    public class PotwOdbDokDialog : BaseOkCancelDialog
    {
        private readonly ComboBox klientEdit;
        private readonly TextEdit okresEdit;
        private readonly DateEdit dataEdit;
        private readonly TextEdit iloscEdit;
        private readonly CheckEdit kompletneCheck;
        private readonly MemoEdit uwagiEdit;
        private readonly CheckEdit emailCheck;
        private readonly ComboBox szablonEdit;
        private readonly CheckEdit smsCheck;

        public PotwOdbDokDialog() : base("Zatwierdź")
        {
            Text = Langs.CRM.PotwierdzenieOdbioruDokumentow;
            Size = new System.Drawing.Size(560, 460);
            klientEdit = mainPanel.Wiersz("Klient", new ComboBox { Name = "klientEdit", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(Kontrahenci.Nazwa) });
            // AddMonths(-1) handles the year change, so in January the default period is December
            // of the previous year.
            okresEdit = mainPanel.Wiersz("Okres (rrrr-mm)", new TextEdit { Name = "okresEdit", Text = DateTime.Today.AddMonths(-1).ToString("yyyy-MM") });
            dataEdit = mainPanel.Wiersz("Data odbioru", new DateEdit { Name = "dataEdit" });
            iloscEdit = mainPanel.Wiersz("Liczba dokumentów", new TextEdit { Name = "iloscEdit" });
            kompletneCheck = mainPanel.Wiersz("Kompletne", new CheckEdit { Name = "kompletneCheck", Text = "Dokumenty kompletne", Checked = true });
            uwagiEdit = mainPanel.Wiersz("Uwagi", new MemoEdit { Name = "uwagiEdit", Height = 60 });
            emailCheck = mainPanel.Wiersz("E-mail", new CheckEdit { Name = "emailCheck", Text = "Wyślij e-mail do klienta" });
            szablonEdit = mainPanel.Wiersz("Szablon e-mail", new ComboBox { Name = "szablonEdit", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(Szablony.Nazwa) });
            smsCheck = mainPanel.Wiersz("SMS", new CheckEdit { Name = "smsCheck", Text = "Wyślij SMS do klienta" });
            dataEdit.EditValue = DateTime.Today;
        }

        /// <summary>
        /// Null while no client is selected; validation relies on this to require one.
        /// </summary>
        public Kontrahenci Kontrahent => klientEdit.SelectedItem as Kontrahenci;
        public string Okres => okresEdit.Text?.Trim() ?? string.Empty;
        /// <summary>
        /// A text form of the chosen date; the saved record uses the DateTime itself, not this
        /// string.
        /// </summary>
        public string DataOdbioru => dataEdit.DateTime.ToString("yyyy-MM-dd");
        public bool Kompletne => kompletneCheck.Checked;
        /// <summary>
        /// Falls back to 0 for non-numeric text, which validation rejects anyway.
        /// </summary>
        public int IloscDokumentow => int.TryParse(iloscEdit.Text, out var i) ? i : 0;
        public string Uwagi => uwagiEdit.Text ?? string.Empty;
        public bool SendEmail => emailCheck.Checked;
        public Szablony SzablonEmail => szablonEdit.SelectedItem as Szablony;
        public bool SendSms => smsCheck.Checked;

        /// <summary>Zapisane potwierdzenie.</summary>
        public PotwierdzeniaOdbDok Potwierdzenie { get; private set; }

        protected override void LoadForm()
        {
            base.LoadForm();
            klientEdit.DataSource = DataLoaders.LoadKontrahenci(Context.DbSession, true);
            // All templates are loaded and then filtered in memory. The type is compared
            // upper-cased, with null treated as empty, so e-mail and E-Mail both match.
            var szablony = Context.DbSession.Query<Szablony>().ToList().Where(r => (r.Typ ?? "").ToUpper() == "E-MAIL").ToList();
            szablonEdit.DataSource = szablony;
            // The default template is preselected, or else the first one. With no e-mail templates
            // nothing is selected, and asking to send e-mail then fails validation.
            szablonEdit.SelectedItem = szablony.FirstOrDefault(a => a.Domyslny) ?? szablony.FirstOrDefault();
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (Kontrahent == null)
                m_ErrorProvider.SetError(klientEdit, "Wybierz klienta");
            // The period must be a four-digit year, a dash and a two-digit month; a month without
            // its leading zero fails.
            if (!DateTime.TryParseExact(Okres, "yyyy-MM", null, System.Globalization.DateTimeStyles.None, out _))
                m_ErrorProvider.SetError(okresEdit, "Podaj okres w postaci rrrr-mm");
            // Zero is allowed; negative or non-numeric counts are rejected.
            if (!int.TryParse(iloscEdit.Text, out var i) || i < 0)
                m_ErrorProvider.SetError(iloscEdit, "Podaj liczbę dokumentów");
            if (SendEmail && SzablonEmail == null)
                m_ErrorProvider.SetError(szablonEdit, "Wybierz szablon e-mail");
            // The address and phone checks run only once a client is chosen, so a missing client
            // produces a single error.
            if (SendEmail && Kontrahent != null && string.IsNullOrWhiteSpace(Kontrahent.Email))
                m_ErrorProvider.SetError(emailCheck, "Klient nie ma adresu e-mail");
            if (SendSms && Kontrahent != null && string.IsNullOrWhiteSpace(Kontrahent.Telefon))
                m_ErrorProvider.SetError(smsCheck, "Klient nie ma numeru telefonu");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            using (var t = Context.DbSession.BeginTransaction())
            {
                try
                {
                    var p = new PotwierdzeniaOdbDok
                    {
                        Kontrahenci = Kontrahent,
                        Users = Context.LoginUser,
                        DataOdbioru = dataEdit.DateTime,
                        RokMiesiac = Okres,
                        Kompletne = Kompletne,
                        Ilosc = IloscDokumentow,
                        Uwagi = Uwagi
                    };
                    Context.DbSession.Save(p);
                    // The new record is also added to the client's loaded collection when that
                    // collection exists, so views of the client see it without a reload.
                    Kontrahent.PotwierdzeniaOdbDok?.Add(p);
                    t.Commit();
                    // Set only after the commit, so a failed save leaves Potwierdzenie null.
                    Potwierdzenie = p;
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    t.Rollback();
                    CommonDialogs.MessageBoxError(ex);
                }
            }
        }
    }
}
