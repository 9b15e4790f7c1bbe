// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraScheduler: the calendar control. It lists the appointments of its storage that
// fall in the active view's interval (those FilterAppointment does not cancel), with the text and
// images the callers give, opens the edit form on a double click, shows its popup menus as a
// ContextMenuStrip and raises the reminders that come due.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    public class AppointmentEventArgs : EventArgs
    {
        public AppointmentEventArgs(Appointment appointment)
        {
            Appointment = appointment;
        }

        public Appointment Appointment { get; }
    }

    public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs e);

    public class AppointmentFormEventArgs : AppointmentEventArgs
    {
        public AppointmentFormEventArgs(Appointment appointment) : base(appointment)
        {
        }

        /// <summary>Set by a handler that showed its own form: the built-in one is not shown.</summary>
        public bool Handled { get; set; }
    }

    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    public class AppointmentDisplayTextEventArgs : AppointmentEventArgs
    {
        public AppointmentDisplayTextEventArgs(AppointmentViewInfo viewInfo) : base(viewInfo.Appointment)
        {
            ViewInfo = viewInfo;
            Text = viewInfo.Appointment.Subject;
            Description = viewInfo.Appointment.Description;
        }

        public AppointmentViewInfo ViewInfo { get; }
        public string Text { get; set; }
        public string Description { get; set; }
    }

    public delegate void AppointmentDisplayTextEventHandler(object sender, AppointmentDisplayTextEventArgs e);

    /// <summary>An image shown with an appointment.</summary>
    public class AppointmentImageInfo
    {
        public Image Image { get; set; }
    }

    public class AppointmentImageInfoCollection : Collection<AppointmentImageInfo>
    {
    }

    public class AppointmentImagesEventArgs : AppointmentEventArgs
    {
        public AppointmentImagesEventArgs(Appointment appointment) : base(appointment)
        {
        }

        public AppointmentImageInfoCollection ImageInfoList { get; } = new AppointmentImageInfoCollection();
    }

    public delegate void AppointmentImagesEventHandler(object sender, AppointmentImagesEventArgs e);

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RemindersFormEventArgs : EventArgs
    {
        public RemindersFormEventArgs(ReminderAlertNotificationCollection alertNotifications)
        {
            AlertNotifications = alertNotifications;
        }

        public ReminderAlertNotificationCollection AlertNotifications { get; }

        /// <summary>Set by a handler that showed the reminders itself.</summary>
        public bool Handled { get; set; }
    }

    public delegate void RemindersFormEventHandler(object sender, RemindersFormEventArgs e);

    /// <summary>A command of the popup menu.</summary>
    public class SchedulerMenuItem
    {
        public SchedulerMenuItem(string caption, Action click)
        {
            Caption = caption;
            Click = click;
        }

        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        internal Action Click { get; }
        public List<SchedulerMenuItem> Items { get; } = new List<SchedulerMenuItem>();
    }

    /// <summary>The popup menu of the control, before it is shown.</summary>
    public class SchedulerPopupMenu
    {
        public SchedulerPopupMenu(SchedulerMenuItemId id)
        {
            Id = id;
        }

        public SchedulerMenuItemId Id { get; }
        public List<SchedulerMenuItem> Items { get; } = new List<SchedulerMenuItem>();
    }

    /// <summary>One view of the control: which days it shows.</summary>
    public class SchedulerViewBase
    {
        internal SchedulerViewBase(SchedulerControl control, SchedulerViewType type, string name)
        {
            Control = control;
            Type = type;
            DisplayName = name;
            MenuCaption = name;
            ShortDisplayName = name;
        }

        internal SchedulerControl Control { get; }
        public SchedulerViewType Type { get; }
        public bool Enabled { get; set; } = true;
        public string DisplayName { get; set; }
        public string MenuCaption { get; set; }
        public string ShortDisplayName { get; set; }
        public int ResourcesPerPage { get; set; }

        /// <summary>First day shown and number of days, from the control's Start.</summary>
        internal virtual (DateTime first, int days) Range(DateTime start)
        {
            return (start.Date, 1);
        }

        public TimeIntervalCollection GetVisibleIntervals()
        {
            var (first, days) = Range(Control.Start);
            return new TimeIntervalCollection { new TimeInterval(first, first.AddDays(days)) };
        }

        internal DateTime WeekStart(DateTime day)
        {
            var firstDay = Control.OptionsView.FirstDayOfWeek == FirstDayOfWeek.Sunday ? DayOfWeek.Sunday
                : Control.OptionsView.FirstDayOfWeek == FirstDayOfWeek.Monday ? DayOfWeek.Monday
                : CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            int back = ((int)day.DayOfWeek - (int)firstDay + 7) % 7;
            return day.Date.AddDays(-back);
        }
    }

    /// <summary>A view of whole days laid out by the hour.</summary>
    public class DayView : SchedulerViewBase
    {
        internal DayView(SchedulerControl control, SchedulerViewType type, string name) : base(control, type, name)
        {
        }

        public int DayCount { get; set; } = 1;
        public bool ShowAllDayArea { get; set; } = true;
        /// <summary>
        /// ShowWorkTimeOnly, ShowAllDayArea, TimeRulers and WorkTime are stored but never read
        /// here; the stub lists whole days, whereas DevExpress uses these settings to lay out the
        /// hours of its day views.
        /// </summary>
        public bool ShowWorkTimeOnly { get; set; }
        public bool AllDayAreaScrollBarVisible { get; set; }
        public List<TimeRuler> TimeRulers { get; } = new List<TimeRuler>();
        public WorkTimeInterval WorkTime { get; set; } = new WorkTimeInterval(TimeSpan.FromHours(8), TimeSpan.FromHours(17));

        internal override (DateTime first, int days) Range(DateTime start)
        {
            return (start.Date, Math.Max(1, DayCount));
        }
    }

    public class WorkWeekView : DayView
    {
        internal WorkWeekView(SchedulerControl control) : base(control, SchedulerViewType.WorkWeek, "Work Week")
        {
        }

        internal override (DateTime first, int days) Range(DateTime start)
        {
            var first = WeekStart(start);
            return (first.DayOfWeek == DayOfWeek.Sunday ? first.AddDays(1) : first, 5);
        }
    }

    public class FullWeekView : DayView
    {
        internal FullWeekView(SchedulerControl control) : base(control, SchedulerViewType.FullWeek, "Full Week")
        {
        }

        internal override (DateTime first, int days) Range(DateTime start)
        {
            return (WeekStart(start), 7);
        }
    }

    public class WeekView : SchedulerViewBase
    {
        internal WeekView(SchedulerControl control) : base(control, SchedulerViewType.Week, "Week")
        {
        }

        internal override (DateTime first, int days) Range(DateTime start)
        {
            return (WeekStart(start), 7);
        }
    }

    public class MonthView : SchedulerViewBase
    {
        internal MonthView(SchedulerControl control) : base(control, SchedulerViewType.Month, "Month")
        {
        }

        public int WeekCount { get; set; } = 5;

        internal override (DateTime first, int days) Range(DateTime start)
        {
            return (WeekStart(start), 7 * Math.Max(1, WeekCount));
        }
    }

    public class TimelineView : SchedulerViewBase
    {
        internal TimelineView(SchedulerControl control) : base(control, SchedulerViewType.Timeline, "Timeline")
        {
        }

        internal override (DateTime first, int days) Range(DateTime start)
        {
            return (start.Date, 7);
        }
    }

    /// <summary>The views of a control.</summary>
    public class SchedulerViewRepository
    {
        internal SchedulerViewRepository(SchedulerControl control)
        {
            DayView = new DayView(control, SchedulerViewType.Day, "Day");
            WorkWeekView = new WorkWeekView(control);
            FullWeekView = new FullWeekView(control) { Enabled = false };
            WeekView = new WeekView(control);
            MonthView = new MonthView(control);
            TimelineView = new TimelineView(control);
        }

        public DayView DayView { get; }
        public WorkWeekView WorkWeekView { get; }
        public FullWeekView FullWeekView { get; }
        public WeekView WeekView { get; }
        public MonthView MonthView { get; }
        public TimelineView TimelineView { get; }

        internal IEnumerable<SchedulerViewBase> All => new SchedulerViewBase[] { DayView, WorkWeekView, FullWeekView, WeekView, MonthView, TimelineView };
    }

    /// <summary>Looks of the parts of the control (kept as set).</summary>
    public class SchedulerAppearance
    {
        public AppearanceObject AdditionalHeaderCaption { get; } = new AppearanceObject();
        public AppearanceObject AlternateAdditionalHeaderCaption { get; } = new AppearanceObject();
        public AppearanceObject AlternateHeaderCaption { get; } = new AppearanceObject();
        public AppearanceObject AlternateHeaderCaptionLine { get; } = new AppearanceObject();
        public AppearanceObject Appointment { get; } = new AppearanceObject();
        public AppearanceObject HeaderCaption { get; } = new AppearanceObject();
        public AppearanceObject HeaderCaptionLine { get; } = new AppearanceObject();
        public AppearanceObject NavigationButton { get; } = new AppearanceObject();
        public AppearanceObject NavigationButtonDisabled { get; } = new AppearanceObject();
        public AppearanceObject ResourceHeaderCaption { get; } = new AppearanceObject();
        public AppearanceObject ResourceHeaderCaptionLine { get; } = new AppearanceObject();
        public AppearanceObject Selection { get; } = new AppearanceObject();
    }

    public class SchedulerOptionsBehavior
    {
        /// <summary>
        /// This stub never reads the default action, since its reminders are only listed in a
        /// message box.
        /// </summary>
        public RemindersFormDefaultAction RemindersFormDefaultAction { get; set; }
    }

    public class SchedulerOptionsCustomization
    {
        /// <summary>
        /// This stub never reads this flag and never shows a flyout; DevExpress shows a flyout with
        /// the appointment's details on hover while the flag is true.
        /// </summary>
        public bool AllowDisplayAppointmentFlyout { get; set; } = true;
    }

    public class NavigationButtonOptions
    {
        public string NextCaption { get; set; } = "Next";
        public string PrevCaption { get; set; } = "Previous";
        public NavigationButtonVisibility Visibility { get; set; }
    }

    public class SchedulerOptionsView
    {
        public FirstDayOfWeek FirstDayOfWeek { get; set; }
        public NavigationButtonOptions NavigationButtons { get; } = new NavigationButtonOptions();
        /// <summary>
        /// This stub shows no tooltips, whatever this is set to.
        /// </summary>
        public ToolTipVisibility ToolTipVisibility { get; set; }
    }

    /// <summary>The calendar control: a list of the appointments in the active view's days.</summary>
    public class SchedulerControl : UserControl, ISupportInitialize
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private readonly ImageList images = new ImageList();
        private readonly Label intervalLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Button prevButton = new Button { Dock = DockStyle.Left, Width = 140 };
        private readonly Button nextButton = new Button { Dock = DockStyle.Right, Width = 140 };
        private readonly Timer reminderTimer = new Timer { Interval = 30000 };
        private SchedulerStorage storage;
        private DateTime start = DateTime.Today;
        private bool refreshPosted;

        public SchedulerControl()
        {
            Views = new SchedulerViewRepository(this);
            list.SmallImageList = images;
            list.Columns.Add("Start", 120);
            list.Columns.Add("End", 120);
            list.Columns.Add("Appointment", 400);
            list.DoubleClick += (s, e) => { if (SelectedAppointment != null) ShowEditAppointmentForm(SelectedAppointment); };
            list.MouseUp += List_MouseUp;
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete && SelectedAppointment != null) DeleteAppointment(SelectedAppointment); };
            prevButton.Click += (s, e) => Navigate(-1);
            nextButton.Click += (s, e) => Navigate(1);
            var top = new Panel { Dock = DockStyle.Top, Height = 28 };
            top.Controls.Add(intervalLabel);
            top.Controls.Add(prevButton);
            top.Controls.Add(nextButton);
            Controls.Add(list);
            Controls.Add(top);
            reminderTimer.Tick += (s, e) => CheckReminders(DateTime.Now);
        }

        public SchedulerAppearance Appearance { get; } = new SchedulerAppearance();
        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public SchedulerViewRepository Views { get; }
        /// <summary>
        /// This stub stores the grouping but always shows one plain list, without grouping by
        /// resource or date as DevExpress does.
        /// </summary>
        public SchedulerGroupType GroupType { get; set; }

        /// <summary>The bar manager whose menus the control uses (kept as set).</summary>
        public object MenuManager { get; set; }

        private SchedulerViewType activeViewType = SchedulerViewType.Day;

        public SchedulerViewType ActiveViewType
        {
            get { return activeViewType; }
            set
            {
                activeViewType = value;
                RefreshView();
            }
        }

        public SchedulerViewBase ActiveView => Views.All.First(v => v.Type == ActiveViewType);

        public DateTime Start
        {
            get { return start; }
            set
            {
                start = value;
                RefreshView();
            }
        }

        public SchedulerStorage DataStorage
        {
            get { return storage; }
            set
            {
                if (storage != null)
                {
                    storage.DataChanged -= Storage_DataChanged;
                }
                storage = value;
                if (storage != null)
                {
                    storage.DataChanged += Storage_DataChanged;
                }
                RefreshView();
            }
        }

        public SchedulerStorage Storage
        {
            get { return DataStorage; }
            set { DataStorage = value; }
        }

        /// <summary>The appointment of the selected line, or null.</summary>
        public Appointment SelectedAppointment => list.SelectedItems.Count > 0 ? list.SelectedItems[0].Tag as Appointment : null;

        public event AppointmentImagesEventHandler InitAppointmentImages;
        public event AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event AppointmentEventHandler InitNewAppointment;
        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        public event RemindersFormEventHandler RemindersFormShowing;

        /// <summary>
        /// BeginInit does nothing in this stub, so settings made between BeginInit and EndInit
        /// refresh the list at once; DevExpress holds back its updates until EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit()
        {
            RefreshView();
        }

        /// <summary>Reads the storage's data again and shows it.</summary>
        public void RefreshData()
        {
            storage?.RefreshData();
            RefreshView();
        }

        /// <summary>Makes a new appointment at the start of the view (or of the selected one),
        /// raises InitNewAppointment and opens the edit form for it.</summary>
        public void CreateNewAppointment()
        {
            if (storage == null)
            {
                return;
            }
            var apt = storage.CreateAppointment(AppointmentType.Normal);
            var at = SelectedAppointment?.Start ?? (DateTime.Now > ActiveView.GetVisibleIntervals().Start && DateTime.Now < ActiveView.GetVisibleIntervals().End
                ? new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0)
                : ActiveView.GetVisibleIntervals().Start.AddHours(8));
            apt.Start = at;
            apt.End = at.AddMinutes(30);
            InitNewAppointment?.Invoke(this, new AppointmentEventArgs(apt));
            ShowEditAppointmentForm(apt);
        }

        /// <summary>Raises EditAppointmentFormShowing; unless handled, shows the plain edit form and
        /// stores the appointment when it is accepted.</summary>
        public void ShowEditAppointmentForm(Appointment apt)
        {
            var e = new AppointmentFormEventArgs(apt);
            EditAppointmentFormShowing?.Invoke(this, e);
            if (!e.Handled && storage != null)
            {
                using (var form = new AppointmentEditForm(apt))
                {
                    if (form.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        storage.Appointments.Add(apt);
                    }
                }
            }
            RefreshView();
        }

        internal void DeleteAppointment(Appointment apt)
        {
            storage?.Appointments.Remove(apt);
            RefreshView();
        }

        /// <summary>Raises the reminders due at now: the storage's ReminderAlert, then
        /// RemindersFormShowing for those left; unless handled, they are listed in a message.</summary>
        internal void CheckReminders(DateTime now)
        {
            if (storage == null)
            {
                return;
            }
            var due = storage.CheckReminders(now);
            if (due.Count == 0)
            {
                return;
            }
            var e = new RemindersFormEventArgs(due);
            RemindersFormShowing?.Invoke(this, e);
            if (!e.Handled)
            {
                // When no handler sets Handled, this stub only lists the due appointments in a
                // message box; DevExpress opens its reminders form, where each reminder can be
                // snoozed or dismissed.
                MessageBox.Show(FindForm(), string.Join(Environment.NewLine, due.Select(n => n.ActualAppointment.Start.ToString("g") + "  " + n.ActualAppointment.Subject)), "Reminders");
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            reminderTimer.Start();
            RefreshView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                reminderTimer.Dispose();
                if (storage != null)
                {
                    storage.DataChanged -= Storage_DataChanged;
                }
            }
            base.Dispose(disposing);
        }

        private void Storage_DataChanged(object sender, EventArgs e)
        {
            // Many changes in a row (a table being filled) are shown once.
            if (refreshPosted || !IsHandleCreated)
            {
                return;
            }
            refreshPosted = true;
            BeginInvoke((Action)(() => { refreshPosted = false; RefreshView(); }));
        }

        private void Navigate(int direction)
        {
            var (first, days) = ActiveView.Range(Start);
            Start = first.AddDays(direction * days);
        }

        /// <summary>Shows the appointments of the visible interval that the storage's filter lets through.</summary>
        internal void RefreshView()
        {
            var view = ActiveView;
            var interval = view.GetVisibleIntervals();
            prevButton.Text = "< " + OptionsView.NavigationButtons.PrevCaption;
            nextButton.Text = OptionsView.NavigationButtons.NextCaption + " >";
            intervalLabel.Text = interval.Start.ToString("d") + " - " + interval.End.AddDays(-1).ToString("d");
            var selected = SelectedAppointment;
            list.BeginUpdate();
            list.Items.Clear();
            images.Images.Clear();
            if (storage != null)
            {
                var shown = storage.Appointments.Items
                    .Where(a => a.Start < interval.End && a.End >= interval.Start && storage.IsVisible(a))
                    .OrderBy(a => a.Start)
                    .ToList();
                foreach (var apt in shown)
                {
                    var info = view is DayView ? new VerticalAppointmentViewInfo(apt) : new AppointmentViewInfo(apt);
                    var text = new AppointmentDisplayTextEventArgs(info);
                    InitAppointmentDisplayText?.Invoke(this, text);
                    info.DisplayText = text.Text;
                    info.Description = text.Description;
                    var pics = new AppointmentImagesEventArgs(apt);
                    InitAppointmentImages?.Invoke(this, pics);
                    // The text goes into one list cell with its line breaks turned into " | "; the
                    // DevExpress control draws the display text inside the appointment's cell on
                    // several lines.
                    var item = new ListViewItem(new[] { apt.Start.ToString("g"), apt.End.ToString("g"), (text.Text ?? string.Empty).Replace("\r\n", " | ") }) { Tag = apt };
                    // Only the first image a handler adds is shown; DevExpress draws each image of
                    // ImageInfoList on the appointment.
                    var image = pics.ImageInfoList.FirstOrDefault(i => i.Image != null)?.Image;
                    if (image != null)
                    {
                        images.Images.Add(image);
                        item.ImageIndex = images.Images.Count - 1;
                    }
                    var label = storage.Appointments.Labels.GetById(apt.LabelKey);
                    if (label != null)
                    {
                        item.BackColor = label.Color;
                    }
                    item.Selected = apt == selected;
                    list.Items.Add(item);
                }
            }
            list.EndUpdate();
        }

        private void List_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            var hit = list.GetItemAt(e.X, e.Y);
            if (hit != null)
            {
                hit.Selected = true;
            }
            var apt = hit?.Tag as Appointment;
            var menu = apt == null ? DefaultMenu() : AppointmentMenu(apt);
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menu));
            var strip = new ContextMenuStrip();
            AddItems(strip.Items, menu.Items);
            strip.Closed += (s, a) => BeginInvoke((Action)strip.Dispose);
            strip.Show(list, e.Location);
        }

        private static void AddItems(ToolStripItemCollection target, IEnumerable<SchedulerMenuItem> items)
        {
            foreach (var item in items.Where(i => i.Visible))
            {
                var mi = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled };
                if (item.Click != null)
                {
                    mi.Click += (s, e) => item.Click();
                }
                AddItems(mi.DropDownItems, item.Items);
                target.Add(mi);
            }
        }

        private SchedulerPopupMenu DefaultMenu()
        {
            var menu = new SchedulerPopupMenu(SchedulerMenuItemId.DefaultMenu);
            menu.Items.Add(new SchedulerMenuItem("New Appointment", CreateNewAppointment));
            menu.Items.Add(new SchedulerMenuItem("Go to Today", () => Start = DateTime.Today));
            var views = new SchedulerMenuItem("Change View To", null);
            foreach (var v in Views.All.Where(v => v.Enabled))
            {
                views.Items.Add(new SchedulerMenuItem(v.MenuCaption, () => ActiveViewType = v.Type));
            }
            menu.Items.Add(views);
            return menu;
        }

        private SchedulerPopupMenu AppointmentMenu(Appointment apt)
        {
            var menu = new SchedulerPopupMenu(SchedulerMenuItemId.AppointmentMenu);
            menu.Items.Add(new SchedulerMenuItem("Open", () => ShowEditAppointmentForm(apt)));
            menu.Items.Add(new SchedulerMenuItem("New Appointment", CreateNewAppointment));
            var labels = new SchedulerMenuItem("Label As", null);
            foreach (var l in storage.Appointments.Labels)
            {
                labels.Items.Add(new SchedulerMenuItem(l.MenuCaption, () => { apt.LabelKey = l.Id; RefreshView(); }));
            }
            menu.Items.Add(labels);
            var statuses = new SchedulerMenuItem("Show Time As", null);
            foreach (var st in storage.Appointments.Statuses)
            {
                // Choosing a status sets StatusKey, but this stub never shows the status anywhere,
                // while DevExpress draws it as a colored strip beside the appointment.
                statuses.Items.Add(new SchedulerMenuItem(st.MenuCaption, () => { apt.StatusKey = st.Id; RefreshView(); }));
            }
            menu.Items.Add(statuses);
            menu.Items.Add(new SchedulerMenuItem("Go to Today", () => Start = DateTime.Today));
            menu.Items.Add(new SchedulerMenuItem("Delete", () => DeleteAppointment(apt)));
            return menu;
        }
    }

    /// <summary>The plain edit form: subject, start, end, description.</summary>
    internal class AppointmentEditForm : Form
    {
        private readonly Appointment apt;
        private readonly TextBox subject = new TextBox { Dock = DockStyle.Top };
        private readonly DateTimePicker startPicker = new DateTimePicker { Dock = DockStyle.Top, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" };
        private readonly DateTimePicker endPicker = new DateTimePicker { Dock = DockStyle.Top, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" };
        private readonly TextBox description = new TextBox { Dock = DockStyle.Fill, Multiline = true };

        public AppointmentEditForm(Appointment apt)
        {
            this.apt = apt;
            Text = apt.Subject ?? "Appointment";
            ClientSize = new Size(420, 260);
            StartPosition = FormStartPosition.CenterParent;
            subject.Text = apt.Subject;
            startPicker.Value = apt.Start < startPicker.MinDate ? DateTime.Now : apt.Start;
            endPicker.Value = apt.End < endPicker.MinDate ? startPicker.Value : apt.End;
            description.Text = apt.Description;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                apt.Subject = subject.Text;
                apt.Start = startPicker.Value;
                apt.End = endPicker.Value < startPicker.Value ? startPicker.Value : endPicker.Value;
                apt.Description = description.Text;
            };
            AcceptButton = ok;
            Controls.Add(description);
            Controls.Add(endPicker);
            Controls.Add(startPicker);
            Controls.Add(subject);
            Controls.Add(ok);
        }
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>How one appointment is shown: its text and description.</summary>
    public class AppointmentViewInfo
    {
        public AppointmentViewInfo(Appointment appointment)
        {
            Appointment = appointment;
            DisplayText = appointment.Subject;
            Description = appointment.Description;
        }

        public Appointment Appointment { get; }
        public string DisplayText { get; set; }
        public string Description { get; set; }
    }

    /// <summary>An appointment shown in a day view (days side by side, hours downwards).</summary>
    public class VerticalAppointmentViewInfo : AppointmentViewInfo
    {
        public VerticalAppointmentViewInfo(Appointment appointment) : base(appointment)
        {
        }
    }

    /// <summary>The scheduler's popup menu about to be shown. Kept here, beside the view infos,
    /// because screens that import both the grid views and the scheduler name the grid's
    /// PopupMenuShowingEventArgs.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(SchedulerPopupMenu menu)
        {
            Menu = menu;
        }

        public SchedulerPopupMenu Menu { get; }
    }
}

namespace DevExpress.XtraScheduler.Commands
{
    /// <summary>Opens the edit form of an appointment.</summary>
    public class EditAppointmentQueryCommand
    {
        private readonly SchedulerControl control;

        public EditAppointmentQueryCommand(SchedulerControl control)
        {
            this.control = control;
        }

        public void Execute(Appointment appointment)
        {
            control.ShowEditAppointmentForm(appointment);
        }
    }
}

namespace DevExpress.XtraScheduler.UI
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Repository;

    /// <summary>A tool bar of scheduler commands tied to a control.</summary>
    public class SchedulerCommandBar : Bar
    {
        public SchedulerControl Control { get; set; }
    }

    public class NavigatorBar : SchedulerCommandBar
    {
    }

    public class ArrangeBar : SchedulerCommandBar
    {
    }

    public class ActionsBar : SchedulerCommandBar
    {
    }

    /// <summary>Settings of a combo box of durations.</summary>
    public class RepositoryItemDuration : RepositoryItemComboBox
    {
        public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; }
        public string DisabledStateText { get; set; }
        public bool ShowEmptyItem { get; set; }
        public bool ValidateOnEnterKey { get; set; }
    }
}
