/*
 * Edits one appointment of a DevExpress scheduler inside a WinForms user control. LoadView stores
 * the session context, the scheduler and the appointment, and decides once whether the appointment
 * is new. It then has LoadFormData fill the lookups and lock fields, and has Init copy the
 * appointment's values into the editors. Save validates the form and, for labels whose dictionary
 * entry asks for it, rejects overlapping appointments. It then writes the editors back into the
 * same appointment object, copies a new task's attachment, rebuilds reminders, and adds a new
 * appointment to the scheduler storage.
 */
using Common.CRM.Langs;
using Common.Enums;
using Common.FK.Items;
using Common.Types;
using Common.Types.Events;
using Common.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraScheduler;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Scaning;

namespace Common.CRM.View.Controls
{
    public class AppiontmentView : XtraUserControl
    {
        /// <summary>
        /// Scheduler whose storage decides whether the appointment is new and receives it when a
        /// new one is saved.
        /// </summary>
        private SchedulerControl control;
        /// <summary>
        /// Appointment edited in place; Save writes directly into this object.
        /// </summary>
        private Appointment apt;
        /// <summary>
        /// Computed once in LoadView; it drives read-only fields, the creator field, the attachment
        /// copy and whether Save adds the appointment to storage.
        /// </summary>
        private bool IsNewAppointment;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private LookUpEdit edtLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private LookUpEdit userEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private TextEdit createUserEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ComboBoxEdit remindEdit;
        private DateTimeControl edtStartDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DateTimeControl edtEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private ComboBoxEdit statusEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private LookUpEdit clientEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private MemoEdit opisEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private TextEdit filePathEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private SimpleButton deleteAttachBtn;
        private SimpleButton addFileBtn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private SimpleButton chooseFileButton;
        private SimpleButton scanButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private OpenFileDialog openAttaChDialog;
        private BindingSource userExtBindingSource;
        private DXErrorProvider m_ErrorProvider;

        /// <summary>
        /// Supplies DbSession and LoginUser to every method, so it must be set before LoadFormData
        /// or Init run, as LoadView does.
        /// </summary>
        public Meltalix.Business.ContextApp Context { get; set; }

        public AppiontmentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order is required: IsNewAppointment is read by LoadFormData, and Init sets editor
        /// values that need the data sources and status items LoadFormData creates.
        /// </summary>
        public void LoadView(ContextApp context, SchedulerControl control, Appointment apt)
        {
            this.Context = context;
            this.control = control;
            this.apt = apt;
            m_ErrorProvider.ContainerControl = this;
            IsNewAppointment = control.DataStorage.Appointments.IsNewAppointment(apt);

            LoadFormData(apt);

            Init();
        }

