/*
 * Topmost window listing reminders that have come due. Each OnReminderAlert replaces the stored
 * alert collection and rebuilds the list in the same order, so list index and alert index match.
 * Odrzuc relies on that to remove the chosen reminder from its appointment and drop the entry from
 * both.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Przypomnienia kalendarza: lista zdarzeń, dla których nadszedł czas przypomnienia; "Odrzuć"
    /// usuwa przypomnienie zaznaczonego zdarzenia.
    /// </summary>
    public class CustomRemiderForm : XtraForm
    {
        private readonly SchedulerControl scheduler;
        private readonly ListBox remindersList;
        private ReminderAlertNotificationCollection alerts = new ReminderAlertNotificationCollection();

        public CustomRemiderForm(SchedulerControl scheduler)
        {
            this.scheduler = scheduler;
            Text = "Przypomnienia";
            Size = new System.Drawing.Size(480, 300);
            TopMost = true;
            remindersList = new ListBox { Name = "remindersList", Dock = DockStyle.Fill };
            var odrzuc = new SimpleButton { Name = "odrzucButton", Text = "Odrzuć", Dock = DockStyle.Bottom };
            odrzuc.Click += (s, e) => Odrzuc(remindersList.SelectedIndex);
            Controls.Add(remindersList);
            Controls.Add(odrzuc);
        }

        public void OnReminderAlert(ReminderEventArgs e)
        {
            alerts = e.AlertNotifications;
            remindersList.Items.Clear();
            foreach (var a in alerts)
                remindersList.Items.Add(a.ActualAppointment.Start.ToString("yyyy-MM-dd HH:mm") + "  " + a.ActualAppointment.Subject);
            // Shown only when something is due and the form is hidden; an empty alert set just
            // clears the list.
            if (alerts.Count > 0 && !Visible)
                Show();
        }

        public void Odrzuc(int index)
        {
            // Index -1, which comes when nothing is selected, and indexes outside the collection
            // are ignored.
            if (index < 0 || index >= alerts.Count)
                return;
            var a = alerts[index];
            a.ActualAppointment.Reminders.Remove(a.Reminder);
            // Both removals use the same index so the list and the collection stay aligned;
            // RefreshData then redraws the scheduler without the reminder.
            alerts.RemoveAt(index);
            remindersList.Items.RemoveAt(index);
            scheduler.RefreshData();
        }
    }
}
