namespace TelteVia.Windykacja.Dialogs
{
    public class EtapDluznikDialog : EtapWindykacjiBaseDialog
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
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)szablonEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dniPoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nazwaEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)typEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kodEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mainPanel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_ErrorProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Size = new System.Drawing.Size(691, 68);
            // 
            // szablonEdit
            // 
            szablonEdit.Location = new System.Drawing.Point(437, 68);
            szablonEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            szablonEdit.Properties.Appearance.Options.UseFont = true;
            szablonEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            szablonEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            // 
            // dniPoEdit
            // 
            dniPoEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            dniPoEdit.Properties.Appearance.Options.UseFont = true;
            dniPoEdit.Properties.Mask.EditMask = "f0";
            dniPoEdit.Size = new System.Drawing.Size(61, 24);
            // 
            // nazwaEdit
            // 
            nazwaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            nazwaEdit.Properties.Appearance.Options.UseFont = true;
            nazwaEdit.Size = new System.Drawing.Size(636, 24);
            // 
            // typEdit
            // 
            typEdit.Location = new System.Drawing.Point(553, 12);
            typEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            typEdit.Properties.Appearance.Options.UseFont = true;
            typEdit.Properties.Appearance.Options.UseTextOptions = true;
            typEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // kodEdit
            // 
            kodEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            kodEdit.Properties.Appearance.Options.UseFont = true;
            kodEdit.Size = new System.Drawing.Size(293, 24);
            // 
            // mainPanel
            // 
            mainPanel.Size = new System.Drawing.Size(715, 176);
            // 
            // ribbonControl1
            // 
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            ribbonControl1.SearchEditItem.EditWidth = 150;
            ribbonControl1.SearchEditItem.Id = -5000;
            ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.Size = new System.Drawing.Size(739, 32);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Location = new System.Drawing.Point(0, 0);
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(800, 256);
            Root.TextVisible = false;
            // 
            // EtapDluznikDialog
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(739, 288);
            Name = "EtapDluznikDialog";
            Text = "Ustawienie klienta jako dłużnika";
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)szablonEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dniPoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nazwaEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)typEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)kodEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)mainPanel).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_ErrorProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public EtapDluznikDialog()
        {
            InitializeComponent();
            HideSzablonEdit();
        }

        protected override void LoadForm()
        {
            typEdit.Text = "dłużnik";
            base.LoadForm();
        }

        protected override void SaveItem()
        {
            Etap.Typ = Common.Enums.TypDzialania.Dluznik;
        }

        private DevExpress.XtraLayout.LayoutControlGroup Root;
    }
}
