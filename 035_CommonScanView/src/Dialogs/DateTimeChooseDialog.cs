/*
 * Lets the user pick one date, starting at today, and returns it through SelectedDate after OK
 * closes the dialog.
 */
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Wybór jednej daty (domyślnie dziś).
    /// </summary>
    public class DateTimeChooseDialog : BaseOkCancelDialog
    {
        private readonly DateEdit dataEdit;

        public DateTimeChooseDialog()
        {
            Text = "Wybierz datę";
            Width = 320;
            Height = 140;
            dataEdit = new DateEdit { Name = "dataEdit", Dock = DockStyle.Top };
            dataEdit.DateTime = DateTime.Today;
            mainPanel.Controls.Add(dataEdit);
        }

        /// <summary>
        /// Only the date part is returned, so any time of day the editor holds is dropped.
        /// </summary>
        public DateTime SelectedDate => dataEdit.DateTime.Date;

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
