/*
 * Asks for a start date and an end date, proposing the whole previous month. IsFormValid requires
 * both dates and a start no later than the end. DateRange returns both values with their time
 * parts dropped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Common.Types;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Wybór okresu od - do. Bez SetDefault proponowany jest poprzedni miesiąc. OK sprawdza, czy obie daty
    /// są podane i czy początek nie jest późniejszy niż koniec; wybrany okres zwraca DateRange.
    /// </summary>
    public class DateRangeDialog : BaseOkCancelDialog
    {
        private LabelControl odLabel;

        private LabelControl doLabel;

        private DateEdit dataOdEdit;

        private DateEdit dataDoEdit;

        public DateRangeDialog()
        {
            odLabel = new LabelControl { Name = "odLabel", Text = "Od:", Location = new Point(12, 18) };
            dataOdEdit = new DateEdit { Name = "dataOdEdit", Location = new Point(50, 14), Size = new Size(130, 24) };
            doLabel = new LabelControl { Name = "doLabel", Text = "Do:", Location = new Point(196, 18) };
            dataDoEdit = new DateEdit { Name = "dataDoEdit", Location = new Point(234, 14), Size = new Size(130, 24) };

            mainPanel.Controls.Add(odLabel);
            mainPanel.Controls.Add(dataOdEdit);
            mainPanel.Controls.Add(doLabel);
            mainPanel.Controls.Add(dataDoEdit);

            Text = "Wybierz okres";
            ClientSize = new Size(380, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            // Example: on day 15 of month 3, the first day of month 3 minus one month gives day 1
            // of month 2. The end is that date plus a month minus a day, which is the last day of
            // month 2. In month 1 the start falls in month 12 of the previous year.
            DateTime poczatek = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            SetDefault(poczatek, poczatek.AddMonths(1).AddDays(-1));
        }

        /// <summary>
        /// Wybrany okres
        /// </summary>
        public DateRange DateRange => new DateRange(dataOdEdit.DateTime.Date, dataDoEdit.DateTime.Date);

        public void SetDefault(DateTime od, DateTime @do)
        {
            // Both fields are overwritten together, including any time part. DateRange and the
            // validation look only at the date part.
            dataOdEdit.DateTime = od;
            dataDoEdit.DateTime = @do;
        }

        protected override bool IsFormValid()
        {
            // Old messages are cleared first, so an error from an earlier failed OK disappears
            // once the input is corrected.
            m_ErrorProvider.ClearErrors();
            if (dataOdEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(dataOdEdit, "Podaj datę początkową");
                return false;
            }
            if (dataDoEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(dataDoEdit, "Podaj datę końcową");
                return false;
            }
            // Only the date parts are compared, so the same day with different times passes. The
            // error is attached to the end-date field.
            if (dataOdEdit.DateTime.Date > dataDoEdit.DateTime.Date)
            {
                m_ErrorProvider.SetError(dataDoEdit, "Data końcowa nie może być wcześniejsza niż początkowa");
                return false;
            }
            return true;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
