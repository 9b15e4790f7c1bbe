/*
 * Creates or edits a RejestrCzynnosciKnt record that links a client and a price-list entry to a
 * time span and a value. LoadForm fills the client lookup and the active price-list lookup from
 * Context.DbSession. In edit mode it then copies the record into the editors; otherwise it sets a
 * 15-minute window ending now. Picking a price-list entry sets cena_jedn, is_cennik_calc and
 * is_free, which CalcKwota combines with the start and end times to refill the amount and
 * duration. OnOkClick validates the form, writes the editors into the record inside a transaction,
 * commits, and exposes the saved record and its client.
 */
using Common.Enums;
using Common.Types.Events;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors.Controls;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Common.Functions.Converters;

namespace Common.CRM.View.Dialogs
{
    public class CzynnosciDodatkoweDialog : BaseOkCancelDialog
    {
        private RejestrCzynnosciKnt _event;
        /// <summary>
        /// True when a record was passed in. It selects the form title, loads the existing values,
        /// and makes OnOkClick update that record instead of creating a new one.
        /// </summary>
        private readonly bool edit;
        /// <summary>
        /// Price per unit of czas_trwania. For hourly entries it is the rate per minute; for
        /// service entries it is the whole price.
        /// </summary>
        private decimal cena_jedn = 0;
        /// <summary>
        /// Minutes between start and end when is_cennik_calc is set, otherwise 1. OnOkClick saves
        /// it as CzasTrwania.
        /// </summary>
        int czas_trwania = 1;
        bool is_cennik_calc = true;
        /// <summary>
        /// Set for operating-cost entries, which ValidFormData lets through with a zero amount.
        /// </summary>
        bool is_free = false;
        private IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private Common.Types.DateTimeControl dataEndEdit;
        private Common.Types.DateTimeControl dataStartEdit;
        private DevExpress.XtraEditors.LookUpEdit clientEdit;
        private DevExpress.XtraEditors.LookUpEdit cennikEdit;
        private DevExpress.XtraEditors.TextEdit kwotaEdit;
        private DevExpress.XtraEditors.TextEdit timeEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        public RejestrCzynnosciKnt RejestrCzynnosciDod => _event;
        public Kontrahenci Klient { get; private set; }
        public CzynnosciDodatkoweDialog(RejestrCzynnosciKnt _event)
        {
            this._event = _event;
            this.edit = _event != null;
            InitializeComponent();
        }
        protected override void LoadForm()
        {
            base.LoadForm();
            LoadDataSource();
            if (edit)
            {
                this.Text = "Edycja usługę dla klienta [" + _event.Cennik.Nazwa + "]";
                SetItemValues();
            }
            else
            {
                this.Text = "Nowa usługa dla klienta";
                dataEndEdit.DateTime = DateTime.Now;
                dataStartEdit.DateTime = DateTime.Now.AddMinutes(-15);
            }
        }
        private void LoadDataSource()
        {
            // Without a session both lookups stay empty.
            if (Context.DbSession == null) return;
            clientEdit.Properties.DataSource = DataLoaders.LoadKontrahenci(Context.DbSession, true);
            clientEdit.Properties.ForceInitialize();
            // Only active price-list entries are offered for selection.
            cennikEdit.Properties.DataSource = Context.DbSession.Query<Cennik>().Where(q => q.Aktywne).ToArray();
            cennikEdit.Properties.ForceInitialize();
        }
        private void SetItemValues()
        {
            // cennikEdit is set before the dates and the amount. Its EditValueChanged handler
            // moves the end time and recomputes the amount, so the stored values applied next
            // overwrite what it produced.
            clientEdit.EditValue = _event.Kontrahenci.ID;
            cennikEdit.EditValue = _event.Cennik.ID;
            dataStartEdit.DateTime = _event.Start;
            if (_event.Stop.HasValue)
                dataEndEdit.DateTime = _event.Stop.Value;
            kwotaEdit.Text = _event.Wartosc.ToString();
        }
        private bool ValidFormData()
        {
            m_ErrorProvider.ClearErrors();
            if (clientEdit.EditValue == null)
                m_ErrorProvider.SetError(clientEdit, MainLang.select_customer);
            if (cennikEdit.EditValue == null)
                m_ErrorProvider.SetError(cennikEdit, MainLang.select_items_price);
            // The amount must be positive unless the selected entry is an operating cost.
            if(kwotaEdit.Text.StringToDecimal() <= 0 && !is_free)
                m_ErrorProvider.SetError(kwotaEdit, "Wprowadź wartość usługi");
            return !m_ErrorProvider.HasErrors;
        }
        /// <summary>
        /// Obliczenie kwoty usługi
        /// </summary>
        private void CalcKwota()
        {
            // Worked example: an hourly entry at 90 gives cena_jedn 1.5. From 10:00 to 10:40 the
            // span is 40 minutes, so the amount is 60.00 and the duration shows "40 min.". A
            // service entry uses czas_trwania 1, so the amount is its full price.
            double timespan = (dataEndEdit.DateTime - dataStartEdit.DateTime).TotalMinutes;
            czas_trwania = is_cennik_calc ? Convert.ToInt32(timespan) : 1;
            kwotaEdit.Text = Math.Round(Convert.ToDecimal(czas_trwania) * cena_jedn, 2).ToString();
            timeEdit.Text = Math.Round(timespan, 0).ToString() + " min.";
        }
        protected override void OnOkClick()
        {
            if (!ValidFormData())
            {
                CommonDialogs.MessageBoxInfo(MainLang.error_form);
                return;
            }

            using (var transaction = Context.DbSession.BeginTransaction())
            {
                // In edit mode the loaded entity is changed in place and saved with SaveOrUpdate.
                if (!this.edit)
                    _event = new RejestrCzynnosciKnt();

                _event.Cennik = cennikEdit.GetSelectedDataRow() as Cennik;
                _event.CzasTrwania = czas_trwania;
                _event.Kontrahenci = clientEdit.GetSelectedDataRow() as Kontrahenci;
                // Okres keeps only the calendar date of the start time.
                _event.Okres = dataStartEdit.DateTime.Date;
                _event.Start = dataStartEdit.DateTime;
                // Stop is written only while the end editor is active. Service entries deactivate
                // that editor, so Stop is left unchanged.
                if (dataEndEdit.Active)
                    _event.Stop = dataEndEdit.DateTime;
                _event.Users = Context.LoginUser;
                // The saved value is taken from the text box, so a manual edit made after
                // CalcKwota is kept.
                _event.Wartosc = kwotaEdit.Text.StringToDecimal();
                Context.DbSession.SaveOrUpdate(_event);
                transaction.Commit();

                Klient = _event.Kontrahenci;
                DialogResult = DialogResult.OK;
            }
        }
        private void CennikEdit_EditValueChanged(object sender, EventArgs e)
        {
            var cennik = cennikEdit.GetSelectedDataRow() as Cennik;
            if (cennik == null) return;
            // Each new selection resets the end time to 15 minutes after the start.
            this.dataEndEdit.DateTime = dataStartEdit.DateTime.AddMinutes(15);
            switch ((JednostkaMiary)cennik.JednMiary)
            {
                case JednostkaMiary.Usluga:
                    this.dataEndEdit.Active = false;
                    this.is_cennik_calc = false;
                    this.cena_jedn = cennik.Wartosc;
                    break;
                case JednostkaMiary.Godzina:
                    this.dataEndEdit.Active = true;
                    this.is_cennik_calc = true;
                    // The hourly rate is turned into a per-minute rate to match czas_trwania,
                    // which is counted in minutes.
                    this.cena_jedn = cennik.Wartosc / 60;
                    break;
            }
            // The amount row is hidden for operating costs and shown for additional costs. Other
            // types leave its visibility as it was.
            if (cennik.Typ == (int)TypCennika.KosztyOperacyjne)
                layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            else if (cennik.Typ == (int)TypCennika.KosztDodatkowy)
                layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            is_free = cennik.Typ == (int)TypCennika.KosztyOperacyjne;
            CalcKwota();
        }
        /// <summary>
        /// Both the start and the end editors are wired to this handler, so changing either one
        /// recomputes the amount and duration.
        /// </summary>
        private void DataStartEdit_DateTimeChangeHandler(DateTimeChangeEvent e)
        {
            CalcKwota();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.dataEndEdit = new Common.Types.DateTimeControl();
            this.dataStartEdit = new Common.Types.DateTimeControl();
            this.clientEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.cennikEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.kwotaEdit = new DevExpress.XtraEditors.TextEdit();
            this.timeEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((ISupportInitialize)(this.clientEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.cennikEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.kwotaEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.layoutControl2);
            this.mainPanel.Size = new Size(554, 233);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Margin = new Padding(4, 4, 4, 4);
            this.ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbonControl1.SearchEditItem.EditWidth = 150;
            this.ribbonControl1.SearchEditItem.Id = -5000;
            this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.dataEndEdit);
            this.layoutControl2.Controls.Add(this.dataStartEdit);
            this.layoutControl2.Controls.Add(this.clientEdit);
            this.layoutControl2.Controls.Add(this.cennikEdit);
            this.layoutControl2.Controls.Add(this.kwotaEdit);
            this.layoutControl2.Controls.Add(this.timeEdit);
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Location = new Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new Size(554, 233);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // dataEndEdit
            // 
            this.dataEndEdit.Active = true;
            this.dataEndEdit.DateTime = new DateTime(((long)(0)));
            this.dataEndEdit.Location = new Point(124, 110);
            this.dataEndEdit.MinimumSize = new Size(0, 30);
            this.dataEndEdit.Name = "dataEndEdit";
            this.dataEndEdit.ReadOnly = false;
            this.dataEndEdit.Size = new Size(418, 38);
            this.dataEndEdit.TabIndex = 8;
            this.dataEndEdit.DateTimeChangeHandler += new DateTimeChangeDelegate(this.DataStartEdit_DateTimeChangeHandler);
            // 
            // dataStartEdit
            // 
            this.dataStartEdit.Active = true;
            this.dataStartEdit.DateTime = new DateTime(((long)(0)));
            this.dataStartEdit.Location = new Point(124, 68);
            this.dataStartEdit.MinimumSize = new Size(0, 30);
            this.dataStartEdit.Name = "dataStartEdit";
            this.dataStartEdit.ReadOnly = false;
            this.dataStartEdit.Size = new Size(418, 38);
            this.dataStartEdit.TabIndex = 7;
            this.dataStartEdit.DateTimeChangeHandler += new DateTimeChangeDelegate(this.DataStartEdit_DateTimeChangeHandler);
            // 
            // clientEdit
            // 
            this.clientEdit.Location = new Point(124, 12);
            this.clientEdit.Name = "clientEdit";
            this.clientEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.clientEdit.Properties.Appearance.Options.UseFont = true;
            this.clientEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.749999F);
            this.clientEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.clientEdit.Properties.AppearanceDropDownHeader.Font = new Font("Ubuntu Light", 8.999999F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.clientEdit.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.clientEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.clientEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("OptimaLogin", "Nazwa FK"),
            new LookUpColumnInfo("Nazwa", "Nazwa")});
            this.clientEdit.Properties.DisplayMember = "OptimaLogin";
            this.clientEdit.Properties.NullText = "Wybierz klienta...";
            this.clientEdit.Properties.ShowFooter = false;
            this.clientEdit.Properties.ValueMember = "ID";
            this.clientEdit.Size = new Size(418, 24);
            this.clientEdit.StyleController = this.layoutControl2;
            this.clientEdit.TabIndex = 5;
            // 
            // cennikEdit
            // 
            this.cennikEdit.Location = new Point(124, 40);
            this.cennikEdit.Name = "cennikEdit";
            this.cennikEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999F);
            this.cennikEdit.Properties.Appearance.Options.UseFont = true;
            this.cennikEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.749999F);
            this.cennikEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cennikEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cennikEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Nazwa", "Nazwa")});
            this.cennikEdit.Properties.DisplayMember = "Nazwa";
            this.cennikEdit.Properties.NullText = "Wybierz nazwę usługi...";
            this.cennikEdit.Properties.ShowFooter = false;
            this.cennikEdit.Properties.ValueMember = "ID";
            this.cennikEdit.Size = new Size(418, 24);
            this.cennikEdit.StyleController = this.layoutControl2;
            this.cennikEdit.TabIndex = 6;
            this.cennikEdit.EditValueChanged += new EventHandler(this.CennikEdit_EditValueChanged);
            // 
            // kwotaEdit
            // 
            this.kwotaEdit.EditValue = "0";
            this.kwotaEdit.Location = new Point(124, 152);
            this.kwotaEdit.Name = "kwotaEdit";
            this.kwotaEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999F);
            this.kwotaEdit.Properties.Appearance.Options.UseFont = true;
            this.kwotaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.kwotaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.kwotaEdit.Properties.Mask.EditMask = "f2";
            this.kwotaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.kwotaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.kwotaEdit.Size = new Size(418, 24);
            this.kwotaEdit.StyleController = this.layoutControl2;
            this.kwotaEdit.TabIndex = 8;
            // 
            // timeEdit
            // 
            this.timeEdit.Location = new Point(124, 180);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999F);
            this.timeEdit.Properties.Appearance.Options.UseFont = true;
            this.timeEdit.Properties.ReadOnly = true;
            this.timeEdit.Size = new Size(418, 24);
            this.timeEdit.StyleController = this.layoutControl2;
            this.timeEdit.TabIndex = 9;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Font = new Font("Ubuntu Light", 8.999999F, FontStyle.Bold);
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new Size(554, 233);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.clientEdit;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(534, 28);
            this.layoutControlItem1.Text = "Klient:";
            this.layoutControlItem1.TextSize = new Size(109, 17);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cennikEdit;
            this.layoutControlItem3.CustomizationFormText = "Nazwa usługi:";
            this.layoutControlItem3.Location = new Point(0, 28);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(534, 28);
            this.layoutControlItem3.Text = "Nazwa usługi:";
            this.layoutControlItem3.TextSize = new Size(109, 17);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dataStartEdit;
            this.layoutControlItem2.Location = new Point(0, 56);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(534, 42);
            this.layoutControlItem2.Text = "Początek usługi:";
            this.layoutControlItem2.TextSize = new Size(109, 17);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dataEndEdit;
            this.layoutControlItem4.Location = new Point(0, 98);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(534, 42);
            this.layoutControlItem4.Text = "Zakończenie usługi:";
            this.layoutControlItem4.TextSize = new Size(109, 17);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.kwotaEdit;
            this.layoutControlItem5.CustomizationFormText = "Kwota:";
            this.layoutControlItem5.Location = new Point(0, 140);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(534, 28);
            this.layoutControlItem5.Text = "Kwota:";
            this.layoutControlItem5.TextSize = new Size(109, 17);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.timeEdit;
            this.layoutControlItem6.CustomizationFormText = "Czas trwania:";
            this.layoutControlItem6.Location = new Point(0, 168);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(534, 28);
            this.layoutControlItem6.Text = "Czas trwania:";
            this.layoutControlItem6.TextSize = new Size(109, 17);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 196);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(534, 17);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // CzynnosciDodatkoweDialog
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(578, 345);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "CzynnosciDodatkoweDialog";
            this.Text = "CzynnosciDodatkoweDialog";
            ((ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.clientEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.cennikEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.kwotaEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
