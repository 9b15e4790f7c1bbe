/*
 * Lets the user pick an accounting-office contractor from a lookup list and stores its ID as a
 * configuration value. LoadData fills the list with contractors of that type and preselects the
 * one held in the shared context. SaveData checks that a choice exists, writes the ID, then
 * updates the context's entry.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Core.Attributes;
using Common.Enums;
using Common.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Meltalix.Lang;
using Meltalix.DB;
using Meltalix.DB.Model;

namespace Common.Core.View.Configuration.Controls
{
    [ConfigurationAttribute("PodstawoweConfigView", false, 0, 7, false)]
    public class PodstawoweConfigView : BaseConfigControl
    {
        private IContainer components;
        private LayoutControl layoutControl2;
        private LayoutControlGroup layoutControlGroup1;
        private EmptySpaceItem emptySpaceItem1;
        private LookUpEdit biuroEdit;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem2;

        public PodstawoweConfigView()
        {
            InitializeComponent();
        }

        public override void LoadData()
        {
            base.LoadData();
            biuroEdit.Properties.DataSource =
                DataLoaders.LoadKontrahenci(context.DbSession, true, false, TypPodmiotuDB.BiuroRachunkowe);
            // Initialises the editor against the new data source before EditValue is assigned.
            biuroEdit.Properties.ForceInitialize();
            if (context.BiuroRachunkowe != null)
            {
                // ValueMember is "ID", so the editor holds the contractor ID while showing
                // OptimaLogin.
                biuroEdit.EditValue = context.BiuroRachunkowe.ID;
            }
        }

        private bool ValidData()
        {
            m_ErrorProvider.ClearErrors();
            // EditValue stays null until a row is chosen, and NullText is shown meanwhile.
            if (biuroEdit.EditValue==null)
                m_ErrorProvider.SetError(biuroEdit, MainLang.select_db_accounting);

            return !m_ErrorProvider.HasErrors;
        }


        protected override void SaveData()
        {
            base.SaveData();
            // base.SaveData has already run, but when validation fails nothing is written and the
            // error stays on the editor.
            if (!ValidData())
                return;
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.BiuroRachunkoweID, biuroEdit.EditValue, context.DbSession);
            // The cast gives null if the selected row is not a Kontrahenci.
            context.BiuroRachunkowe = biuroEdit.GetSelectedDataRow() as Kontrahenci;
            CommonDialogs.MessageBoxInfo(MainLang.data_saved);
        }

        protected override void InitLang()
        {
            base.InitLang();
            resLoader.ProcessLayoutControlGroup(layoutControlGroup1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl2 = new LayoutControl();
            this.biuroEdit = new LookUpEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            ((ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((ISupportInitialize)(this.biuroEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.layoutControl2);
            this.panelControl1.Size = new Size(572, 450);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.biuroEdit);
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Location = new Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new Size(572, 450);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // biuroEdit
            // 
            this.biuroEdit.Location = new Point(160, 12);
            this.biuroEdit.Name = "biuroEdit";
            this.biuroEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.75F);
            this.biuroEdit.Properties.Appearance.Options.UseFont = true;
            this.biuroEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.75F);
            this.biuroEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.biuroEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.biuroEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("OptimaLogin", "OptimaLogin")});
            this.biuroEdit.Properties.ContextImageOptions.Image = Properties.Resources._6;
            this.biuroEdit.Properties.DisplayMember = "OptimaLogin";
            this.biuroEdit.Properties.ImmediatePopup = true;
            this.biuroEdit.Properties.NullText = "Wybierz klienta....";
            this.biuroEdit.Properties.PopupFilterMode = PopupFilterMode.StartsWith;
            this.biuroEdit.Properties.SearchMode = SearchMode.OnlyInPopup;
            this.biuroEdit.Properties.ShowFooter = false;
            this.biuroEdit.Properties.ShowHeader = false;
            this.biuroEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            this.biuroEdit.Properties.ValueMember = "ID";
            this.biuroEdit.Size = new Size(390, 24);
            this.biuroEdit.StyleController = this.layoutControl2;
            this.biuroEdit.TabIndex = 14;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceItemCaption.Font = new Font("Ubuntu Light", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.emptySpaceItem1,
                this.layoutControlItem1,
                this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(572, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 28);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(542, 402);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.biuroEdit;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MaxSize = new Size(542, 28);
            this.layoutControlItem1.MinSize = new Size(542, 28);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(542, 28);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Baza biura rachunkowego:";
            this.layoutControlItem1.TextSize = new Size(145, 17);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(542, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(10, 430);
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // PodstawoweConfigView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "PodstawoweConfigView";
            this.Size = new Size(666, 479);
            ((ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.biuroEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
