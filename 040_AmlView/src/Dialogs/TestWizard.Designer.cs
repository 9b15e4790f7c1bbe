namespace Aml.View.Dialogs
{
    partial class TestWizard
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestWizard));
            this.m_MainWizard = new DevExpress.XtraWizard.WizardControl();
            this.LabelPostep = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_MainWizard)).BeginInit();
            this.m_MainWizard.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.OptionsPageCategories.ShowCaptions = false;
            this.ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbonControl1.SearchEditItem.EditWidth = 150;
            this.ribbonControl1.SearchEditItem.Id = -5000;
            this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.Size = new System.Drawing.Size(720, 37);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // m_MainWizard
            // 
            this.m_MainWizard.Appearance.AeroWizardTitle.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.m_MainWizard.Appearance.AeroWizardTitle.Options.UseFont = true;
            this.m_MainWizard.Appearance.ExteriorPage.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.m_MainWizard.Appearance.ExteriorPage.Options.UseFont = true;
            this.m_MainWizard.Appearance.ExteriorPageTitle.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.m_MainWizard.Appearance.ExteriorPageTitle.Options.UseFont = true;
            this.m_MainWizard.Appearance.Page.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.m_MainWizard.Appearance.Page.Options.UseFont = true;
            this.m_MainWizard.Appearance.PageTitle.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.m_MainWizard.Appearance.PageTitle.Options.UseFont = true;
            this.m_MainWizard.Controls.Add(this.LabelPostep);
            this.m_MainWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_MainWizard.Name = "m_MainWizard";
            this.m_MainWizard.NextText = "&Dalej >";
            this.m_MainWizard.Size = new System.Drawing.Size(720, 449);
            this.m_MainWizard.Text = "Wstecz";
            this.m_MainWizard.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.m_MainWizard.FinishClick += new System.ComponentModel.CancelEventHandler(this.MainWizard_FinishClick);
            this.m_MainWizard.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.MainWizard_NextClick);
            this.m_MainWizard.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.MainWizard_PrevClick);
            // 
            // LabelPostep
            // 
            this.LabelPostep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelPostep.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LabelPostep.Appearance.Options.UseFont = true;
            this.LabelPostep.Location = new System.Drawing.Point(9, 419);
            this.LabelPostep.Name = "LabelPostep";
            this.LabelPostep.Size = new System.Drawing.Size(44, 17);
            this.LabelPostep.TabIndex = 6;
            this.LabelPostep.Text = "Postep";
            // 
            // TestWizard
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 486);
            this.Controls.Add(this.m_MainWizard);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("TestWizard.IconOptions.Icon")));
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("TestWizard.IconOptions.Image")));
            this.Name = "TestWizard";
            this.Text = "Test sprawdzający wiedzę";
            this.Controls.SetChildIndex(this.ribbonControl1, 0);
            this.Controls.SetChildIndex(this.m_MainWizard, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_MainWizard)).EndInit();
            this.m_MainWizard.ResumeLayout(false);
            this.m_MainWizard.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraWizard.WizardControl m_MainWizard;
        private DevExpress.XtraEditors.LabelControl LabelPostep;
    }
}
