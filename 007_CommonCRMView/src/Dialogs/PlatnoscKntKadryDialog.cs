/*
 * Creates or edits a client's payroll-service payment and saves it at once. To edit an existing
 * payment, the caller sets PlatnosciKnt before the form loads. LoadForm then replaces the default
 * period (the first day of the current month to December 31 of the current year) with the
 * payment's values. Amounts are parsed by Kwota during validation and again on save. After a
 * successful commit, PlatnosciKnt holds the saved record, whether it was new or edited.
 */
using System;
using System.Windows.Forms;
using Common.Enums;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Płatność klienta za obsługę kadrową (nowa albo podana w PlatnosciKnt); zapis od razu w bazie.
    /// </summary>
    public class PlatnoscKntKadryDialog : BaseOkCancelDialog
    {
        private readonly Kontrahenci knt;
        private readonly DateEdit dataOdEdit;
        private readonly DateEdit dataDoEdit;
        private readonly TextEdit kwotaEdit;
        private readonly TextEdit kwotaEtatEdit;
        private readonly TextEdit kwotaZlecenieEdit;

        public PlatnoscKntKadryDialog(Kontrahenci knt) : base("Zapisz")
        {
            this.knt = knt;
            Text = "Płatność za obsługę kadrową";
            Size = new System.Drawing.Size(460, 280);
            dataOdEdit = mainPanel.Wiersz("Data od", new DateEdit { Name = "dataOdEdit" });
            dataDoEdit = mainPanel.Wiersz("Data do", new DateEdit { Name = "dataDoEdit" });
            kwotaEdit = mainPanel.Wiersz("Kwota", new TextEdit { Name = "kwotaEdit" });
            kwotaEtatEdit = mainPanel.Wiersz("Kwota za pracownika na etacie", new TextEdit { Name = "kwotaEtatEdit" });
            kwotaZlecenieEdit = mainPanel.Wiersz("Kwota za zleceniobiorcę", new TextEdit { Name = "kwotaZlecenieEdit" });
            dataOdEdit.EditValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dataDoEdit.EditValue = new DateTime(DateTime.Today.Year, 12, 31);
        }

        /// <summary>Edytowana płatność; po zapisie nowej - dodana.</summary>
        public PlatnosciKnt PlatnosciKnt { get; set; }

        protected override void LoadForm()
        {
            base.LoadForm();
            if (PlatnosciKnt != null)
            {
                dataOdEdit.EditValue = PlatnosciKnt.DataOd;
                dataDoEdit.EditValue = PlatnosciKnt.DataDo;
                kwotaEdit.Text = PlatnosciKnt.Kwota.ToString();
                kwotaEtatEdit.Text = PlatnosciKnt.KwotaEtat.ToString();
                kwotaZlecenieEdit.Text = PlatnosciKnt.KwotaZlecenie.ToString();
            }
        }

        /// <summary>
        /// Returns true for a blank field, leaving 0, or for text that parses as a pl-PL number.
        /// Dots are turned into commas first, so 12.50 and 12,50 both give 12.50.
        /// </summary>
        private static bool Kwota(TextEdit e, out decimal v)
        {
            v = 0;
            return string.IsNullOrWhiteSpace(e.Text) || decimal.TryParse(e.Text.Replace('.', ','), System.Globalization.NumberStyles.Number, new System.Globalization.CultureInfo("pl-PL"), out v);
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            foreach (var e in new[] { kwotaEdit, kwotaEtatEdit, kwotaZlecenieEdit })
            {
                if (!Kwota(e, out _))
                    m_ErrorProvider.SetError(e, "Nieprawidłowa kwota");
            }
            // A blank main amount counts as 0 and is rejected here. Unparsable text was already
            // flagged by the loop; Kwota then returns false, so this test is skipped.
            if (Kwota(kwotaEdit, out var k) && k <= 0)
                m_ErrorProvider.SetError(kwotaEdit, "Podaj kwotę");
            // Equal dates are allowed; only an end before the start fails.
            if (dataDoEdit.DateTime < dataOdEdit.DateTime)
                m_ErrorProvider.SetError(dataDoEdit, "Data do jest wcześniejsza niż data od");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            using (var t = Context.DbSession.BeginTransaction())
            {
                try
                {
                    // Only a new payment gets the client and the Kardy type; an edited payment
                    // keeps its own.
                    var p = PlatnosciKnt ?? new PlatnosciKnt { Kontrahenci = knt, PlatnoscKntTyp = PlatnoscKntTyp.Kardy };
                    // The time of day is dropped from both dates.
                    p.DataOd = dataOdEdit.DateTime.Date;
                    p.DataDo = dataDoEdit.DateTime.Date;
                    // The return values are not checked here; a blank amount ends up stored as 0.
                    Kwota(kwotaEdit, out var kwota);
                    Kwota(kwotaEtatEdit, out var etat);
                    Kwota(kwotaZlecenieEdit, out var zlecenie);
                    p.Kwota = kwota;
                    p.KwotaEtat = etat;
                    p.KwotaZlecenie = zlecenie;
                    Context.DbSession.SaveOrUpdate(p);
                    // This test runs before PlatnosciKnt is reassigned, so only a new payment is
                    // appended to the client's collection.
                    if (PlatnosciKnt == null)
                        knt.PlatnosciKnt.Add(p);
                    t.Commit();
                    PlatnosciKnt = p;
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
