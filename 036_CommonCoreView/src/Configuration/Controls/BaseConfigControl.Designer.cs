namespace Common.Core.View.Configuration.Controls
{
    partial class BaseConfigControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            titleLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            m_ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            saveButton = new DevExpress.XtraEditors.SimpleButton();
            SW = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)titleLabel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_ErrorProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SW).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(saveButton);
            layoutControl1.Controls.Add(panelControl1);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(537, 368);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Location = new System.Drawing.Point(2, 27);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(443, 339);
            panelControl1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, SW, titleLabel });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(537, 368);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = panelControl1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 25);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(447, 343);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // titleLabel
            // 
            titleLabel.AllowHotTrack = false;
            titleLabel.AppearanceItemCaption.BackColor = System.Drawing.Color.LightGray;
            titleLabel.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            titleLabel.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            titleLabel.AppearanceItemCaption.Options.UseBackColor = true;
            titleLabel.AppearanceItemCaption.Options.UseFont = true;
            titleLabel.AppearanceItemCaption.Options.UseForeColor = true;
            titleLabel.Location = new System.Drawing.Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new System.Drawing.Size(447, 25);
            titleLabel.Text = "[--------------]";
            titleLabel.TextSize = new System.Drawing.Size(110, 21);
            // 
            // m_ErrorProvider
            // 
            m_ErrorProvider.ContainerControl = this;
            // 
            // saveButton
            // 
            saveButton.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            saveButton.Appearance.Options.UseFont = true;
            saveButton.ImageOptions.Image = Core.View.Properties.Resources.Zapisz;
            saveButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            saveButton.Location = new System.Drawing.Point(449, 2);
            saveButton.Name = "saveButton";
            saveButton.Size = new System.Drawing.Size(86, 58);
            saveButton.StyleController = layoutControl1;
            saveButton.TabIndex = 0;
            saveButton.Text = "ZAPISZ";
            saveButton.Click += SaveButton_Click;
            // 
            // SW
            // 
            SW.Control = saveButton;
            SW.Location = new System.Drawing.Point(447, 0);
            SW.MaxSize = new System.Drawing.Size(90, 62);
            SW.MinSize = new System.Drawing.Size(90, 62);
            SW.Name = "SW";
            SW.Size = new System.Drawing.Size(90, 368);
            SW.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            SW.TextSize = new System.Drawing.Size(0, 0);
            SW.TextVisible = false;
            // 
            // BaseConfigControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "BaseConfigControl";
            Size = new System.Drawing.Size(537, 368);
            Load += BaseConfigControl_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)titleLabel).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_ErrorProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)SW).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem SW;
        protected DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider m_ErrorProvider;
        protected DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.SimpleLabelItem titleLabel;
    }
}
