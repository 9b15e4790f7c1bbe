/*
 * Keeps one date-time value split over two editors: dateEdit shows the day and timeEdit shows
 * hours and minutes. The DateTime property joins the two back together. Whether the editors are
 * enabled depends on both Active and ReadOnly, so each setter works it out from both flags. Only a
 * change in dateEdit raises DateTimeChangeHandler, so editing the time alone raises nothing.
 */
using System;
using System.Windows.Forms;
using Common.Types.Events;
using DevExpress.XtraEditors;

namespace Common.Types
{
    /// <summary>
    /// The date in dateEdit and the time in an editor of its own; DateTime combines both.
    /// DateTimeChangeHandler is raised when the date changes; an inactive control (Active = false)
    /// cannot be edited.
    /// </summary>
    public class DateTimeControl : XtraUserControl
    {
        public DateEdit dateEdit;
        private readonly DateEdit timeEdit;
        private bool active = true;

        public DateTimeControl()
        {
            dateEdit = new DateEdit();
            dateEdit.Dock = DockStyle.Fill;
            dateEdit.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            dateEdit.EditValueChanged += DateEdit_EditValueChanged;
            timeEdit = new DateEdit { Name = "timeEdit", Dock = DockStyle.Right, Width = 70 };
            timeEdit.Properties.DisplayFormat.FormatString = "HH:mm";
            timeEdit.Properties.Mask.EditMask = "HH:mm";
            Controls.Add(dateEdit);
            Controls.Add(timeEdit);
        }

        public event DateTimeChangeDelegate DateTimeChangeHandler;

        public DateTime DateTime
        {
            // For example, a dateEdit day of 5 March and a timeEdit time of 14:30 give 5 March
            // 14:30; the date part of timeEdit is ignored.
            get { return dateEdit.DateTime.Date + timeEdit.DateTime.TimeOfDay; }
            set
            {
                // timeEdit is given the whole value, but only its time of day is read back.
                timeEdit.DateTime = value;
                dateEdit.DateTime = value.Date;
            }
        }

        public bool Active
        {
            get { return active; }
            set
            {
                active = value;
                // An editor is enabled only when the control is active and not read-only, so
                // Active false disables it whatever ReadOnly says.
                dateEdit.Enabled = value && !ReadOnly;
                timeEdit.Enabled = dateEdit.Enabled;
            }
        }

        public bool ReadOnly
        {
            get { return dateEdit.Properties.ReadOnly; }
            set
            {
                dateEdit.Properties.ReadOnly = value;
                timeEdit.Properties.ReadOnly = value;
                dateEdit.Enabled = active && !value;
                timeEdit.Enabled = dateEdit.Enabled;
            }
        }

        private void DateEdit_EditValueChanged(object sender, EventArgs e)
        {
            DateTimeChangeHandler?.Invoke(new DateTimeChangeEvent());
        }
    }
}
