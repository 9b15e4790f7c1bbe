/*
 * Edits one bank account in memory. LoadForm copies an existing account into the fields, or checks
 * IBAN by default for a new one. IsFormValid requires a number, plus a valid checksum when IBAN is
 * checked. OnOkClick writes the trimmed fields back and creates the account object only at that
 * point.
 */
using System;
using System.Windows.Forms;
using Aml.View.Controls;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Rachunek bankowy podmiotu AML. Nowy rachunek powstaje przy OK; edycja zmienia przekazany.
    /// Zapis do bazy robi lista rachunków (KontaView.Save) razem z podmiotem.
    /// </summary>
    public class KontoAmlDialog : BaseOkCancelDialog
    {
        private TextEdit numerEdit;
        private TextEdit opisEdit;
        private CheckEdit ibanEdit;

        public KontoAml Konto { get; private set; }

        public KontoAmlDialog(KontoAml konto)
        {
            Konto = konto;
            InitializeComponent();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            if (Konto == null)
            {
                // New accounts start with IBAN checked, so the checksum applies unless the user
                // clears the box.
                ibanEdit.Checked = true;
                return;
            }
            numerEdit.Text = Konto.Numer;
            opisEdit.Text = Konto.Opis;
            ibanEdit.Checked = Konto.Iban;
        }

        protected override bool IsFormValid()
        {
            // Errors are cleared first so a corrected field does not keep its old message.
            m_ErrorProvider.ClearErrors();
            if (String.IsNullOrWhiteSpace(numerEdit.Text))
                m_ErrorProvider.SetError(numerEdit, "Numer rachunku jest wymagany");
            else if (ibanEdit.Checked && !KontaView.IsIbanValid(numerEdit.Text))
                m_ErrorProvider.SetError(numerEdit, "Nieprawidłowy numer rachunku IBAN");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // The object is created only on OK, so after Cancel a new account leaves Konto null.
            if (Konto == null)
                Konto = new KontoAml();
            // Values are trimmed here, while validation ran on the untrimmed text; IsIbanValid
            // removes spaces on its own.
            Konto.Numer = numerEdit.Text.Trim();
            Konto.Opis = opisEdit.Text.Trim();
            Konto.Iban = ibanEdit.Checked;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            var table = DialogLayout.Create(mainPanel);
            numerEdit = DialogLayout.AddRow(table, "Numer rachunku:", new TextEdit { Name = "numerEdit" });
            opisEdit = DialogLayout.AddRow(table, "Opis:", new TextEdit { Name = "opisEdit" });
            ibanEdit = DialogLayout.AddRow(table, "Numer IBAN:", new CheckEdit { Name = "ibanEdit", Text = "" });
            Name = "KontoAmlDialog";
            Text = "Rachunek bankowy";
            ClientSize = new System.Drawing.Size(520, 200);
        }
    }
}
