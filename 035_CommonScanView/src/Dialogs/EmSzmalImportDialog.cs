/*
 * Asks for an account, the banking password and a date range. On OK it fetches that account's
 * history from emSzmal, drops operations whose bank reference is already stored, and saves the
 * rest as one new statement with its transactions. The account's last-download time is updated in
 * the same database transaction, and the saved statement is exposed in Wyciag. When nothing new
 * comes back, a message is shown and the dialog stays open.
 */
using Common.Types;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.DB.Model;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Pobranie operacji rachunku klienta z bankowości elektronicznej (emSzmal) za okres; operacje zapisuje jako nowy wyciąg.
    /// </summary>
    public class EmSzmalImportDialog : BaseOkCancelDialog
    {
        private readonly Kontrahenci klient;
        private readonly LookUpEdit rachunekEdit;
        private readonly TextEdit hasloEdit;
        private readonly DateEdit odEdit;
        private readonly DateEdit doEdit;

        public EmSzmalImportDialog(Kontrahenci klient, List<BankAccount> rachunki, ContextApp context)
        {
            this.klient = klient;
            Context = context;
            Text = "Pobierz wyciąg z banku";
            Width = 460;
            Height = 240;
            // Two columns, with labels on the left and editors on the right, and one row per
            // field.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            rachunekEdit = new LookUpEdit { Name = "rachunekEdit", Dock = DockStyle.Fill };
            rachunekEdit.Properties.DisplayMember = "Number";
            // The lookup shows the account number, but its EditValue is the account ID, so the
            // preselection below sets the ID, not the object.
            rachunekEdit.Properties.ValueMember = "ID";
            rachunekEdit.Properties.DataSource = rachunki;
            if (rachunki.Count > 0)
                rachunekEdit.EditValue = rachunki[0].ID;
            hasloEdit = new TextEdit { Name = "hasloEdit", Dock = DockStyle.Fill, UseSystemPasswordChar = true };
            odEdit = new DateEdit { Name = "odEdit" };
            doEdit = new DateEdit { Name = "doEdit" };
            var dzis = DateTime.Today;
            // The default range runs from the 1st of the current month to today; for example, on
            // the 17th it covers days 1 to 17.
            odEdit.DateTime = new DateTime(dzis.Year, dzis.Month, 1);
            doEdit.DateTime = dzis;
            layout.Controls.Add(new Label { Text = "Rachunek:", AutoSize = true }, 0, 0);
            layout.Controls.Add(rachunekEdit, 1, 0);
            layout.Controls.Add(new Label { Text = "Hasło:", AutoSize = true }, 0, 1);
            layout.Controls.Add(hasloEdit, 1, 1);
            layout.Controls.Add(new Label { Text = "Od:", AutoSize = true }, 0, 2);
            layout.Controls.Add(odEdit, 1, 2);
            layout.Controls.Add(new Label { Text = "Do:", AutoSize = true }, 0, 3);
            layout.Controls.Add(doEdit, 1, 3);
            mainPanel.Controls.Add(layout);
        }

        /// <summary>
        /// Resolves EditValue back to the BankAccount row of the data source; null when nothing is
        /// chosen.
        /// </summary>
        private BankAccount Rachunek => rachunekEdit.GetSelectedDataRow() as BankAccount;

        public BankImport Wyciag { get; private set; }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (Rachunek == null)
                m_ErrorProvider.SetError(rachunekEdit, "Wybierz rachunek");
            // Both errors can be set in one pass, so the user sees every problem at once.
            if (odEdit.DateTime.Date > doEdit.DateTime.Date)
                m_ErrorProvider.SetError(doEdit, "Data końcowa jest wcześniejsza niż początkowa");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            var rachunek = Rachunek;
            var api = EmSzmalAPI.GetInstance(Context.DbSession);
            // The typed password is passed through Converters.Encrypt before it goes to
            // GetAccountHistory, and the range is built from date parts only.
            var operacje = api.GetAccountHistory(rachunek, Common.Functions.Converters.Encrypt(hasloEdit.Text), new DateRange(odEdit.DateTime.Date, doEdit.DateTime.Date));
            if (operacje != null && operacje.Count > 0)
            {
                // Referencja z banku jest unikalna: operacje pobrane wcześniej (okresy się pokrywają) są pomijane.
                var referencje = operacje.Select(o => o.TransactionRefNumber ?? string.Empty).ToList();
                // Null references are compared as empty strings on both sides, matching how
                // RefNumber is stored below.
                var zapisane = Context.DbSession.Query<BankTransaction>().Where(t => referencje.Contains(t.RefNumber)).Select(t => t.RefNumber).ToList();
                operacje = operacje.Where(o => !zapisane.Contains(o.TransactionRefNumber ?? string.Empty)).ToList();
            }
            if (operacje == null || operacje.Count == 0)
            {
                // Returning without setting DialogResult leaves the dialog open. The API's own
                // message, when it has one, takes precedence over the default text.
                CommonDialogs.MessageBoxInfo(api.IsMessage ? api.Message : "Brak nowych operacji w wybranym okresie.");
                return;
            }
            var wyciag = new BankImport
            {
                Account = rachunek,
                AccountNr = rachunek.Number ?? string.Empty,
                Currency = rachunek.Currency ?? string.Empty,
                CreatedOn = DateTime.Now,
                PeriodFrom = odEdit.DateTime.Date,
                PeriodTo = doEdit.DateTime.Date,
                NrWyciagu = odEdit.DateTime.ToString("yyyy-MM-dd") + " - " + doEdit.DateTime.ToString("yyyy-MM-dd"),
                PersonImport = Context.LoginUser,
                Transakcje = new List<BankTransaction>()
            };
            // Transactions are numbered 1, 2, 3 and so on in booking-date order. OrderBy is
            // stable, so operations with equal dates keep the order the API gave.
            int lp = 0;
            foreach (var o in operacje.OrderBy(o => o.TransactionBookingDate))
            {
                wyciag.Transakcje.Add(new BankTransaction
                {
                    Account = rachunek,
                    GroupImport = wyciag,
                    SortOrder = ++lp,
                    Amount = o.TransactionAmount,
                    Balance = o.TransactionBalance,
                    BookingDate = o.TransactionBookingDate,
                    OperationDate = o.TransactionOperationDate,
                    Typ = o.TransactionType ?? string.Empty,
                    Description = o.TransactionDescription ?? string.Empty,
                    PartnerName = o.TransactionPartnerName ?? string.Empty,
                    PartnerAccountNo = o.TransactionPartnerAccountNo ?? string.Empty,
                    RefNumber = o.TransactionRefNumber ?? string.Empty
                });
            }
            var pierwsza = operacje.OrderBy(o => o.TransactionBookingDate).First();
            var ostatnia = operacje.OrderBy(o => o.TransactionBookingDate).Last();
            // The opening balance is derived from the earliest operation as the balance after it
            // minus its amount; for example, a balance of 800 after a -200 payment gives 1000. The
            // closing balance is the balance after the latest operation.
            wyciag.SaldoPoczatkowe = pierwsza.TransactionBalance - pierwsza.TransactionAmount;
            wyciag.SaldoKoncowe = ostatnia.TransactionBalance;
            // The statement and the account update are committed together, and Wyciag is set only
            // after the commit.
            using (ITransaction t = Context.DbSession.BeginTransaction())
            {
                Context.DbSession.Save(wyciag);
                rachunek.LastGetTransaction = DateTime.Now;
                Context.DbSession.Update(rachunek);
                t.Commit();
            }
            Wyciag = wyciag;
            CommonDialogs.MessageBoxInfo("Pobrano operacji: " + wyciag.Transakcje.Count);
            DialogResult = DialogResult.OK;
        }
    }
}
