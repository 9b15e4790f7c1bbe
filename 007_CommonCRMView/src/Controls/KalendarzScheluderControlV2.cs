/*
 * Shows and edits calendar appointments in a DevExpress scheduler whose storage is bound to the
 * Appointments and Resources tables of a typed dataset. Context must be set before Init, which
 * loads the active label dictionary from the database, fills the user lookup and fills the
 * appointment table. Every insert, change or delete in the storage is written straight back
 * through the table adapter. Storage events also filter appointments by their Location against the
 * selected user, stop deletes by anyone other than the creator, and trim reminder alerts. One
 * CreateAppointment overload stages defaults in default_item, and InitNewAppointment consumes them
 * when the editor creates the appointment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Core.Interfaces;
using Common.CRM.Events;
using Common.CRM.View.Dialogs;
using Common.CRM.Items;
using Common.Enums;
using DevExpress.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate.Linq;
using Drawing = System.Drawing;
namespace Common.CRM.View.Controls
{
    public partial class KalendarzScheluderControlV2 : UserControl,IKalendarzScheluder
    {
        #region Pola

        /// <summary>
        /// Assigned in Init to the storage's own label collection, so labels added through it
        /// appear in the scheduler; null until Init runs.
        /// </summary>
        private IAppointmentLabelStorage labelStorage;
        /// <summary>
        /// Defaults for the next appointment opened through the editor; InitNewAppointment applies
        /// them once and resets this to null.
        /// </summary>
        private AppointmentDefaultItem default_item = null;

        #endregion


        #region Propsy

        public ContextApp Context { get; set; }

        public SchedulerControl Scheduler => kalendarzScheduler;
        /// <summary>
        /// Queries the user list again on every read; null when nothing is selected in the lookup.
        /// </summary>
        public Users User => GetUser();
        public DateTime StartDate => kalendarzScheduler.Start;
        /// <summary>
        /// Depends on the active view, so it changes when the view type or day count changes.
        /// </summary>
        public DateTime EndDate => kalendarzScheduler.ActiveView.GetVisibleIntervals().End;
        /// <summary>
        /// Hides or shows the whole main menu bar, which holds the user lookup.
        /// </summary>
        public bool UserInputVisible { get => bar2.Visible; set => bar2.Visible= value; }
        #endregion

        
        #region Konstruktor
        public KalendarzScheluderControlV2()
        {
            // Runs before InitializeComponent, so the saved setting already holds the DbCore
            // connection string when the designer builds the table adapters.
            Properties.Settings.Default.MOBEVODB_CS = DbCore.ConnectionString;
            Properties.Settings.Default.Save();

            InitializeComponent();

            // Replaces the fixed start date set in the designer.
            kalendarzScheduler.Start = DateTime.Today;
        }
        #endregion

        #region Metody prywatne
        /// <summary>
        /// Funkcja pobiera usera według aktywnego nazwiska w kalendarzu wszystkie Obok nazwiska 
        /// </summary>
        /// <returns>Obiekt bazdowy użytkownika z bazy</returns>
        private Users GetUser()
        {
            if (userEdit.EditValue == null)
                return null;

            string user_nazwisko = userEdit.EditValue.ToString();
            // The lookup's ValueMember is Name, so the user is matched by name; with duplicate
            // names the first one wins.
            var user = UserExtension.LoadUsers(Context.DbSession).FirstOrDefault(a => a.Name == user_nazwisko);
            return user;
        }

        private void SchedulerControl1_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            SchedulerControl control = sender as SchedulerControl;

            // The built-in edit form is replaced by this modal dialog, and setting Handled keeps
            // the default form from opening.
            var dialog = new AppiontmentDialog(control, e.Appointment);
            dialog.Context = Context;
            dialog.ShowDialog();

            e.Handled = true;
        }
        #endregion

        #region Metody publiczne

        public void Init(Users user)
        {
            Context.AddLog("KalendarzScheluderControlV2.Init");

            // Must run before the labels are added below.
            labelStorage = kalendarzScheduler.Storage.Appointments.Labels;

            // With a closed session nothing below runs, so the user lookup stays empty and no
            // appointments are loaded.
            if (!Context.DbSession.IsOpen)
            {

                return;
            }

            var listezdarzen = Context.DbSession.Query<ZdarzeniaSlownik>().Where(q=>q.Aktywne);
            foreach (var z in listezdarzen)
            {
                var label = labelStorage.CreateNewLabel(z.LabelId, z.Nazwa);
                // Kolor holds an HTML colour string such as "#C0C0FF".
                label.SetColor(Drawing.ColorTranslator.FromHtml(z.Kolor));
                labelStorage.Add(label);
            }

            //zawsze na obecna datę
            kalendarzScheduler.Start = DateTime.Now;

            //Załadowanie pracowników
            repositoryItemLookUpEdit1.DataSource = UserExtension.LoadUsers(Context.DbSession);
            userEdit.EditValue = user.Name;


            // Only admins can switch to another user's calendar.
            if (!Context.IsAdmin)
                userEdit.Enabled = false;

            // Applied to the table's default view, which the binding source uses. A quote is
            // doubled for the filter syntax, so O'Neil becomes Location='O''Neil'.
            kalendarzDS.Appointments.DefaultView.RowFilter = $"Location='{user.Name?.Replace("'", "''")}'";

            // ClearBeforeFill is set in the designer, so earlier rows are dropped before the
            // reload.
            appointmentsTableAdapter.Fill(kalendarzDS.Appointments);

        }

        /// <summary>
        /// Handles inserts, changes and deletes alike. Update writes all pending rows, then
        /// AcceptChanges marks them unchanged so they are not sent again; if Update throws,
        /// AcceptChanges is skipped.
        /// </summary>
        private void SchedulerStorage1_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            appointmentsTableAdapter.Update(kalendarzDS);
            kalendarzDS.AcceptChanges();
        }

        public void CreateAppointment() => kalendarzScheduler.CreateNewAppointment();

        public void CreateAppointment(string title, string desc, int client_id, string attach_path)
        {
            // Picked up by KalendarzScheduler_InitNewAppointment when the call below opens a new
            // appointment.
            default_item = new AppointmentDefaultItem()
            {
                AttachmentPath = attach_path,
                Description = desc,
                KlientId = client_id,
                Title = title
            };

            kalendarzScheduler.CreateNewAppointment();
        }

        /// <summary>
        /// Funkcja modyfikuje systemowe menu do wersji Polskiej
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KalendarzScheduler_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {

            //Tlumaczenie menu dla kontekstu prawego
            if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
            {
                // This relies on item order: only the first item, renamed, stays visible.
                e.Menu.Items[0].Caption = "Dodaj nowe zdarzenie";
                for (int i = 1; i < e.Menu.Items.Count; i++)
                {
                    e.Menu.Items[i].Visible = false;
                }
            }

            if (e.Menu.Id == SchedulerMenuItemId.AppointmentMenu)
            {
                // Only positions 3 and 5 stay visible, so this needs at least four items in that
                // order.
                e.Menu.Items[3].Caption = "Zmień status";
                for (int i = 0; i < e.Menu.Items.Count; i++)
                {
                    if (i == 3 || i == 5)
                        continue;

                    e.Menu.Items[i].Visible = false;
                }
            }

        }
        /// <summary>
        ///"Funkcja Jest wywoływana kiedy Zdarzenie potrzebuje obrazek"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KalendarzScheduler_InitAppointmentImages(object sender, AppointmentImagesEventArgs e)
        {
            // Only appointments whose status key is 0 get the msg image; other statuses get none.
            if ((int)e.Appointment.StatusKey == 0)
            {
                var imageInfo = new AppointmentImageInfo()
                {
                    Image = Properties.Resources.msg
                };
                e.ImageInfoList.Add(imageInfo);
            }
        }

        private void KalendarzStorage_FilterAppointment(object sender, PersistentObjectCancelEventArgs e)
        {

            // An admin viewing their own name skips this storage filter. Otherwise an appointment
            // is hidden unless its Location equals the selected name, so with "piotr" selected,
            // one with Location "anna" is cancelled.
            if (Context.IsAdmin)
            {
                if (userEdit.EditValue?.ToString() == Context.LoginUser.Name)
                    return;
            }

            e.Cancel = ((Appointment)e.Object).Location != userEdit.EditValue?.ToString();
        }

        private void UserEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Reapplies the filter for the new user, then reports the visible range.
            kalendarzStorage.RefreshData();
            ChangeDatesEvent();
        }

        /// <summary>
        /// Funkcja jest wykonywana  kiedy zdarzenie potrzebuję info/alert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KalendarzScheduler_RemindersFormShowing(object sender, RemindersFormEventArgs e )
        {
           var form =new CustomRemiderForm(kalendarzScheduler);
            // The alerts are passed to a custom form, and Handled stops the built-in reminders
            // window.
            var args = new ReminderEventArgs(e.AlertNotifications);

            form.OnReminderAlert(args);
            e.Handled = true;
        }

        private void KalendarzStorage_AppointmentDeleting(object sender, PersistentObjectCancelEventArgs e)
        {
            // An appointment with no recorded creator can be deleted by anyone.
            if (e.Object.CustomFields["CreateUser"] == null)
                return;

            // CreateUser is mapped as an integer; when it differs from the logged-in user's ID, a
            // message is shown and the delete is cancelled.
            if (Context.LoginUser.ID != Convert.ToInt32(e.Object.CustomFields["CreateUser"]))
            {
                Common.UI.CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.error_delete_event_permission);
                e.Cancel = true;
            }
        }

        private void ToolTipController1_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            var AppointmentViewInfo = (sender as ToolTipController).ActiveObject as AppointmentViewInfo;

            if (AppointmentViewInfo is null)
                return;

            // Sets a simple tooltip text.
            if (toolTipController1.ToolTipType == ToolTipType.Standard)
            {
                e.IconType = ToolTipIconType.Hand;
                // Standard tooltips get the description text; the super tooltip below is built in
                // every case.
                e.ToolTip = AppointmentViewInfo.Description;
            }

            //SuperToolTip
            var supertip = new SuperToolTip();
            var args = new SuperToolTipSetupArgs();
            
            args.Title.Text = AppointmentViewInfo.Appointment.Subject;
            args.Title.Font = new Drawing.Font("Ubuntu", 12);
            // Dates use day-month-year order, for example 13-12-2021 09:30.
            args.Contents.Text = $"Początek zdarzenia: {AppointmentViewInfo.Appointment.Start.ToString("dd-MM-yyyy HH:mm")}\n";
            args.Contents.Text += $"Koniec zdarzenia: {AppointmentViewInfo.Appointment.End.ToString("dd-MM-yyyy HH:mm")}";
            args.Contents.Font = new Drawing.Font("Ubuntu", 10);

            supertip.Setup(args);

            e.SuperTip = supertip;

        }

        public void SetStartDate(DateTime d)
        {
            kalendarzScheduler.Start = d;
        }

        public void CreateAppointment(DateTime start, DateTime end, string subject, string desc, string user, TimeSpan? remide_time, int client_id, int labelKey,Common.Enums.AppointmentType t)
        {
            // Built directly in storage without the edit form; adding it at the end raises
            // AppointmentsInserted, which saves it to the database.
            var apoint = kalendarzScheduler.Storage.CreateAppointment(DevExpress.XtraScheduler.AppointmentType.Normal);

            apoint.Start = start;
            apoint.End = end;
            apoint.Subject = subject;
            apoint.Location = user;
            apoint.Description = desc;
            apoint.LabelKey = labelKey;
            apoint.CustomFields["ClientId"] = client_id;
            apoint.CustomFields["AppointmentType1"] = (int)t;

            // Existing reminders are replaced with one that fires TimeBeforeStart ahead of the
            // start, so 00:15 before a 10:00 start alerts at 09:45. With null, the reminders are
            // left as created.
            if (remide_time.HasValue)
            {
                apoint.Reminders.Clear();
                var reinder = apoint.CreateNewReminder();

                reinder.TimeBeforeStart = remide_time.Value;


                apoint.Reminders.Add(reinder);

            }


            //dodaj zdarzenie
            kalendarzScheduler.Storage.Appointments.Add(apoint);

        }

        //NOwe ustwanienia
        private void KalendarzScheduler_InitNewAppointment(object sender, AppointmentEventArgs e)
        {
            if (default_item is null)
                return;

            e.Appointment.Description = default_item.Description;
            e.Appointment.Subject = default_item.Title;
            e.Appointment.CustomFields["ClientId"] = default_item.KlientId;
            // Index 0 is the first custom field mapping from the designer, "Picture" on column
            // CustomField1.
            e.Appointment.CustomFields[0] = default_item.AttachmentPath;
            // Location is set to the logged-in user, not to the user selected in the lookup.
            e.Appointment.Location = Context.LoginUser.Name;
            default_item = null;
        }

        public void SetRange(DateTime _od, DateTime _do)
        {
            kalendarzScheduler.Views.DayView.Enabled = true;
            // Only whole days count. For example, the 1st 00:00 to the 8th 00:00 gives 7, and a
            // range shorter than 24 hours still shows one day.
            kalendarzScheduler.Views.DayView.DayCount = Math.Max(1, (_do - _od).Days);
            // Switching the view changes what EndDate returns.
            kalendarzScheduler.ActiveViewType = SchedulerViewType.Day;
        }

        #endregion

        #region Oblusga eventow

        private void ChangeDatesEvent()
        {
            // Uses the same values as the StartDate and EndDate properties.
            OnDatesChange(new ChangeKalendarzDatesEvent()
                {StartDate = kalendarzScheduler.Start, EndDate = kalendarzScheduler.ActiveView.GetVisibleIntervals().End});
        }
        public event EventHandler<ChangeKalendarzDatesEvent> DatesChanges;
        protected virtual void OnDatesChange(ChangeKalendarzDatesEvent e) => DatesChanges?.Invoke(this, e);

        /// <summary>
        /// Funkcja wywoła się kiedy zdarzenia zostana pobrane z bazy danych \n
        ///  to wtedy są ustawiane UniqueID (wewnętrzny ID do mapowań niezbezpośrednio zresztą z bazą)        
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KalendarzStorage_AppointmentCollectionLoaded(object sender, EventArgs e)
        {
            foreach (Appointment apt in kalendarzStorage.Appointments.Items)
            {
                // The dataset row behind the appointment; its UniqueID column becomes the
                // appointment id.
                var row = apt.GetSourceObject(kalendarzStorage) as System.Data.DataRowView;
                kalendarzStorage.SetAppointmentId(apt, row.Row["UniqueID"]);
            }
        }

        private void KalendarzScheduler_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
        {
         
            // Only day-style column views are changed. The text becomes the label caption, or
            // "---" without one, and then the client's name on a new line, for example
            // "Telefon\r\nAcme". Without a ClientId, the default text stays.
            if(e.ViewInfo is VerticalAppointmentViewInfo)
            { 
            var label = kalendarzScheduler.Storage.Appointments.Labels.GetById(e.Appointment.LabelKey);

            var client_id = e.Appointment.CustomFields["ClientId"];     

            if(client_id==null)
             return;
             string cl_id =  client_id.ToString();

            string s = label?.MenuCaption ?? string.Empty;

            e.Text = string.IsNullOrEmpty(s) ? "---" : s;

            if (!string.IsNullOrEmpty(cl_id))
            {

                // A database lookup runs for each appointment drawn.
                var kontrahent =Context.DbSession.Get<Kontrahenci>(Convert.ToInt32(cl_id));

                if(kontrahent!=null)
                e.Text += "\r\n" + kontrahent.Nazwa;
            }
            }

           
            

        }
        #endregion

        private void KalendarzStorage_ReminderAlert(object sender, ReminderEventArgs e)
        {
            int count = e.AlertNotifications.Count;
            List<ReminderAlertNotification> temporaryList = new List<ReminderAlertNotification>(); 
               
            // remove notifications if the related appointment is not corret
            for (int i = 0; i < count; i++)
            {
                // A status key of 2 clears the appointment's reminders and drops its alert. Other
                // alerts are kept only when the appointment belongs to the logged-in user by
                // Location.
                if ((int)e.AlertNotifications[i].ActualAppointment.StatusKey == 2)
                {
                    e.AlertNotifications[i].ActualAppointment.Reminders.Clear();
                }
                    else if(Context.LoginUser.Name == e.AlertNotifications[i].ActualAppointment.Location)
                    {
                        temporaryList.Add(e.AlertNotifications[i]);
                        
                    }
                    
            }
          
            // The alerts kept were collected first, so the collection is not changed while the
            // loop indexes it. It is then rebuilt from them.
            e.AlertNotifications.Clear();
            temporaryList.ForEach(z => e.AlertNotifications.Add(z));
        }
    }
}
