/*
 * A dialog that collects the settings for an automatic invoicing run: issue date, payment due
 * date, billing month and payment method. It also shows how many counterparties are flagged for
 * automatic invoices. The constructor presets the month editor. LoadForm fills the invoice count
 * and the payment-method choices. IsFormValid marks bad fields on the base dialog's error
 * provider. OnOkClick copies the editor values into the public properties, which keep their
 * defaults until OK is pressed.
 */
using System;
using System.Windows.Forms;
using Common.UI.Dialogs;
using Meltalix.Data.Interfaces;
using System.Linq;
using Common.Functions;

namespace Common.CRM.View.Dialogs
{
    public class FaktobotOptionsDialog : BaseOkCancelDialog
    {
        public DateTime DataWystawienia { get; private set; }
        public DateTime TerminPlatnosci { get; private set; }
        public DateTime OkresFvat { get; private set; }
        public string FormaPlatnosci { get; protected set; } = string.Empty;
        /// <summary>
        /// Source of the payment-method list that LoadForm loads into the combo.
        /// </summary>
        private readonly IProgramFKClass program;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.TextEdit iloscEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.DateEdit terminPlatnosciEdit;
        private DevExpress.XtraEditors.DateEdit dataWystawieniaEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Common.Types.MonthYearEdit okresEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ComboBoxEdit formaPlatnEdit;

        public FaktobotOptionsDialog(IProgramFKClass program)
        {
            this.program = program;
            InitializeComponent();
            // Presets the billing month from the current date before the form loads, so the month
            // editor is not left empty.
            okresEdit.DateTime = Common.Functions.CustomDateTime.FirstMonthDay(DateTime.Now);
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // Counts counterparties whose WystawiajFakturyAuto flag is true and shows the number
            // in the read-only editor.
            iloscEdit.Text = Context.DbSession.Query<Meltalix.DB.Model.Kontrahenci>().Where(x => x.WystawiajFakturyAuto == true).Count().ToString();
            // Appends the choices to the combo, whose list the designer leaves empty.
            formaPlatnEdit.Properties.Items.AddRange(program.FormyPlatnosci);
        }

