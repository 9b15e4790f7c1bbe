// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraScheduler: the calendar. A SchedulerStorage reads its appointments from the rows of
// its data source through the field mappings and writes every change back to them; a
// SchedulerControl lists the appointments of its visible interval, edits them and raises the
// events the callers handle (display text, images, popup menu, new appointment, edit form,
// reminders).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    public enum AppointmentType
    {
        Normal,
        Pattern,
        Occurrence,
        ChangedOccurrence,
        DeletedOccurrence
    }

    public enum AppointmentStatusType
    {
        Free,
        Tentative,
        Busy,
        OutOfOffice,
        WorkingElsewhere,
        Custom
    }

    public enum FieldValueType
    {
        Object,
        Integer
    }

    public enum SchedulerViewType
    {
        Day,
        Week,
        Month,
        Timeline,
        WorkWeek,
        FullWeek
    }

    public enum SchedulerGroupType
    {
        None,
        Date,
        Resource
    }

    public enum RemindersFormDefaultAction
    {
        DismissAll,
        SnoozeAll
    }

    public enum FirstDayOfWeek
    {
        System,
        Sunday,
        Monday
    }

    public enum NavigationButtonVisibility
    {
        Auto,
        Always,
        Never
    }

    public enum ToolTipVisibility
    {
        Standard,
        Always,
        Never
    }

    public enum SchedulerMenuItemId
    {
        DefaultMenu,
        AppointmentMenu
    }

    /// <summary>A time scale shown beside a day view (kept as set).</summary>
    public class TimeRuler
    {
    }

    /// <summary>The working hours of a day view.</summary>
    public class WorkTimeInterval
    {
        public WorkTimeInterval(TimeSpan start, TimeSpan end)
        {
            Start = start;
            End = end;
        }

        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
    }

    /// <summary>A span of time from Start to End.</summary>
    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; }
        public DateTime End { get; }
    }

    /// <summary>The intervals a view shows; Start and End bound them all.</summary>
    public class TimeIntervalCollection : Collection<TimeInterval>
    {
        public DateTime Start => Count == 0 ? DateTime.MinValue : this.Min(i => i.Start);
        public DateTime End => Count == 0 ? DateTime.MinValue : this.Max(i => i.End);
    }

    /// <summary>Extra values of an object, by mapping name or by the mapping's position.</summary>
    public class CustomFieldCollection
    {
        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal event EventHandler Changed;

        internal void Define(string name)
        {
            if (!names.Contains(name))
            {
                names.Add(name);
            }
        }

        internal void Load(string name, object value)
        {
            Define(name);
            values[name] = value;
        }

        public int Count => names.Count;

        public object this[string name]
        {
            get { return values.TryGetValue(name, out var v) ? v : null; }
            set
            {
                Define(name);
                values[name] = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public object this[int index]
        {
            get { return this[names[index]]; }
            set { this[names[index]] = value; }
        }
    }

    /// <summary>An object kept by a storage, with its custom fields.</summary>
    public class PersistentObject
    {
        internal PersistentObject()
        {
            CustomFields.Changed += (s, e) => OnChanged();
        }

        public CustomFieldCollection CustomFields { get; } = new CustomFieldCollection();

        /// <summary>The id given by SetAppointmentId (or the row's id mapping).</summary>
        public object Id { get; internal set; }

        internal virtual void OnChanged()
        {
        }
    }

    /// <summary>One calendar entry. Changes of an entry held by a storage are written to its row.</summary>
    public class Appointment : PersistentObject
    {
        private DateTime start;
        private DateTime end;
        private string subject;
        private string location;
        private string description;
        private object labelKey = 0;
        private object statusKey = 0;
        private bool allDay;

        internal Appointment(AppointmentType type)
        {
            Type = type;
            Reminders = new ReminderCollection(this);
        }

        internal AppointmentStorage Owner { get; set; }
        internal object Source { get; set; }
        internal int Loading { get; set; }

        public AppointmentType Type { get; }

        public DateTime Start
        {
            get { return start; }
            set { start = value; OnChanged(); }
        }

        public DateTime End
        {
            get { return end; }
            set { end = value; OnChanged(); }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; OnChanged(); }
        }

        public string Location
        {
            get { return location; }
            set { location = value; OnChanged(); }
        }

        public string Description
        {
            get { return description; }
            set { description = value; OnChanged(); }
        }

        public bool AllDay
        {
            get { return allDay; }
            set { allDay = value; OnChanged(); }
        }

        /// <summary>Id of the label (an int for labels of the storage).</summary>
        public object LabelKey
        {
            get { return labelKey; }
            set { labelKey = value; OnChanged(); }
        }

        /// <summary>Id of the status (an int for statuses of the storage).</summary>
        public object StatusKey
        {
            get { return statusKey; }
            set { statusKey = value; OnChanged(); }
        }

        public ReminderCollection Reminders { get; }

        /// <summary>The first reminder, or null.</summary>
        public Reminder Reminder => Reminders.Count > 0 ? Reminders[0] : null;

        public Reminder CreateNewReminder()
        {
            return new Reminder(this) { TimeBeforeStart = TimeSpan.FromMinutes(15) };
        }

        /// <summary>The item of the data source this appointment was read from.</summary>
        public object GetSourceObject(SchedulerStorage storage)
        {
            return Source;
        }

        internal override void OnChanged()
        {
            if (Loading == 0)
            {
                Owner?.WriteBack(this);
            }
        }
    }

    /// <summary>An alert shown TimeBeforeStart before its appointment starts.</summary>
    public class Reminder
    {
        internal Reminder(Appointment appointment)
        {
            Appointment = appointment;
        }

        public Appointment Appointment { get; }
        public TimeSpan TimeBeforeStart { get; set; }
        public DateTime AlertTime => Appointment.Start - TimeBeforeStart;

        /// <summary>Set once the alert was raised in this session.</summary>
        internal bool Alerted { get; set; }
    }

    public class ReminderCollection : Collection<Reminder>
    {
        private readonly Appointment owner;

        internal ReminderCollection(Appointment owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Reminder item)
        {
            base.InsertItem(index, item);
            owner.OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.OnChanged();
        }

        protected override void ClearItems()
        {
            bool had = Count > 0;
            base.ClearItems();
            if (had)
            {
                owner.OnChanged();
            }
        }

        /// <summary>Text kept in the ReminderInfo field.</summary>
        internal string Save()
        {
            if (Count == 0)
            {
                return null;
            }
            return new XElement("Reminders", this.Select(r => new XElement("Reminder",
                new XAttribute("TimeBeforeStart", r.TimeBeforeStart.ToString("c", CultureInfo.InvariantCulture))))).ToString(SaveOptions.DisableFormatting);
        }

        internal void Load(string text)
        {
            Items.Clear();
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }
            try
            {
                foreach (var e in XElement.Parse(text).Elements("Reminder"))
                {
                    Items.Add(new Reminder(owner) { TimeBeforeStart = TimeSpan.Parse((string)e.Attribute("TimeBeforeStart"), CultureInfo.InvariantCulture) });
                }
            }
            catch (Exception ex) when (ex is System.Xml.XmlException || ex is FormatException || ex is ArgumentNullException)
            {
                // Text not written by this storage holds no reminders it can read.
            }
        }
    }

    public interface IAppointmentLabel
    {
        object Id { get; }
        string DisplayName { get; set; }
        string MenuCaption { get; set; }
        Color Color { get; }
        void SetColor(Color color);
    }

    public interface IAppointmentStatus
    {
        object Id { get; }
        AppointmentStatusType Type { get; }
        string DisplayName { get; set; }
        string MenuCaption { get; set; }
        Color Color { get; }
    }

    /// <summary>A label of appointments: a name and a colour.</summary>
    public class AppointmentLabel : IAppointmentLabel
    {
        public AppointmentLabel(object id, string displayName, string menuCaption)
        {
            Id = id;
            DisplayName = displayName;
            MenuCaption = menuCaption;
        }

        public object Id { get; }
        public string DisplayName { get; set; }
        public string MenuCaption { get; set; }
        public Color Color { get; private set; } = Color.White;

        public void SetColor(Color color)
        {
            Color = color;
        }
    }

    /// <summary>A status of appointments: a kind, a name and a colour.</summary>
    public class AppointmentStatus : IAppointmentStatus
    {
        public AppointmentStatus(object id, AppointmentStatusType type, string displayName, string menuCaption)
        {
            Id = id;
            Type = type;
            DisplayName = displayName;
            MenuCaption = menuCaption;
        }

        public object Id { get; }
        public AppointmentStatusType Type { get; }
        public string DisplayName { get; set; }
        public string MenuCaption { get; set; }
        public Color Color { get; private set; } = Color.White;

        public void SetColor(Color color)
        {
            Color = color;
        }
    }

    public interface IAppointmentLabelStorage : IEnumerable<IAppointmentLabel>
    {
        IAppointmentLabel CreateNewLabel(object id, string displayName);
        void Add(IAppointmentLabel label);
    }

    /// <summary>The labels of a storage; labels added without an id are numbered from 0.</summary>
    public class AppointmentLabelStorage : Collection<IAppointmentLabel>, IAppointmentLabelStorage
    {
        public IAppointmentLabel CreateNewLabel(object id, string displayName)
        {
            return new AppointmentLabel(id, displayName, displayName);
        }

        public void Add(Color color, string displayName, string menuCaption)
        {
            var label = new AppointmentLabel(Count, displayName, menuCaption);
            label.SetColor(color);
            Add(label);
        }

        public IAppointmentLabel GetById(object id)
        {
            return this.FirstOrDefault(l => KeysEqual(l.Id, id));
        }

        internal static bool KeysEqual(object a, object b)
        {
            return Equals(a, b) || (a != null && b != null && Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>The statuses of a storage, numbered from 0 in the order added.</summary>
    public class AppointmentStatusStorage : Collection<IAppointmentStatus>
    {
        public void Add(AppointmentStatusType type, string displayName, string menuCaption, Color color)
        {
            var status = new AppointmentStatus(Count, type, displayName, menuCaption);
            status.SetColor(color);
            Add(status);
        }
    }

    /// <summary>Which field of the data source holds which appointment value.</summary>
    public class AppointmentMappingInfo
    {
        public string AllDay { get; set; }
        public string AppointmentId { get; set; }
        public string Description { get; set; }
        public string End { get; set; }
        public string Label { get; set; }
        public string Location { get; set; }
        public string RecurrenceInfo { get; set; }
        public string ReminderInfo { get; set; }
        public string ResourceId { get; set; }
        public string Start { get; set; }
        public string Status { get; set; }
        public string Subject { get; set; }
        public string Type { get; set; }
    }

    /// <summary>A custom field of appointments and the data field that holds it.</summary>
    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping(string name, string member) : this(name, member, FieldValueType.Object)
        {
        }

        public AppointmentCustomFieldMapping(string name, string member, FieldValueType valueType)
        {
            Name = name;
            Member = member;
            ValueType = valueType;
        }

        public string Name { get; }
        public string Member { get; }
        public FieldValueType ValueType { get; }
    }

    /// <summary>A custom field of appointment dependencies (kept as given).</summary>
    public class AppointmentDependencyCustomFieldMapping
    {
        public AppointmentDependencyCustomFieldMapping(string name, string member)
        {
            Name = name;
            Member = member;
        }

        public string Name { get; }
        public string Member { get; }
    }

    public class AppointmentCustomFieldMappingCollection : Collection<AppointmentCustomFieldMapping>
    {
    }

    public class AppointmentDependencyCustomFieldMappingCollection : Collection<AppointmentDependencyCustomFieldMapping>
    {
    }

    public class AppointmentDependencyMappingInfo
    {
        public string DependentId { get; set; }
        public string ParentId { get; set; }
        public string Type { get; set; }
    }

    /// <summary>Dependencies between appointments (the settings are kept as given).</summary>
    public class AppointmentDependencyStorage
    {
        public AppointmentDependencyCustomFieldMappingCollection CustomFieldMappings { get; } = new AppointmentDependencyCustomFieldMappingCollection();
        public AppointmentDependencyMappingInfo Mappings { get; } = new AppointmentDependencyMappingInfo();
        public object DataSource { get; set; }
    }

    public class ResourceMappingInfo
    {
        public string Caption { get; set; }
        public string Color { get; set; }
        public string Id { get; set; }
        public string Image { get; set; }
    }

    /// <summary>Resources (people, rooms) of a storage (the settings are kept as given).</summary>
    public class ResourceStorage
    {
        public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();
        public object DataSource { get; set; }
    }

    /// <summary>The appointments of a storage, read from the items of DataSource.</summary>
    public class AppointmentStorage
    {
        private readonly SchedulerStorage storage;
        private readonly List<Appointment> items = new List<Appointment>();
        private object dataSource;
        private IBindingList boundList;
        private bool dirty = true;
        private int writing;

        internal AppointmentStorage(SchedulerStorage storage)
        {
            this.storage = storage;
        }

        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; } = new AppointmentCustomFieldMappingCollection();
        public AppointmentLabelStorage Labels { get; } = new AppointmentLabelStorage();
        public AppointmentStatusStorage Statuses { get; } = new AppointmentStatusStorage();
        public string DataMember { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null)
                {
                    boundList.ListChanged -= BoundList_ListChanged;
                }
                dataSource = value;
                boundList = value == null ? null : ListBindingHelper.GetList(value, DataMember) as IBindingList;
                if (boundList != null)
                {
                    boundList.ListChanged += BoundList_ListChanged;
                }
                MarkDirty();
            }
        }

        /// <summary>The appointments held, read again from the data source after it changed.</summary>
        public IList<Appointment> Items
        {
            get
            {
                EnsureLoaded();
                return items.AsReadOnly();
            }
        }

        public int Count => Items.Count;

        public bool IsNewAppointment(Appointment apt)
        {
            return !Items.Contains(apt);
        }

        public Appointment GetAppointmentById(object id)
        {
            return Items.FirstOrDefault(a => AppointmentLabelStorage.KeysEqual(a.Id, id));
        }

        /// <summary>Adds a new appointment as a new item of the data source; an appointment held
        /// already has its values written to its item again.</summary>
        public void Add(Appointment apt)
        {
            EnsureLoaded();
            if (items.Contains(apt))
            {
                WriteBack(apt);
                return;
            }
            var list = SourceList();
            if (list != null)
            {
                writing++;
                try
                {
                    object item;
                    if (list is IBindingList bl && bl.AllowNew)
                    {
                        item = bl.AddNew();
                    }
                    else
                    {
                        item = Activator.CreateInstance(ListBindingHelper.GetListItemType(list));
                        list.Add(item);
                    }
                    apt.Source = item;
                    Write(apt, item);
                }
                finally
                {
                    writing--;
                }
            }
            apt.Owner = this;
            items.Add(apt);
            storage.RaiseInserted(apt);
        }

        /// <summary>Removes the appointment and its item, unless AppointmentDeleting cancels.</summary>
        public void Remove(Appointment apt)
        {
            if (!items.Contains(apt) || !storage.RaiseDeleting(apt))
            {
                return;
            }
            var list = SourceList();
            if (list != null && apt.Source != null)
            {
                writing++;
                try
                {
                    list.Remove(apt.Source);
                }
                finally
                {
                    writing--;
                }
            }
            items.Remove(apt);
            apt.Owner = null;
            storage.RaiseDeleted(apt);
        }

        internal Appointment Create(AppointmentType type)
        {
            var apt = new Appointment(type);
            foreach (var m in CustomFieldMappings)
            {
                apt.CustomFields.Load(m.Name, null);
            }
            return apt;
        }

        internal void MarkDirty()
        {
            dirty = true;
            storage.OnDataChanged();
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (writing == 0)
            {
                MarkDirty();
            }
        }

        private IList SourceList()
        {
            return dataSource == null ? null : ListBindingHelper.GetList(dataSource, DataMember) as IList;
        }

        internal void EnsureLoaded()
        {
            if (!dirty)
            {
                return;
            }
            dirty = false;
            // An appointment read again from the same item stays the same object, so callers
            // holding it (an open edit form) keep working after the source was refreshed.
            var known = items.Where(a => a.Source != null).GroupBy(a => SourceKey(a.Source)).ToDictionary(g => g.Key, g => g.First());
            foreach (var old in items)
            {
                old.Owner = null;
            }
            items.Clear();
            var list = SourceList();
            if (list == null)
            {
                return;
            }
            foreach (var item in list.Cast<object>().ToList())
            {
                if (!known.TryGetValue(SourceKey(item), out var apt))
                {
                    apt = Create(AppointmentType.Normal);
                }
                apt.Source = item;
                Read(apt, item);
                apt.Owner = this;
                items.Add(apt);
            }
            storage.RaiseCollectionLoaded();
        }

        /// <summary>What identifies an item of the source: the row behind a row view, else the item.</summary>
        private static object SourceKey(object item)
        {
            return item is System.Data.DataRowView view ? view.Row : item;
        }

        private static PropertyDescriptor Field(object item, string name)
        {
            return string.IsNullOrEmpty(name) ? null : TypeDescriptor.GetProperties(item).Find(name, true);
        }

        private static object Get(object item, string name)
        {
            var value = Field(item, name)?.GetValue(item);
            return value is DBNull ? null : value;
        }

        private static void Set(object item, string name, object value)
        {
            var p = Field(item, name);
            if (p == null || p.IsReadOnly)
            {
                return;
            }
            if (value != null)
            {
                var target = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (target != typeof(object) && !target.IsInstanceOfType(value) && value is IConvertible)
                {
                    value = target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                }
            }
            p.SetValue(item, value ?? (item is System.Data.DataRowView ? (object)DBNull.Value : null));
        }

        private void Read(Appointment apt, object item)
        {
            var m = Mappings;
            apt.Loading++;
            try
            {
                apt.Id = Get(item, m.AppointmentId);
                apt.Start = Get(item, m.Start) is DateTime s ? s : DateTime.MinValue;
                apt.End = Get(item, m.End) is DateTime e ? e : apt.Start;
                apt.Subject = Get(item, m.Subject) as string;
                apt.Location = Get(item, m.Location) as string;
                apt.Description = Get(item, m.Description) as string;
                apt.AllDay = Get(item, m.AllDay) is bool b && b;
                apt.LabelKey = Get(item, m.Label) is object l ? Convert.ToInt32(l, CultureInfo.InvariantCulture) : 0;
                apt.StatusKey = Get(item, m.Status) is object st ? Convert.ToInt32(st, CultureInfo.InvariantCulture) : 0;
                apt.Reminders.Load(Get(item, m.ReminderInfo) as string);
                foreach (var cf in CustomFieldMappings)
                {
                    var v = Get(item, cf.Member);
                    if (v != null && cf.ValueType == FieldValueType.Integer)
                    {
                        v = Convert.ToInt32(v, CultureInfo.InvariantCulture);
                    }
                    apt.CustomFields.Load(cf.Name, v);
                }
            }
            finally
            {
                apt.Loading--;
            }
        }

        private void Write(Appointment apt, object item)
        {
            var m = Mappings;
            Set(item, m.Start, apt.Start);
            Set(item, m.End, apt.End);
            Set(item, m.Subject, apt.Subject);
            Set(item, m.Location, apt.Location);
            Set(item, m.Description, apt.Description);
            Set(item, m.AllDay, apt.AllDay);
            Set(item, m.Label, apt.LabelKey);
            Set(item, m.Status, apt.StatusKey);
            Set(item, m.Type, (int)apt.Type);
            Set(item, m.ReminderInfo, apt.Reminders.Save());
            foreach (var cf in CustomFieldMappings)
            {
                Set(item, cf.Member, apt.CustomFields[cf.Name]);
            }
            (item as IEditableObject)?.EndEdit();
        }

        /// <summary>Writes a changed appointment to its item and raises AppointmentsChanged.</summary>
        internal void WriteBack(Appointment apt)
        {
            if (apt.Source == null)
            {
                return;
            }
            writing++;
            try
            {
                Write(apt, apt.Source);
            }
            finally
            {
                writing--;
            }
            storage.RaiseChanged(apt);
        }
    }

    public class PersistentObjectsEventArgs : EventArgs
    {
        public PersistentObjectsEventArgs(IList<PersistentObject> objects)
        {
            Objects = objects;
        }

        public IList<PersistentObject> Objects { get; }
    }

    public class PersistentObjectCancelEventArgs : CancelEventArgs
    {
        public PersistentObjectCancelEventArgs(PersistentObject obj)
        {
            Object = obj;
        }

        public PersistentObject Object { get; }
    }

    public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);

    public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);

    /// <summary>A reminder that is due, with its appointment.</summary>
    public class ReminderAlertNotification
    {
        public ReminderAlertNotification(Reminder reminder)
        {
            Reminder = reminder;
        }

        public Reminder Reminder { get; }
        public Appointment ActualAppointment => Reminder.Appointment;
    }

    public class ReminderAlertNotificationCollection : Collection<ReminderAlertNotification>
    {
    }

    public class ReminderEventArgs : EventArgs
    {
        public ReminderEventArgs(ReminderAlertNotificationCollection alertNotifications)
        {
            AlertNotifications = alertNotifications;
        }

        public ReminderAlertNotificationCollection AlertNotifications { get; }
    }

    public delegate void ReminderEventHandler(object sender, ReminderEventArgs e);

    /// <summary>Keeps appointments, labels and statuses, and raises the data events.</summary>
    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage()
        {
            Appointments = new AppointmentStorage(this);
        }

        public SchedulerStorage(IContainer container) : this()
        {
            container?.Add(this);
        }

        public AppointmentStorage Appointments { get; }
        public AppointmentDependencyStorage AppointmentDependencies { get; } = new AppointmentDependencyStorage();
        public ResourceStorage Resources { get; } = new ResourceStorage();

        public event EventHandler AppointmentCollectionLoaded;
        public event PersistentObjectsEventHandler AppointmentsInserted;
        public event PersistentObjectsEventHandler AppointmentsChanged;
        public event PersistentObjectsEventHandler AppointmentsDeleted;
        public event PersistentObjectCancelEventHandler AppointmentDeleting;
        public event PersistentObjectCancelEventHandler FilterAppointment;
        public event ReminderEventHandler ReminderAlert;

        /// <summary>Raised (coalesced by the control) when the data source or an appointment changed.</summary>
        internal event EventHandler DataChanged;

        public void BeginInit() { }

        public void EndInit()
        {
            Appointments.MarkDirty();
        }

        public Appointment CreateAppointment(AppointmentType type)
        {
            return Appointments.Create(type);
        }

        public void SetAppointmentId(Appointment apt, object id)
        {
            apt.Id = id;
        }

        /// <summary>Reads the appointments from the data source again.</summary>
        public void RefreshData()
        {
            Appointments.MarkDirty();
        }

        /// <summary>Whether FilterAppointment lets the appointment be shown.</summary>
        internal bool IsVisible(Appointment apt)
        {
            var e = new PersistentObjectCancelEventArgs(apt);
            FilterAppointment?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>Raises ReminderAlert for the reminders due at now; returns what the handlers left.</summary>
        internal ReminderAlertNotificationCollection CheckReminders(DateTime now)
        {
            var due = new ReminderAlertNotificationCollection();
            foreach (var apt in Appointments.Items)
            {
                foreach (var r in apt.Reminders.Where(r => !r.Alerted && r.AlertTime <= now && apt.End >= now))
                {
                    r.Alerted = true;
                    due.Add(new ReminderAlertNotification(r));
                }
            }
            if (due.Count > 0)
            {
                ReminderAlert?.Invoke(this, new ReminderEventArgs(due));
            }
            return due;
        }

        internal void OnDataChanged() => DataChanged?.Invoke(this, EventArgs.Empty);
        internal void RaiseCollectionLoaded() => AppointmentCollectionLoaded?.Invoke(this, EventArgs.Empty);

        internal void RaiseInserted(Appointment apt)
        {
            AppointmentsInserted?.Invoke(this, new PersistentObjectsEventArgs(new PersistentObject[] { apt }));
            OnDataChanged();
        }

        internal void RaiseChanged(Appointment apt)
        {
            AppointmentsChanged?.Invoke(this, new PersistentObjectsEventArgs(new PersistentObject[] { apt }));
            OnDataChanged();
        }

        internal void RaiseDeleted(Appointment apt)
        {
            AppointmentsDeleted?.Invoke(this, new PersistentObjectsEventArgs(new PersistentObject[] { apt }));
            OnDataChanged();
        }

        internal bool RaiseDeleting(Appointment apt)
        {
            var e = new PersistentObjectCancelEventArgs(apt);
            AppointmentDeleting?.Invoke(this, e);
            return !e.Cancel;
        }
    }
}
