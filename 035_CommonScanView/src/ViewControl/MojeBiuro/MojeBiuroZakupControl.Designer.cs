namespace Common.Scan.View.ViewControl.MojeBiuro
{
    partial class MojeBiuroZakupControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MojeBiuroZakupControl));
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.odliczenieEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schematItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fvatNrEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrRejEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczajPoZaplaceniuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dniEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjaVatBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uwagiEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.odliczenieEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // currencyItem
            // 
            this.currencyItem.Mask.EditMask = "f2";
            this.currencyItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currencyItem.Mask.UseMaskAsDisplayFormat = true;
            // 
            // stawkaVatItem
            // 
            this.stawkaVatItem.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.stawkaVatItem.Appearance.Options.UseFont = true;
            this.stawkaVatItem.Appearance.Options.UseTextOptions = true;
            this.stawkaVatItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stawkaVatItem.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.stawkaVatItem.AppearanceDropDown.Options.UseFont = true;
            this.stawkaVatItem.AppearanceDropDown.Options.UseTextOptions = true;
            this.stawkaVatItem.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl2.CaptionImageOptions.Image")));
            this.groupControl2.Size = new System.Drawing.Size(674, 194);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup3.Size = new System.Drawing.Size(670, 167);
            // 
            // opisEdit
            // 
            this.opisEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.opisEdit.Properties.Appearance.Options.UseFont = true;
            this.opisEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.opisEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            // 
            // fvatNrEdit
            // 
            this.fvatNrEdit.Location = new System.Drawing.Point(79, 7);
            this.fvatNrEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.fvatNrEdit.Properties.Appearance.Options.UseFont = true;
            this.fvatNrEdit.Size = new System.Drawing.Size(419, 26);
            // 
            // nrRejEdit
            // 
            this.nrRejEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.nrRejEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // kategoriaEdit
            // 
            this.kategoriaEdit.Location = new System.Drawing.Point(79, 37);
            this.kategoriaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.kategoriaEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.kategoriaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.kategoriaEdit.Size = new System.Drawing.Size(305, 26);
            // 
            // dataOtrzymaniaEdit
            // 
            this.dataOtrzymaniaEdit.EditValue = null;
            this.dataOtrzymaniaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dataOtrzymaniaEdit.Properties.Appearance.Options.UseFont = true;
            this.dataOtrzymaniaEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataOtrzymaniaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataOtrzymaniaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // dataWystawieniaEdit
            // 
            this.dataWystawieniaEdit.EditValue = null;
            this.dataWystawieniaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dataWystawieniaEdit.Properties.Appearance.Options.UseFont = true;
            this.dataWystawieniaEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataWystawieniaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataWystawieniaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // odliczajPoZaplaceniuEdit
            // 
            this.odliczajPoZaplaceniuEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.odliczajPoZaplaceniuEdit.Properties.Appearance.Options.UseFont = true;
            this.odliczajPoZaplaceniuEdit.Size = new System.Drawing.Size(212, 20);
            // 
            // dataZaplatyEdit
            // 
            this.dataZaplatyEdit.EditValue = null;
            this.dataZaplatyEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dataZaplatyEdit.Properties.Appearance.Options.UseFont = true;
            this.dataZaplatyEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataZaplatyEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataZaplatyEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // terminEdit
            // 
            this.terminEdit.EditValue = null;
            this.terminEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.terminEdit.Properties.Appearance.Options.UseFont = true;
            this.terminEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.terminEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.terminEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // dniEdit
            // 
            this.dniEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dniEdit.Properties.Appearance.Options.UseFont = true;
            this.dniEdit.Properties.Mask.EditMask = "f0";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.layoutControl2);
            this.panelControl3.Location = new System.Drawing.Point(12, 194);
            this.panelControl3.Size = new System.Drawing.Size(656, 560);
            // 
            // uwagiEdit
            // 
            this.uwagiEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uwagiEdit.Properties.Appearance.Options.UseFont = true;
            this.uwagiEdit.Size = new System.Drawing.Size(612, 178);
            // 
            // dataKursyEdit
            // 
            this.dataKursyEdit.EditValue = null;
            this.dataKursyEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dataKursyEdit.Properties.Appearance.Options.UseFont = true;
            this.dataKursyEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataKursyEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataKursyEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // walutaEdit
            // 
            this.walutaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.walutaEdit.Properties.Appearance.Options.UseFont = true;
            this.walutaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.walutaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoScroll = false;
            this.layoutControl2.Controls.Add(this.odliczenieEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup5;
            this.layoutControl2.Size = new System.Drawing.Size(656, 93);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // odliczenieEdit
            // 
            this.odliczenieEdit.EditValue = "całkowite";
            this.odliczenieEdit.Location = new System.Drawing.Point(71, 2);
            this.odliczenieEdit.Name = "odliczenieEdit";
            this.odliczenieEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.odliczenieEdit.Properties.Appearance.Options.UseFont = true;
            this.odliczenieEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.odliczenieEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.odliczenieEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.odliczenieEdit.Properties.Items.AddRange(new object[] {
            "całkowite",
            "proporcjonalne",
            "bez odliczenia"});
            this.odliczenieEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.odliczenieEdit.Size = new System.Drawing.Size(583, 26);
            this.odliczenieEdit.StyleController = this.layoutControl2;
            this.odliczenieEdit.TabIndex = 5;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup5.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(656, 93);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.odliczenieEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(656, 93);
            this.layoutControlItem2.Text = "Odliczenie:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(64, 14);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // MojeBiuroZakupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MojeBiuroZakupControl";
            this.Size = new System.Drawing.Size(686, 797);
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schematItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fvatNrEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrRejEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczajPoZaplaceniuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dniEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjaVatBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uwagiEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.odliczenieEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.ComboBoxEdit odliczenieEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