        protected override bool IsFormValid()
        {
            // Clears errors left from an earlier attempt; otherwise HasErrors could stay true
            // after the user corrects a field.
            m_ErrorProvider.ClearErrors();
            if (okresEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(okresEdit, "Wybierz za jaki miesiąc wystawiane są faktury");
            }
            if (dataWystawieniaEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(dataWystawieniaEdit, "Wpisz datę wystawienia");
            }
            if (terminPlatnosciEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(terminPlatnosciEdit, "Wpisz termin płatności");
            }
            // Equal dates pass. For example, an issue date of the 10th with a due date of the 10th
            // is valid, but a due date of the 9th is rejected.
            if (terminPlatnosciEdit.DateTime < dataWystawieniaEdit.DateTime)
            {
                m_ErrorProvider.SetError(terminPlatnosciEdit, "Termin płatności musi być większy od daty wystawienia");
            }
            // The combo's text editor is disabled, so its text can only come from a list choice.
            if (string.IsNullOrEmpty(formaPlatnEdit.Text))
            {
                m_ErrorProvider.SetError(formaPlatnEdit, "Wybierz formę płatności");
            }
            // No check returns early, so every invalid field is marked in one pass.
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // The properties are filled only after base.OnOkClick has run.
            DataWystawienia = dataWystawieniaEdit.DateTime;
            TerminPlatnosci = terminPlatnosciEdit.DateTime;
            OkresFvat = okresEdit.DateTime;
            FormaPlatnosci = formaPlatnEdit.Text;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks five label-and-editor rows from the top: the count, the month, the issue date,
        /// the due date and the payment method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaktobotOptionsDialog));
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            okresEdit = new Common.Types.MonthYearEdit();
            terminPlatnosciEdit = new DevExpress.XtraEditors.DateEdit();
            dataWystawieniaEdit = new DevExpress.XtraEditors.DateEdit();
            iloscEdit = new DevExpress.XtraEditors.TextEdit();
            formaPlatnEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(mainPanel)).BeginInit();
            mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl2)).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(okresEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(okresEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(terminPlatnosciEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(terminPlatnosciEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataWystawieniaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataWystawieniaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(iloscEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(formaPlatnEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(layoutControl2);
            mainPanel.Size = new System.Drawing.Size(422, 182);
            // 
            // ribbonControl1
            // 
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.OptionsPageCategories.ShowCaptions = false;
            ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            ribbonControl1.SearchEditItem.EditWidth = 150;
            ribbonControl1.SearchEditItem.Id = -5000;
            ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.Size = new System.Drawing.Size(446, 37);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(okresEdit);
            layoutControl2.Controls.Add(terminPlatnosciEdit);
            layoutControl2.Controls.Add(dataWystawieniaEdit);
            layoutControl2.Controls.Add(iloscEdit);
            layoutControl2.Controls.Add(formaPlatnEdit);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(0, 0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = Root;
            layoutControl2.Size = new System.Drawing.Size(422, 182);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // okresEdit
            // 
            okresEdit.EditValue = null;
            okresEdit.Location = new System.Drawing.Point(181, 40);
            okresEdit.MenuManager = ribbonControl1;
            okresEdit.Name = "okresEdit";
            okresEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            okresEdit.Properties.Appearance.Options.UseFont = true;
            okresEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            okresEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            okresEdit.Properties.Mask.EditMask = "y";
            okresEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            okresEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
            okresEdit.Size = new System.Drawing.Size(229, 24);
            okresEdit.StyleController = layoutControl2;
            okresEdit.TabIndex = 8;
            // 
            // terminPlatnosciEdit
            // 
            terminPlatnosciEdit.EditValue = null;
            terminPlatnosciEdit.Location = new System.Drawing.Point(181, 96);
            terminPlatnosciEdit.MenuManager = ribbonControl1;
            terminPlatnosciEdit.Name = "terminPlatnosciEdit";
            terminPlatnosciEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            terminPlatnosciEdit.Properties.Appearance.Options.UseFont = true;
            terminPlatnosciEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            terminPlatnosciEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            terminPlatnosciEdit.Size = new System.Drawing.Size(229, 24);
            terminPlatnosciEdit.StyleController = layoutControl2;
            terminPlatnosciEdit.TabIndex = 6;
            // 
            // dataWystawieniaEdit
            // 
            dataWystawieniaEdit.EditValue = null;
            dataWystawieniaEdit.Location = new System.Drawing.Point(181, 68);
            dataWystawieniaEdit.MenuManager = ribbonControl1;
            dataWystawieniaEdit.Name = "dataWystawieniaEdit";
            dataWystawieniaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            dataWystawieniaEdit.Properties.Appearance.Options.UseFont = true;
            dataWystawieniaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dataWystawieniaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dataWystawieniaEdit.Size = new System.Drawing.Size(229, 24);
            dataWystawieniaEdit.StyleController = layoutControl2;
            dataWystawieniaEdit.TabIndex = 5;
            // 
            // iloscEdit
            // 
            iloscEdit.EditValue = "0";
            iloscEdit.Location = new System.Drawing.Point(181, 12);
            iloscEdit.MenuManager = ribbonControl1;
            iloscEdit.Name = "iloscEdit";
            iloscEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            iloscEdit.Properties.Appearance.Options.UseFont = true;
            iloscEdit.Properties.Appearance.Options.UseTextOptions = true;
            iloscEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            iloscEdit.Properties.ReadOnly = true;
            iloscEdit.Size = new System.Drawing.Size(229, 24);
            iloscEdit.StyleController = layoutControl2;
            iloscEdit.TabIndex = 4;
            // 
            // formaPlatnEdit
            // 
            formaPlatnEdit.EditValue = "";
            formaPlatnEdit.Location = new System.Drawing.Point(181, 124);
            formaPlatnEdit.MenuManager = ribbonControl1;
            formaPlatnEdit.Name = "formaPlatnEdit";
            formaPlatnEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            formaPlatnEdit.Properties.Appearance.Options.UseFont = true;
            formaPlatnEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            formaPlatnEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            formaPlatnEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            formaPlatnEdit.Properties.NullText = "[EditValue is null]";
            formaPlatnEdit.Properties.PopupSizeable = true;
            formaPlatnEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            formaPlatnEdit.Size = new System.Drawing.Size(229, 24);
            formaPlatnEdit.StyleController = layoutControl2;
            formaPlatnEdit.TabIndex = 9;
            // 
            // Root
            // 
            Root.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            Root.AppearanceItemCaption.Options.UseFont = true;
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1,
                emptySpaceItem1,
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem5,
                layoutControlItem4});
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(422, 182);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = iloscEdit;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(402, 28);
            layoutControlItem1.Text = "Ilość faktur do wystawienia:";
            layoutControlItem1.TextSize = new System.Drawing.Size(166, 18);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 140);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(402, 22);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = dataWystawieniaEdit;
            layoutControlItem2.Location = new System.Drawing.Point(0, 56);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(402, 28);
            layoutControlItem2.Text = "Data wystawienia faktur:";
            layoutControlItem2.TextSize = new System.Drawing.Size(166, 18);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = terminPlatnosciEdit;
            layoutControlItem3.Location = new System.Drawing.Point(0, 84);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(402, 28);
            layoutControlItem3.Text = "Termin płatności:";
            layoutControlItem3.TextSize = new System.Drawing.Size(166, 18);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = okresEdit;
            layoutControlItem5.Location = new System.Drawing.Point(0, 28);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(402, 28);
            layoutControlItem5.Text = "Faktury za miesiąc:";
            layoutControlItem5.TextSize = new System.Drawing.Size(166, 18);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = formaPlatnEdit;
            layoutControlItem4.Location = new System.Drawing.Point(0, 112);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(402, 28);
            layoutControlItem4.Text = "Forma płatności:";
            layoutControlItem4.TextSize = new System.Drawing.Size(166, 18);
            // 
            // FaktobotOptionsDialog
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(446, 299);
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FaktobotOptionsDialog.IconOptions.Icon")));
            IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("FaktobotOptionsDialog.IconOptions.Image")));
            Name = "FaktobotOptionsDialog";
            Text = "Faktobot - opcje";
            ((System.ComponentModel.ISupportInitialize)(mainPanel)).EndInit();
            mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl2)).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(okresEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(okresEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(terminPlatnosciEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(terminPlatnosciEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataWystawieniaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataWystawieniaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(iloscEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(formaPlatnEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
