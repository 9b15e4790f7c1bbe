using System;
using System.Windows.Forms;
using Common.Types.Events;
using DevExpress.XtraEditors;

namespace Common.Types
{
    /// <summary>
    /// A period from/to with a button that hands the chosen period to DateChangeClickHandler.
    /// </summary>
    public class DataOdDoControl : XtraUserControl
    {
        private readonly DateEdit dataOdEdit;
        private readonly DateEdit dataDoEdit;
        private readonly SimpleButton pokazButton;

        public DataOdDoControl()
        {
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            dataOdEdit = new DateEdit { Name = "dataOdEdit", Width = 120 };
            dataDoEdit = new DateEdit { Name = "dataDoEdit", Width = 120 };
            pokazButton = new SimpleButton { Name = "pokazButton", Text = "Pokaż", AutoSize = true };
            pokazButton.Click += PokazButton_Click;
            layout.Controls.Add(new LabelControl { Text = "Od:", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(dataOdEdit);
            layout.Controls.Add(new LabelControl { Text = "Do:", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(dataDoEdit);
            layout.Controls.Add(pokazButton);
            Controls.Add(layout);
        }

        public event DateRangeChangeDelegate DateChangeClickHandler;

        public DateTime DataOd
        {
            get { return dataOdEdit.DateTime; }
            set { dataOdEdit.DateTime = value; }
        }

        public DateTime DataDo
        {
            get { return dataDoEdit.DateTime; }
            set { dataDoEdit.DateTime = value; }
        }

        /// <summary>
        /// The end of the period, or null when none is set.
        /// </summary>
        public DateTime? DataDo2
        {
            get { return dataDoEdit.EditValue == null ? (DateTime?)null : dataDoEdit.DateTime; }
            set { dataDoEdit.EditValue = value; }
        }

        public bool ReadOnly
        {
            get { return dataOdEdit.Properties.ReadOnly; }
            set
            {
                dataOdEdit.Properties.ReadOnly = value;
                dataDoEdit.Properties.ReadOnly = value;
            }
        }

        /// <summary>
        /// Both dates are chosen and shown as month and year.
        /// </summary>
        public void SetMonthYearView()
        {
            foreach (var edit in new[] { dataOdEdit, dataDoEdit })
            {
                edit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.YearView;
                // Setting a property that notifies the editor redraws the value in the new form.
                edit.Properties.ReadOnly = edit.Properties.ReadOnly;
            }
        }

        private void PokazButton_Click(object sender, EventArgs e)
        {
            DateChangeClickHandler?.Invoke(new DateRangeEvent(DataOd, DataDo));
        }
    }
}
