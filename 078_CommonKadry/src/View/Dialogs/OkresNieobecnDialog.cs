/*
 * A dialog that asks for the month to download absences from and whether to record the download in
 * the client's HR schedule. Okres and AddToGrafik are set only in OnOkClick, so they keep their
 * defaults after Cancel.
 */
using Common.UI.Dialogs;
using System;
using System.Windows.Forms;

namespace Common.Kadry.View.Dialogs
{
    /// <summary>
    /// Miesiąc, z którego pobrać nieobecności, i czy odnotować pobranie w grafiku kadr klienta.
    /// </summary>
    public class OkresNieobecnDialog : BaseOkCancelDialog
    {
        private readonly DateTimePicker okresEdit;
        private readonly CheckBox addToGrafikCheck;

        public DateTime Okres { get; private set; }

        public bool AddToGrafik { get; private set; }

        public OkresNieobecnDialog()
        {
            Text = "Okres nieobecności";
            ClientSize = new System.Drawing.Size(320, 130);
            // The picker defaults to the previous month, and recording in the schedule starts
            // checked.
            okresEdit = new DateTimePicker
            {
                Name = "okresEdit",
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "MM.yyyy",
                ShowUpDown = true,
                Value = DateTime.Today.AddMonths(-1),
                Location = new System.Drawing.Point(12, 12),
                Width = 120
            };
            addToGrafikCheck = new CheckBox
            {
                Name = "addToGrafikCheck",
                Text = "Odnotuj w grafiku kadr",
                Checked = true,
                Location = new System.Drawing.Point(12, 44),
                AutoSize = true
            };
            mainPanel.Controls.Add(okresEdit);
            mainPanel.Controls.Add(addToGrafikCheck);
        }

        protected override void OnOkClick()
        {
            // The date is cut to the first day of the month, so the picker's day has no effect.
            // For example, 17.03 becomes 01.03.
            Okres = new DateTime(okresEdit.Value.Year, okresEdit.Value.Month, 1);
            AddToGrafik = addToGrafikCheck.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
