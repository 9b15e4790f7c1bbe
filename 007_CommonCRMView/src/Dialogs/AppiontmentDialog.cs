/*
 * Hosts an AppiontmentView for editing one scheduler appointment. LoadForm hands the view the
 * context, the scheduler and the appointment. IsFormValid defers to the view's own validation, and
 * OnOkClick saves the view back into the appointment.
 */
using System.Windows.Forms;
using Common.CRM.View.Controls;
using Common.UI.Dialogs;
using DevExpress.XtraScheduler;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Okno zdarzenia kalendarza (AppiontmentView); zapis nowego zdarzenia dodaje je do kalendarza.
    /// </summary>
    public class AppiontmentDialog : BaseOkCancelDialog
    {
        private readonly SchedulerControl control;
        private readonly Appointment apt;
        private readonly AppiontmentView view;

        public AppiontmentDialog(SchedulerControl control, Appointment apt) : base("Zapisz")
        {
            this.control = control;
            this.apt = apt;
            Text = "Zdarzenie";
            Size = new System.Drawing.Size(760, 560);
            view = new AppiontmentView { Name = "appiontmentView", Dock = DockStyle.Fill };
            mainPanel.Controls.Add(view);
        }

        public AppiontmentView View => view;

        protected override void LoadForm()
        {
            base.LoadForm();
            view.LoadView(Context, control, apt);
        }

        protected override bool IsFormValid()
        {
            return view.ValidFormData();
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // Newness is checked before Save, and only a new appointment is added to the scheduler
            // storage, so editing an existing one does not create a duplicate.
            var nowe = control.DataStorage.Appointments.IsNewAppointment(apt);
            view.Save();
            if (nowe)
                control.DataStorage.Appointments.Add(apt);
            DialogResult = DialogResult.OK;
        }
    }
}
