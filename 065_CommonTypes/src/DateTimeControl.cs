using System;
using System.Windows.Forms;
using Common.Types.Events;
using DevExpress.XtraEditors;

namespace Common.Types
{
    /// <summary>
    /// Date and time in one editor. DateTimeChangeHandler is raised whenever the value changes;
    /// an inactive control (Active = false) cannot be edited.
    /// </summary>
    public class DateTimeControl : XtraUserControl
    {
        public DateEdit dateEdit;
        private bool active = true;

        public DateTimeControl()
        {
            dateEdit = new DateEdit();
            dateEdit.Dock = DockStyle.Fill;
            dateEdit.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            dateEdit.EditValueChanged += DateEdit_EditValueChanged;
            Controls.Add(dateEdit);
        }

        public event DateTimeChangeDelegate DateTimeChangeHandler;

        public DateTime DateTime
        {
            get { return dateEdit.DateTime; }
            set { dateEdit.DateTime = value; }
        }

        public bool Active
        {
            get { return active; }
            set
            {
                active = value;
                dateEdit.Enabled = value && !ReadOnly;
            }
        }

        public bool ReadOnly
        {
            get { return dateEdit.Properties.ReadOnly; }
            set
            {
                dateEdit.Properties.ReadOnly = value;
                dateEdit.Enabled = active && !value;
            }
        }

        private void DateEdit_EditValueChanged(object sender, EventArgs e)
        {
            DateTimeChangeHandler?.Invoke(new DateTimeChangeEvent());
        }
    }
}