        public void LoadFormData(Appointment appointment)
        {
            userExtBindingSource.DataSource = UserExtension.LoadUsersExt(this.Context.DbSession);
            clientEdit.Properties.DataSource = DataLoaders.LoadKontrahenci(this.Context.DbSession, true);
            clientEdit.Properties.ForceInitialize();
            // Label lookup rows pair each storage label's caption with its integer id, which Init
            // and Save match against LabelKey.
            var cds = new System.Collections.Generic.List<DaneClass>();
            foreach (var item in control.DataStorage.Appointments.Labels)
            {
                cds.Add(new DaneClass(item.MenuCaption, (int)item.Id));
            }
            edtLabel.Properties.DataSource = cds;
            edtLabel.Properties.ForceInitialize();
            // Statuses are added in storage order, so the combo's selected index is used directly
            // as StatusKey in Init and Save.
            foreach (var item in control.DataStorage.Appointments.Statuses)
            {
                statusEdit.Properties.Items.Add(item.MenuCaption);
            }

            // Custom field 0 holds the attachment path; with no field or a null value the delete
            // button's layout item is hidden.
            if (appointment.CustomFields.Count > 0)
            {
                if (appointment.CustomFields[0] != null)
                {
                    filePathEdit.Text = appointment.CustomFields[0].ToString();
                }
                else
                {
                    layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            else
            {
                layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Existing appointments keep their user, label and dates, and the scan button's layout
            // item is hidden.
            if (!IsNewAppointment)
            {
                userEdit.ReadOnly = true;
                edtLabel.ReadOnly = true;
                edtStartDate.ReadOnly = true;
                edtEndDate.ReadOnly = true;
                layoutControlItem14.HideToCustomization();
            }
            if (apt.CustomFields["ClientId"] != null)
            {
                clientEdit.EditValue = apt.CustomFields["ClientId"];
            }

            if (!IsNewAppointment)
            {
                this.Text = appointment.Subject + " - Zadanie";
            }
            else
            {
                this.Text = "Zadanie";
            }

        }

        /// <summary>
        /// Expects LoadFormData to have run first. The reminder combo starts at index 0 and is
        /// mapped from whole minutes, so 30 minutes gives index 2. An unlisted value such as 20
        /// minutes leaves index 0.
        /// </summary>
        public void Init()
        {
            edtLabel.EditValue = (int)apt.LabelKey;
            edtStartDate.DateTime = apt.Start;
            edtEndDate.DateTime = apt.End;
            statusEdit.SelectedIndex = (int)apt.StatusKey;
            opisEdit.Text = apt.Description;
            remindEdit.SelectedIndex = 0;
            // userEdit's value member is the user name, and existing appointments keep the
            // assigned user's name in Location.
            userEdit.EditValue = IsNewAppointment ? Context.LoginUser.Name : apt.Location;
            // For existing appointments the creator is loaded by the user id stored in the
            // CreateUser custom field.
            createUserEdit.Text = IsNewAppointment ? UserExtension.FriendlyName(this.Context.LoginUser) : UserExtension.FriendlyName(this.Context.DbSession.Get<Users>(Convert.ToInt32((apt.CustomFields["CreateUser"]))));
            if (!IsNewAppointment && apt.Reminder != null)
            {
                switch ((int)apt.Reminder.TimeBeforeStart.TotalMinutes)
                {
                    case 15:
                        remindEdit.SelectedIndex = 1;
                        break;
                    case 30:
                        remindEdit.SelectedIndex = 2;
                        break;
                    case 45:
                        remindEdit.SelectedIndex = 3;
                        break;
                    case 60:
                        remindEdit.SelectedIndex = 4;
                        break;
                }
            }
            // New tasks override the values read above with a 15-minute reminder and label value
            // 2.
            if (IsNewAppointment)
            {
                remindEdit.SelectedIndex = 1;
                edtLabel.EditValue = 2;
            }
        }

        /// <summary>
        /// Kopiowanie załącznika do katalogu dokumentów użytkownika
        /// zwraca ścieżkę do załącznika
        /// </summary>
        private string CopyAppoitmentFile()
        {
            if (string.IsNullOrEmpty(this.filePathEdit.Text))
            {
                return string.Empty;
            }

            FileInfo fileInfo = new FileInfo(this.filePathEdit.Text);

            string prjDocumentsPath = KonfiguracjaTableHelper.DocumentsPath;

            if (!Directory.Exists(prjDocumentsPath))
            {
                CommonDialogs.MessageBoxInfo(MainLang.doc_directory_no_exists);
                return string.Empty;
            }

            prjDocumentsPath = Path.Combine(prjDocumentsPath, Context.LoginUser.Name);

            //uworzenie katalogu uzytkownika
            try
            {
                if (!Directory.Exists(prjDocumentsPath))
                {
                    Directory.CreateDirectory(prjDocumentsPath);
                }

                string destPath = Path.Combine(prjDocumentsPath, fileInfo.Name);
                // CopyTo is called without overwrite, so an existing file of the same name throws
                // and ends in the error box and an empty result.
                fileInfo.CopyTo(destPath);

                return destPath;
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }

            return string.Empty;

        }

        /// <summary>
        /// A missing label only records an error and checking goes on. An end before the start
        /// returns false at once, while equal start and end pass.
        /// </summary>
        public bool ValidFormData()
        {
            m_ErrorProvider.ClearErrors();

            if (edtLabel.EditValue == null)
            {
                m_ErrorProvider.SetError(edtLabel, MainLang.select_event);
            }

            if (edtEndDate.DateTime < edtStartDate.DateTime)
            {
                ErrorProviderExt.SetErrorEx(m_ErrorProvider, edtEndDate, Common.CRM.Langs.CRM.DataKoncowaWiekszaOdPoczatkowej);
                return false;
            }

            return !m_ErrorProvider.HasErrors;
        }

        /// <summary>
        /// Opens the attached file with the shell's default program, or reports that the path does
        /// not exist.
        /// </summary>
        private void AddFileBtn_Click(object sender, EventArgs e)
        {
            if (File.Exists(filePathEdit.Text))
            {
                System.Diagnostics.Process.Start(filePathEdit.Text);
            }
            else
            {
                CommonDialogs.MessageBoxInfo(String.Format(MainLang.NoFile, filePathEdit.Text));
            }
        }

        /// <summary>
        /// Only a new task's path is cleared; Save writes custom field 0 only for new tasks, so
        /// clearing it on an existing one would have no effect.
        /// </summary>
        private void DeleteAttachBtn_Click(object sender, EventArgs e)
        {
            if (IsNewAppointment)
            {
                filePathEdit.Text = string.Empty;
            }
        }

        private void ChooseFileButton_Click(object sender, EventArgs e)
        {
            if (openAttaChDialog.ShowDialog() == DialogResult.OK)
            {
                filePathEdit.Text = openAttaChDialog.FileName;
            }
        }

        private void ScanButton_Click(object sender, EventArgs e)
        {
            // Scans into the documents root and takes the first returned file as the attachment.
            var lista = MainScanning.ScanToDir(KonfiguracjaTableHelper.DocumentsPath, Context);
            if (lista.Count > 0)
            {
                filePathEdit.Text = lista[0];
            }
        }

        /// <summary>
        /// While the task is new, every change of the end's date is reset to the start's date.
        /// </summary>
        private void EdtEndDate_DateTimeChangeHandler(DateTimeChangeEvent e)
        {
            if (IsNewAppointment)
            {
                edtEndDate.dateEdit.DateTime = edtStartDate.dateEdit.DateTime;
            }
        }

        public void Save()
        {
            if (!ValidFormData())
                return;

            // ValidFormData has ensured a label value, so a selected row is expected here.
            var label = this.edtLabel.GetSelectedDataRow() as DaneClass;

            // If no dictionary entry matches the label, or its Walidacja flag is false, the
            // overlap check is skipped.
            var zs = this.Context.DbSession.Query<ZdarzeniaSlownik>().FirstOrDefault(q => q.LabelId == label.Wartosc);

            if (zs?.Walidacja ?? false)
            {
                // An appointment with the same label collides when the new start or the new end
                // falls in its [start, end) range. With an existing 10:00–11:00, a new 10:30–12:00
                // collides, while 11:00–12:00 does not, because the end is exclusive.
                var kolizja = this.Context.DbSession.Query<Appointments>().Where(x => x.Label == zs.LabelId && ((edtStartDate.DateTime >= x.StartDate.Value && edtStartDate.DateTime < x.EndDate.Value) || (edtEndDate.DateTime >= x.StartDate.Value && edtEndDate.DateTime < x.EndDate.Value))).ToList();

                if (kolizja.Count > 0)
                {
                    CommonDialogs.MessageBoxInfo(string.Format(MainLang.event_dublicate, kolizja[0].Subject));
                    return;
                }

            }

            // The subject is rebuilt from the label's text each save, and the client name is
            // appended on a second line below.
            this.apt.Subject = this.edtLabel.Text ?? "";
            this.apt.Start = this.edtStartDate.DateTime;
            this.apt.End = this.edtEndDate.DateTime;
            this.apt.LabelKey = label.Wartosc;
            this.apt.StatusKey = this.statusEdit.SelectedIndex;
            this.apt.Description = this.opisEdit.Text;
            // The creator is set to the current user only when a new task is saved.
            if (IsNewAppointment)
            {
                this.apt.CustomFields["CreateUser"] = this.Context.LoginUser.ID;
            }
            this.apt.CustomFields["AppointmentType"] = 0;
            // The client row supplies both the stored ClientId and the name appended to the
            // subject.
            if (this.clientEdit.EditValue != null)
            {
                var k = (Kontrahenci)clientEdit.GetSelectedDataRow();
                this.apt.CustomFields["ClientId"] = k.ID;
                this.apt.Subject += "\r\n" + k.Nazwa;
            }
            if (this.userEdit.EditValue != null)
            {
                this.apt.Location = this.userEdit.EditValue.ToString();
            }

            if (IsNewAppointment)
            {
                // A failed or skipped copy stores an empty string as the attachment path.
                this.apt.CustomFields[0] = CopyAppoitmentFile();
            }
            // At index 0 the existing reminders are cleared and no new one is added.
            this.apt.Reminders.Clear();
            if (remindEdit.SelectedIndex > 0)
            {
                Reminder reminder = this.apt.CreateNewReminder();
                switch (remindEdit.SelectedIndex)
                {
                    case 1:
                        reminder.TimeBeforeStart = new TimeSpan(0, 15, 0);
                        break;
                    case 2:
                        reminder.TimeBeforeStart = new TimeSpan(0, 30, 0);
                        break;
                    case 3:
                        reminder.TimeBeforeStart = new TimeSpan(0, 45, 0);
                        break;
                    case 4:
                        reminder.TimeBeforeStart = new TimeSpan(0, 60, 0);
                        break;
                }
                this.apt.Reminders.Add(reminder);
            }

            // Existing appointments are already in storage and changed in place, so only new ones
            // are added.
            if (IsNewAppointment)
            {
                this.control.DataStorage.Appointments.Add(this.apt);
            }
        }

        /// <summary>
        /// The components container also owns the binding source and the error provider, so
        /// disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the button clicks and the end date change handler. The order
        /// of the remindEdit items must match the index mapping in Init and Save.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.chooseFileButton = new DevExpress.XtraEditors.SimpleButton();
            this.scanButton = new DevExpress.XtraEditors.SimpleButton();
            this.deleteAttachBtn = new DevExpress.XtraEditors.SimpleButton();
            this.addFileBtn = new DevExpress.XtraEditors.SimpleButton();
            this.edtLabel = new DevExpress.XtraEditors.LookUpEdit();
            this.userEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.userExtBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.createUserEdit = new DevExpress.XtraEditors.TextEdit();
            this.remindEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtStartDate = new Common.Types.DateTimeControl();
            this.edtEndDate = new Common.Types.DateTimeControl();
            this.statusEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.clientEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.opisEdit = new DevExpress.XtraEditors.MemoEdit();
            this.filePathEdit = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.openAttaChDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userExtBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createUserEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remindEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filePathEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.chooseFileButton);
            this.layoutControl1.Controls.Add(this.scanButton);
            this.layoutControl1.Controls.Add(this.deleteAttachBtn);
            this.layoutControl1.Controls.Add(this.addFileBtn);
            this.layoutControl1.Controls.Add(this.edtLabel);
            this.layoutControl1.Controls.Add(this.userEdit);
            this.layoutControl1.Controls.Add(this.createUserEdit);
            this.layoutControl1.Controls.Add(this.remindEdit);
            this.layoutControl1.Controls.Add(this.edtStartDate);
            this.layoutControl1.Controls.Add(this.edtEndDate);
            this.layoutControl1.Controls.Add(this.statusEdit);
            this.layoutControl1.Controls.Add(this.clientEdit);
            this.layoutControl1.Controls.Add(this.opisEdit);
            this.layoutControl1.Controls.Add(this.filePathEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(733, 419);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // chooseFileButton
            // 
            this.chooseFileButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.chooseFileButton.Appearance.Options.UseFont = true;
            this.chooseFileButton.Location = new System.Drawing.Point(477, 308);
            this.chooseFileButton.Name = "chooseFileButton";
            this.chooseFileButton.Size = new System.Drawing.Size(125, 23);
            this.chooseFileButton.StyleController = this.layoutControl1;
            this.chooseFileButton.TabIndex = 50;
            this.chooseFileButton.Text = "Wybierz plik";
            this.chooseFileButton.Click += new System.EventHandler(this.ChooseFileButton_Click);
            // 
            // scanButton
            // 
            this.scanButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.scanButton.Appearance.Options.UseFont = true;
            this.scanButton.ImageOptions.Image = Common.CRM.View.Properties.Resources.scan;
            this.scanButton.Location = new System.Drawing.Point(606, 308);
            this.scanButton.Name = "scanButton";
            this.scanButton.Size = new System.Drawing.Size(115, 23);
            this.scanButton.StyleController = this.layoutControl1;
            this.scanButton.TabIndex = 49;
            this.scanButton.Text = "Skanuj";
            this.scanButton.Click += new System.EventHandler(this.ScanButton_Click);
            // 
            // deleteAttachBtn
            // 
            this.deleteAttachBtn.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.deleteAttachBtn.Appearance.Options.UseFont = true;
            this.deleteAttachBtn.Location = new System.Drawing.Point(652, 280);
            this.deleteAttachBtn.Name = "deleteAttachBtn";
            this.deleteAttachBtn.Size = new System.Drawing.Size(69, 22);
            this.deleteAttachBtn.StyleController = this.layoutControl1;
            this.deleteAttachBtn.TabIndex = 48;
            this.deleteAttachBtn.Text = "Usuń";
            this.deleteAttachBtn.Click += new System.EventHandler(this.DeleteAttachBtn_Click);
            // 
            // addFileBtn
            // 
            this.addFileBtn.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.addFileBtn.Appearance.Options.UseFont = true;
            this.addFileBtn.Location = new System.Drawing.Point(560, 280);
            this.addFileBtn.Name = "addFileBtn";
            this.addFileBtn.Size = new System.Drawing.Size(88, 22);
            this.addFileBtn.StyleController = this.layoutControl1;
            this.addFileBtn.TabIndex = 47;
            this.addFileBtn.Text = "Otwórz plik";
            this.addFileBtn.Click += new System.EventHandler(this.AddFileBtn_Click);
            // 
            // edtLabel
            // 
            this.edtLabel.Location = new System.Drawing.Point(113, 12);
            this.edtLabel.Name = "edtLabel";
            this.edtLabel.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.edtLabel.Properties.Appearance.Options.UseFont = true;
            this.edtLabel.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.edtLabel.Properties.AppearanceDropDown.Options.UseFont = true;
            this.edtLabel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtLabel.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            this.edtLabel.Properties.DisplayMember = "Nazwa";
            this.edtLabel.Properties.NullText = "";
            this.edtLabel.Properties.PopupSizeable = false;
            this.edtLabel.Properties.ShowFooter = false;
            this.edtLabel.Properties.ShowHeader = false;
            this.edtLabel.Properties.ValueMember = "Wartosc";
            this.edtLabel.Size = new System.Drawing.Size(608, 24);
            this.edtLabel.StyleController = this.layoutControl1;
            this.edtLabel.TabIndex = 32;
            // 
            // userEdit
            // 
            this.userEdit.Location = new System.Drawing.Point(113, 40);
            this.userEdit.Name = "userEdit";
            this.userEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.userEdit.Properties.Appearance.Options.UseFont = true;
            this.userEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.userEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.userEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.userEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserName", "Nazwa")});
            this.userEdit.Properties.DataSource = this.userExtBindingSource;
            this.userEdit.Properties.DisplayMember = "UserName";
            this.userEdit.Properties.NullText = "[Wybierz użytkownika]";
            this.userEdit.Properties.ShowFooter = false;
            this.userEdit.Properties.ShowHeader = false;
            this.userEdit.Properties.ValueMember = "User.Name";
            this.userEdit.Size = new System.Drawing.Size(252, 24);
            this.userEdit.StyleController = this.layoutControl1;
            this.userEdit.TabIndex = 31;
            // 
            // userExtBindingSource
            // 
            this.userExtBindingSource.DataSource = typeof(Meltalix.DB.Extensions.UserExt);
            // 
            // createUserEdit
            // 
            this.createUserEdit.Location = new System.Drawing.Point(470, 40);
            this.createUserEdit.Name = "createUserEdit";
            this.createUserEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.createUserEdit.Properties.Appearance.Options.UseFont = true;
            this.createUserEdit.Properties.ReadOnly = true;
            this.createUserEdit.Size = new System.Drawing.Size(251, 24);
            this.createUserEdit.StyleController = this.layoutControl1;
            this.createUserEdit.TabIndex = 44;
            // 
            // remindEdit
            // 
            this.remindEdit.Location = new System.Drawing.Point(470, 68);
            this.remindEdit.Name = "remindEdit";
            this.remindEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.remindEdit.Properties.Appearance.Options.UseFont = true;
            this.remindEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.remindEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.remindEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.remindEdit.Properties.Items.AddRange(new object[] {
            "Nie przypominaj",
            "15 min.",
            "30 min.",
            "45 min.",
            "1 godz."});
            this.remindEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.remindEdit.Size = new System.Drawing.Size(251, 24);
            this.remindEdit.StyleController = this.layoutControl1;
            this.remindEdit.TabIndex = 38;
            // 
            // edtStartDate
            // 
            this.edtStartDate.Active = true;
            this.edtStartDate.DateTime = new System.DateTime(((long)(0)));
            this.edtStartDate.Location = new System.Drawing.Point(111, 67);
            this.edtStartDate.MinimumSize = new System.Drawing.Size(0, 30);
            this.edtStartDate.Name = "edtStartDate";
            this.edtStartDate.ReadOnly = false;
            this.edtStartDate.Size = new System.Drawing.Size(255, 30);
            this.edtStartDate.TabIndex = 42;
            // 
            // edtEndDate
            // 
            this.edtEndDate.Active = true;
            this.edtEndDate.DateTime = new System.DateTime(((long)(0)));
            this.edtEndDate.Location = new System.Drawing.Point(111, 99);
            this.edtEndDate.MinimumSize = new System.Drawing.Size(0, 30);
            this.edtEndDate.Name = "edtEndDate";
            this.edtEndDate.ReadOnly = false;
            this.edtEndDate.Size = new System.Drawing.Size(255, 30);
            this.edtEndDate.TabIndex = 43;
            this.edtEndDate.DateTimeChangeHandler += new Common.Types.Events.DateTimeChangeDelegate(this.EdtEndDate_DateTimeChangeHandler);
            // 
            // statusEdit
            // 
            this.statusEdit.Location = new System.Drawing.Point(113, 132);
            this.statusEdit.Name = "statusEdit";
            this.statusEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.statusEdit.Properties.Appearance.Options.UseFont = true;
            this.statusEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.statusEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.statusEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.statusEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.statusEdit.Size = new System.Drawing.Size(608, 24);
            this.statusEdit.StyleController = this.layoutControl1;
            this.statusEdit.TabIndex = 35;
            // 
            // clientEdit
            // 
            this.clientEdit.Location = new System.Drawing.Point(113, 160);
            this.clientEdit.Name = "clientEdit";
            this.clientEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.clientEdit.Properties.Appearance.Options.UseFont = true;
            this.clientEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.clientEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.clientEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clientEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            this.clientEdit.Properties.DisplayMember = "Nazwa";
            this.clientEdit.Properties.NullText = "Wybierz klienta...";
            this.clientEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSearch;
            this.clientEdit.Properties.ShowFooter = false;
            this.clientEdit.Properties.ShowHeader = false;
            this.clientEdit.Properties.ValueMember = "ID";
            this.clientEdit.Size = new System.Drawing.Size(608, 24);
            this.clientEdit.StyleController = this.layoutControl1;
            this.clientEdit.TabIndex = 41;
            // 
            // opisEdit
            // 
            this.opisEdit.Location = new System.Drawing.Point(12, 208);
            this.opisEdit.Name = "opisEdit";
            this.opisEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.opisEdit.Properties.Appearance.Options.UseFont = true;
            this.opisEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.opisEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.opisEdit.Size = new System.Drawing.Size(709, 68);
            this.opisEdit.StyleController = this.layoutControl1;
            this.opisEdit.TabIndex = 36;
            // 
            // filePathEdit
            // 
            this.filePathEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filePathEdit.Location = new System.Drawing.Point(113, 280);
            this.filePathEdit.Name = "filePathEdit";
            this.filePathEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.filePathEdit.Properties.Appearance.Options.UseFont = true;
            this.filePathEdit.Properties.ReadOnly = true;
            this.filePathEdit.Size = new System.Drawing.Size(443, 24);
            this.filePathEdit.StyleController = this.layoutControl1;
            this.filePathEdit.TabIndex = 37;
            // 
            // Root
            // 
            this.Root.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            this.Root.AppearanceItemCaption.Options.UseFont = true;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem9,
            this.layoutControlItem13,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem6,
            this.layoutControlItem12,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem5,
            this.layoutControlItem14,
            this.layoutControlItem11,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layoutControlItem7});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(733, 419);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.edtLabel;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem3.CustomizationFormText = "Zadanie:";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(713, 28);
            this.layoutControlItem3.Text = "Zadanie:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(98, 17);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.userEdit;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem2.CustomizationFormText = "Użytkownik:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(357, 28);
            this.layoutControlItem2.Text = "Użytkownik:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(98, 17);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.createUserEdit;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem1.CustomizationFormText = "Utworzone przez:";
            this.layoutControlItem1.Location = new System.Drawing.Point(357, 28);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(356, 28);
            this.layoutControlItem1.Text = "Utworzone przez:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(98, 17);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.remindEdit;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem9.CustomizationFormText = "Przypomnij przed:";
            this.layoutControlItem9.Location = new System.Drawing.Point(357, 56);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(356, 32);
            this.layoutControlItem9.Text = "Przypomnij przed:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(98, 17);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.edtStartDate;
            this.layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem13.CustomizationFormText = "Początek:";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(301, 32);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 1, 1, 1);
            this.layoutControlItem13.Size = new System.Drawing.Size(357, 32);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Początek:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(98, 17);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.edtEndDate;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem4.CustomizationFormText = "Koniec:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 88);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(301, 32);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 1, 1, 1);
            this.layoutControlItem4.Size = new System.Drawing.Size(357, 32);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Koniec:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(98, 17);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(357, 88);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(356, 32);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.statusEdit;
            this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem6.CustomizationFormText = "Status:";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(713, 28);
            this.layoutControlItem6.Text = "Status:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(98, 17);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.clientEdit;
            this.layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem12.CustomizationFormText = "Klient:";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 148);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(713, 28);
            this.layoutControlItem12.Text = "Klient:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(98, 17);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.filePathEdit;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem8.CustomizationFormText = "Plik:";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 268);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(548, 28);
            this.layoutControlItem8.Text = "Plik:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(98, 17);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.addFileBtn;
            this.layoutControlItem10.Location = new System.Drawing.Point(548, 268);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(92, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(92, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(92, 28);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.deleteAttachBtn;
            this.layoutControlItem5.Location = new System.Drawing.Point(640, 268);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(73, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(73, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(73, 28);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.scanButton;
            this.layoutControlItem14.Location = new System.Drawing.Point(594, 296);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(119, 27);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(119, 27);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(119, 27);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.chooseFileButton;
            this.layoutControlItem11.Location = new System.Drawing.Point(465, 296);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(129, 27);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(129, 27);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(129, 27);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 323);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(713, 76);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 296);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(465, 27);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.opisEdit;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem7.CustomizationFormText = "Opis:";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 176);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 92);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(72, 92);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(713, 92);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Opis:";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(98, 17);
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // AppiontmentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "AppiontmentView";
            this.Size = new System.Drawing.Size(733, 419);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userExtBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createUserEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remindEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filePathEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
