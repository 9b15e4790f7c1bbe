/*
 * Edits an existing client record in the program database, or creates a new one. The constructor
 * fills the text fields from the given client, or leaves them empty when it is null. IsFormValid
 * requires a name and rejects a NIP already held by another client. OnOkClick copies the fields
 * into the entity, saves it in one transaction and, for a new client, appends it to the supplied
 * binding source. The caller then reads the saved entity through Kontrahent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;
using NHibernate.Linq;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Dane klienta w bazie programu (bez programu FK): nowy klient (knt null) trafia do bazy i na
    /// listę klientów.
    /// </summary>
    public class KlientDaneDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// Null for a new client until it is saved; it is replaced by the saved entity only after a
        /// successful commit.
        /// </summary>
        private Kontrahenci knt;
        private readonly BindingSource klienci;
        private readonly TextEdit nazwaEdit;
        private readonly TextEdit nipEdit;
        private readonly TextEdit emailEdit;
        private readonly TextEdit telefonEdit;
        private readonly TextEdit miejscowoscEdit;
        private readonly TextEdit ulicaEdit;
        private readonly TextEdit kodEdit;

        public KlientDaneDialog(Kontrahenci knt, BindingSource klienci) : base("Zapisz")
        {
            this.knt = knt;
            this.klienci = klienci;
            Text = knt == null ? "Nowy klient" : "Klient [" + knt.Nazwa + "]";
            Size = new System.Drawing.Size(520, 330);
            nazwaEdit = mainPanel.Wiersz("Nazwa", new TextEdit { Name = "nazwaEdit", Text = knt?.Nazwa });
            nipEdit = mainPanel.Wiersz("NIP", new TextEdit { Name = "nipEdit", Text = knt?.NIP });
            emailEdit = mainPanel.Wiersz("E-mail", new TextEdit { Name = "emailEdit", Text = knt?.Email });
            telefonEdit = mainPanel.Wiersz("Telefon", new TextEdit { Name = "telefonEdit", Text = knt?.Telefon });
            miejscowoscEdit = mainPanel.Wiersz("Miejscowość", new TextEdit { Name = "miejscowoscEdit", Text = knt?.Miejscowosc });
            ulicaEdit = mainPanel.Wiersz("Ulica", new TextEdit { Name = "ulicaEdit", Text = knt?.Ulica });
            kodEdit = mainPanel.Wiersz("Kod pocztowy", new TextEdit { Name = "kodEdit", Text = knt?.KodPocztowy });
        }

        public Kontrahenci Kontrahent => knt;

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrWhiteSpace(nazwaEdit.Text))
                m_ErrorProvider.SetError(nazwaEdit, "Podaj nazwę klienta");
            var nip = (nipEdit.Text ?? "").Replace("-", "").Trim();
            // The NIP is compared after removing dashes and trimming, the same form OnOkClick
            // stores, so 123-456-78-90 is checked as 1234567890. The ID condition lets an edited
            // client keep its own NIP, and an empty NIP skips the query altogether.
            if (nip.Length > 0 && Context.DbSession.Query<Kontrahenci>().Any(a => a.NIP == nip && (knt == null || a.ID != knt.ID)))
                m_ErrorProvider.SetError(nipEdit, "Klient o tym NIP już jest w bazie");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // Taken before knt is replaced, because after the save knt is no longer null and the
            // new-client case could not be told apart.
            var nowy = knt == null;
            using (var t = Context.DbSession.BeginTransaction())
            {
                try
                {
                    // A new client starts active, and its creation user and time are set once; the
                    // edit user and time below are set on every save.
                    var k = knt ?? new Kontrahenci
                    {
                        Aktywny = true,
                        TypPodmiotu = TypPodmiotuDB.KontrahentMob,
                        CreateUser = Context.LoginUser?.Name,
                        CreateDate = DateTime.Now
                    };
                    k.Nazwa = nazwaEdit.Text.Trim();
                    k.NIP = (nipEdit.Text ?? "").Replace("-", "").Trim();
                    // Optional fields are trimmed and stored as empty strings rather than null.
                    k.Email = emailEdit.Text?.Trim() ?? "";
                    k.Telefon = telefonEdit.Text?.Trim() ?? "";
                    k.Miejscowosc = miejscowoscEdit.Text?.Trim() ?? "";
                    k.Ulica = ulicaEdit.Text?.Trim() ?? "";
                    k.KodPocztowy = kodEdit.Text?.Trim() ?? "";
                    k.EditUser = Context.LoginUser?.Name;
                    k.EditDate = DateTime.Now;
                    Context.DbSession.SaveOrUpdate(k);
                    t.Commit();
                    knt = k;
                    // The binding source is optional; when it is given, a new client appears in
                    // the caller's list without a reload.
                    if (nowy)
                        klienci?.Add(k);
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    // Unlike the success path, this path does not set DialogResult after the
                    // rollback.
                    t.Rollback();
                    CommonDialogs.MessageBoxError(ex);
                }
            }
        }
    }
}
