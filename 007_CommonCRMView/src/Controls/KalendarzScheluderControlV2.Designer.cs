namespace Common.CRM.View.Controls
{
    partial class KalendarzScheluderControlV2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            this.kalendarzScheduler = new DevExpress.XtraScheduler.SchedulerControl();
            this.kalendarzStorage = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.userEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemDuration1 = new DevExpress.XtraScheduler.UI.RepositoryItemDuration();
            this.navigatorBar1 = new DevExpress.XtraScheduler.UI.NavigatorBar();
            this.arrangeBar1 = new DevExpress.XtraScheduler.UI.ArrangeBar();
            this.actionsBar1 = new DevExpress.XtraScheduler.UI.ActionsBar();
            this.arrangeBar2 = new DevExpress.XtraScheduler.UI.ArrangeBar();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.kalendarzDS = new Common.CRM.View.KalendarzDS();
            this.appointmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.appointmentsTableAdapter = new Common.CRM.View.KalendarzDSTableAdapters.AppointmentsTableAdapter();
            this.resourcesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.resourcesTableAdapter = new Common.CRM.View.KalendarzDSTableAdapters.ResourcesTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.kalendarzScheduler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kalendarzStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDuration1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kalendarzDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kalendarzScheduler
            // 
            this.kalendarzScheduler.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.WorkWeek;
            this.kalendarzScheduler.Appearance.AdditionalHeaderCaption.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.AdditionalHeaderCaption.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.AlternateAdditionalHeaderCaption.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.AlternateAdditionalHeaderCaption.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.AlternateHeaderCaption.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.AlternateHeaderCaption.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.AlternateHeaderCaptionLine.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.AlternateHeaderCaptionLine.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.Appointment.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.Appointment.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.HeaderCaption.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.HeaderCaption.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.HeaderCaptionLine.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.HeaderCaptionLine.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.NavigationButton.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.NavigationButton.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.NavigationButtonDisabled.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.NavigationButtonDisabled.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.ResourceHeaderCaption.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.ResourceHeaderCaption.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.ResourceHeaderCaptionLine.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.ResourceHeaderCaptionLine.Options.UseFont = true;
            this.kalendarzScheduler.Appearance.Selection.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kalendarzScheduler.Appearance.Selection.Options.UseFont = true;
            this.kalendarzScheduler.DataStorage = this.kalendarzStorage;
            this.kalendarzScheduler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kalendarzScheduler.GroupType = DevExpress.XtraScheduler.SchedulerGroupType.Resource;
            this.kalendarzScheduler.Location = new System.Drawing.Point(0, 26);
            this.kalendarzScheduler.MenuManager = this.barManager1;
            this.kalendarzScheduler.Name = "kalendarzScheduler";
            this.kalendarzScheduler.OptionsBehavior.RemindersFormDefaultAction = DevExpress.XtraScheduler.RemindersFormDefaultAction.SnoozeAll;
            this.kalendarzScheduler.OptionsCustomization.AllowDisplayAppointmentFlyout = false;
            this.kalendarzScheduler.OptionsView.FirstDayOfWeek = DevExpress.XtraScheduler.FirstDayOfWeek.Monday;
            this.kalendarzScheduler.OptionsView.NavigationButtons.NextCaption = "Następne zdarzenia";
            this.kalendarzScheduler.OptionsView.NavigationButtons.PrevCaption = "Poprzednie zdarzenia";
            this.kalendarzScheduler.OptionsView.NavigationButtons.Visibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Always;
            this.kalendarzScheduler.OptionsView.ToolTipVisibility = DevExpress.XtraScheduler.ToolTipVisibility.Never;
            this.kalendarzScheduler.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.kalendarzScheduler.Size = new System.Drawing.Size(964, 478);
            this.kalendarzScheduler.Start = new System.DateTime(2021, 12, 13, 0, 0, 0, 0);
            this.kalendarzScheduler.TabIndex = 0;
            this.kalendarzScheduler.Text = "schedulerControl1";
            this.kalendarzScheduler.Views.DayView.ShowAllDayArea = false;
            this.kalendarzScheduler.Views.DayView.ShowWorkTimeOnly = true;
            this.kalendarzScheduler.Views.DayView.TimeRulers.Add(timeRuler1);
            this.kalendarzScheduler.Views.DayView.WorkTime = new DevExpress.XtraScheduler.WorkTimeInterval(System.TimeSpan.Parse("07:00:00"), System.TimeSpan.Parse("18:00:00"));
            this.kalendarzScheduler.Views.FullWeekView.Enabled = true;
            this.kalendarzScheduler.Views.MonthView.Enabled = false;
            this.kalendarzScheduler.Views.TimelineView.Enabled = false;
            this.kalendarzScheduler.Views.WeekView.Enabled = false;
            this.kalendarzScheduler.Views.WorkWeekView.AllDayAreaScrollBarVisible = true;
            this.kalendarzScheduler.Views.WorkWeekView.DisplayName = "Tydzień pracy";
            this.kalendarzScheduler.Views.WorkWeekView.MenuCaption = "Tydzień pracy";
            this.kalendarzScheduler.Views.WorkWeekView.ResourcesPerPage = 1;
            this.kalendarzScheduler.Views.WorkWeekView.ShortDisplayName = "Tydzień pracy";
            this.kalendarzScheduler.Views.WorkWeekView.ShowAllDayArea = false;
            this.kalendarzScheduler.Views.WorkWeekView.ShowWorkTimeOnly = true;
            this.kalendarzScheduler.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            this.kalendarzScheduler.Views.WorkWeekView.WorkTime = new DevExpress.XtraScheduler.WorkTimeInterval(System.TimeSpan.Parse("07:00:00"), System.TimeSpan.Parse("18:00:00"));
            this.kalendarzScheduler.InitAppointmentImages += new DevExpress.XtraScheduler.AppointmentImagesEventHandler(this.KalendarzScheduler_InitAppointmentImages);
            this.kalendarzScheduler.InitAppointmentDisplayText += new DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler(this.KalendarzScheduler_InitAppointmentDisplayText);
            this.kalendarzScheduler.PopupMenuShowing += new DevExpress.XtraScheduler.PopupMenuShowingEventHandler(this.KalendarzScheduler_PopupMenuShowing);
            this.kalendarzScheduler.InitNewAppointment += new DevExpress.XtraScheduler.AppointmentEventHandler(this.KalendarzScheduler_InitNewAppointment);
            this.kalendarzScheduler.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.SchedulerControl1_EditAppointmentFormShowing);
            this.kalendarzScheduler.RemindersFormShowing += new DevExpress.XtraScheduler.RemindersFormEventHandler(this.KalendarzScheduler_RemindersFormShowing);
            // 
            // kalendarzStorage
            // 
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("AllDay", "AllDay"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("CreateUser", "CreateUser"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("CustomField1", "CustomField1"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("Description", "Description"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("EndDate", "EndDate"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("Label", "Label"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("Location", "Location"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("RecurrenceInfo", "RecurrenceInfo"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("ReminderInfo", "ReminderInfo"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("ResourceID", "ResourceID"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("ResourceIDs", "ResourceIDs"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("StartDate", "StartDate"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("Status", "Status"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("Subject", "Subject"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("AppointmentType", "AppointmentType"));
            this.kalendarzStorage.AppointmentDependencies.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentDependencyCustomFieldMapping("AppointmentType1", "AppointmentType1"));
            this.kalendarzStorage.AppointmentDependencies.DataSource = this.appointmentsBindingSource;
            this.kalendarzStorage.AppointmentDependencies.Mappings.DependentId = "UniqueID";
            this.kalendarzStorage.AppointmentDependencies.Mappings.ParentId = "ClientId";
            this.kalendarzStorage.AppointmentDependencies.Mappings.Type = "Type";
            this.kalendarzStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("Picture", "CustomField1"));
            this.kalendarzStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("CreateUser", "CreateUser", DevExpress.XtraScheduler.FieldValueType.Integer));
            this.kalendarzStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("ClientId", "ClientId", DevExpress.XtraScheduler.FieldValueType.Integer));
            this.kalendarzStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("ID", "ID"));
            this.kalendarzStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("AppointmentType1", "AppointmentType1"));
            this.kalendarzStorage.Appointments.DataSource = this.appointmentsBindingSource;
            this.kalendarzStorage.Appointments.Labels.Add(System.Drawing.Color.FromArgb(192, 192, 255), "Spotkanie", "Spotkanie");
            this.kalendarzStorage.Appointments.Labels.Add(System.Drawing.Color.FromArgb(255, 194, 190), "Wyjaśnić pismo", "Wyjaśnić pismo");
            this.kalendarzStorage.Appointments.Labels.Add(System.Drawing.Color.FromArgb(168, 213, 255), "Telefon", "Telefon");
            this.kalendarzStorage.Appointments.Labels.Add(System.Drawing.Color.FromArgb(193, 244, 156), "Inne", "Inne");
            this.kalendarzStorage.Appointments.Mappings.AllDay = "AllDay";
            this.kalendarzStorage.Appointments.Mappings.Description = "Description";
            this.kalendarzStorage.Appointments.Mappings.End = "EndDate";
            this.kalendarzStorage.Appointments.Mappings.Label = "Label";
            this.kalendarzStorage.Appointments.Mappings.Location = "Location";
            this.kalendarzStorage.Appointments.Mappings.RecurrenceInfo = "RecurrenceInfo";
            this.kalendarzStorage.Appointments.Mappings.ReminderInfo = "ReminderInfo";
            this.kalendarzStorage.Appointments.Mappings.ResourceId = "ResourceID";
            this.kalendarzStorage.Appointments.Mappings.Start = "StartDate";
            this.kalendarzStorage.Appointments.Mappings.Status = "Status";
            this.kalendarzStorage.Appointments.Mappings.Subject = "Subject";
            this.kalendarzStorage.Appointments.Mappings.Type = "Type";
            this.kalendarzStorage.Appointments.Statuses.Add(DevExpress.XtraScheduler.AppointmentStatusType.Custom, "Do realizacji", "Do realizacji", System.Drawing.Color.FromArgb(0, 0, 192));
            this.kalendarzStorage.Appointments.Statuses.Add(DevExpress.XtraScheduler.AppointmentStatusType.Tentative, "W trakcie", "W trakcie", System.Drawing.Color.FromArgb(255, 255, 0));
            this.kalendarzStorage.Appointments.Statuses.Add(DevExpress.XtraScheduler.AppointmentStatusType.Free, "Zakończone", "Zakończone", System.Drawing.Color.Green);
            this.kalendarzStorage.Resources.DataSource = this.resourcesBindingSource;
            this.kalendarzStorage.Resources.Mappings.Caption = "ResourceName";
            this.kalendarzStorage.Resources.Mappings.Color = "Color";
            this.kalendarzStorage.Resources.Mappings.Id = "ResourceID";
            this.kalendarzStorage.Resources.Mappings.Image = "Image";
            this.kalendarzStorage.AppointmentCollectionLoaded += new System.EventHandler(this.KalendarzStorage_AppointmentCollectionLoaded);
            this.kalendarzStorage.AppointmentsInserted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.SchedulerStorage1_AppointmentsChanged);
            this.kalendarzStorage.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.SchedulerStorage1_AppointmentsChanged);
            this.kalendarzStorage.AppointmentDeleting += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.KalendarzStorage_AppointmentDeleting);
            this.kalendarzStorage.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.SchedulerStorage1_AppointmentsChanged);
            this.kalendarzStorage.FilterAppointment += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.KalendarzStorage_FilterAppointment);
            this.kalendarzStorage.ReminderAlert += new DevExpress.XtraScheduler.ReminderEventHandler(this.KalendarzStorage_ReminderAlert);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.userEdit});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 41;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemSpinEdit1,
            this.repositoryItemDuration1});
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.userEdit)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.Text = "Main menu";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Wybierz użytkownika";
            this.barStaticItem1.Id = 0;
            this.barStaticItem1.ItemAppearance.Disabled.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.barStaticItem1.ItemAppearance.Disabled.Options.UseFont = true;
            this.barStaticItem1.ItemAppearance.Hovered.Font = new System.Drawing.Font("Ubuntu", 8.999999F);
            this.barStaticItem1.ItemAppearance.Hovered.Options.UseFont = true;
            this.barStaticItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Ubuntu", 8.999999F);
            this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.ItemAppearance.Pressed.Font = new System.Drawing.Font("Ubuntu", 8.999999F);
            this.barStaticItem1.ItemAppearance.Pressed.Options.UseFont = true;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // userEdit
            // 
            this.userEdit.Caption = "Wybierz użytkownika";
            this.userEdit.Edit = this.repositoryItemLookUpEdit1;
            this.userEdit.EditWidth = 246;
            this.userEdit.Id = 1;
            this.userEdit.ItemAppearance.Disabled.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.userEdit.ItemAppearance.Disabled.Options.UseFont = true;
            this.userEdit.ItemAppearance.Hovered.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.userEdit.ItemAppearance.Hovered.Options.UseFont = true;
            this.userEdit.ItemAppearance.Normal.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.userEdit.ItemAppearance.Normal.Options.UseFont = true;
            this.userEdit.ItemAppearance.Pressed.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.userEdit.ItemAppearance.Pressed.Options.UseFont = true;
            this.userEdit.Name = "userEdit";
            this.userEdit.EditValueChanged += new System.EventHandler(this.UserEdit_EditValueChanged);
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.repositoryItemLookUpEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.repositoryItemLookUpEdit1.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Login")});
            this.repositoryItemLookUpEdit1.DisplayMember = "Name";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "[Wybierz użytkownika]";
            this.repositoryItemLookUpEdit1.ValueMember = "Name";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(964, 26);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 504);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(964, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 478);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(964, 26);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 478);
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // repositoryItemDuration1
            // 
            this.repositoryItemDuration1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDuration1.AutoHeight = false;
            this.repositoryItemDuration1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDuration1.DisabledStateText = null;
            this.repositoryItemDuration1.Name = "repositoryItemDuration1";
            this.repositoryItemDuration1.ShowEmptyItem = true;
            this.repositoryItemDuration1.ValidateOnEnterKey = true;
            // 
            // navigatorBar1
            // 
            this.navigatorBar1.BarName = "";
            this.navigatorBar1.Control = this.kalendarzScheduler;
            this.navigatorBar1.DockCol = 1;
            this.navigatorBar1.DockRow = 0;
            this.navigatorBar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.navigatorBar1.Text = "";
            // 
            // arrangeBar1
            // 
            this.arrangeBar1.BarName = "";
            this.arrangeBar1.Control = this.kalendarzScheduler;
            this.arrangeBar1.DockCol = 2;
            this.arrangeBar1.DockRow = 0;
            this.arrangeBar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.arrangeBar1.Text = "";
            // 
            // actionsBar1
            // 
            this.actionsBar1.BarName = "";
            this.actionsBar1.Control = this.kalendarzScheduler;
            this.actionsBar1.DockCol = 0;
            this.actionsBar1.DockRow = 0;
            this.actionsBar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.actionsBar1.Text = "";
            // 
            // arrangeBar2
            // 
            this.arrangeBar2.BarName = "";
            this.arrangeBar2.Control = this.kalendarzScheduler;
            this.arrangeBar2.DockCol = 4;
            this.arrangeBar2.DockRow = 0;
            this.arrangeBar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.arrangeBar2.Text = "";
            // 
            // kalendarzDS
            // 
            this.kalendarzDS.DataSetName = "KalendarzDS";
            this.kalendarzDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // appointmentsBindingSource
            // 
            this.appointmentsBindingSource.DataMember = "Appointments";
            this.appointmentsBindingSource.DataSource = this.kalendarzDS;
            // 
            // appointmentsTableAdapter
            // 
            this.appointmentsTableAdapter.ClearBeforeFill = true;
            // 
            // resourcesBindingSource
            // 
            this.resourcesBindingSource.DataMember = "Resources";
            this.resourcesBindingSource.DataSource = this.kalendarzDS;
            // 
            // resourcesTableAdapter
            // 
            this.resourcesTableAdapter.ClearBeforeFill = true;
            // 
            // KalendarzScheluderControlV2
            // 
            this.Controls.Add(this.kalendarzScheduler);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "KalendarzScheluderControlV2";
            this.Size = new System.Drawing.Size(964, 504);
            ((System.ComponentModel.ISupportInitialize)(this.kalendarzScheduler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kalendarzStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDuration1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kalendarzDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraScheduler.SchedulerControl kalendarzScheduler;
        private DevExpress.XtraScheduler.SchedulerStorage kalendarzStorage;
        private DevExpress.XtraScheduler.UI.NavigatorBar navigatorBar1;
        private DevExpress.XtraScheduler.UI.ArrangeBar arrangeBar1;
        private DevExpress.XtraScheduler.UI.ActionsBar actionsBar1;
        private DevExpress.XtraScheduler.UI.ArrangeBar arrangeBar2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem userEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraScheduler.UI.RepositoryItemDuration repositoryItemDuration1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.BindingSource appointmentsBindingSource;
        private Common.CRM.View.KalendarzDS kalendarzDS;
        private System.Windows.Forms.BindingSource resourcesBindingSource;
        private Common.CRM.View.KalendarzDSTableAdapters.AppointmentsTableAdapter appointmentsTableAdapter;
        private Common.CRM.View.KalendarzDSTableAdapters.ResourcesTableAdapter resourcesTableAdapter;
    }
}
