using Common.Types;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Wybór okresu od-do (domyślnie bieżący miesiąc).
    /// </summary>
    public class DateRangeDialog : BaseOkCancelDialog
    {
        private readonly DateEdit odEdit;
        private readonly DateEdit doEdit;

        public DateRangeDialog()
        {
            Text = "Wybierz okres";
            Width = 360;
            Height = 170;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            odEdit = new DateEdit { Name = "odEdit" };
            doEdit = new DateEdit { Name = "doEdit" };
            layout.Controls.Add(new Label { Text = "Od:", AutoSize = true }, 0, 0);
            layout.Controls.Add(odEdit, 1, 0);
            layout.Controls.Add(new Label { Text = "Do:", AutoSize = true }, 0, 1);
            layout.Controls.Add(doEdit, 1, 1);
            mainPanel.Controls.Add(layout);
            var dzis = DateTime.Today;
            SetDefault(new DateTime(dzis.Year, dzis.Month, 1), dzis);
        }

        public void SetDefault(DateTime od, DateTime @do)
        {
            odEdit.DateTime = od;
            doEdit.DateTime = @do;
        }

        public DateRange DateRange => new DateRange(odEdit.DateTime.Date, doEdit.DateTime.Date);

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (odEdit.DateTime.Date > doEdit.DateTime.Date)
                m_ErrorProvider.SetError(doEdit, "Data końcowa jest wcześniejsza niż początkowa");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
