namespace Common.Konektor.View.Dialogs
{
	partial class ProgressDialog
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
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.zapiszLogButton = new DevExpress.XtraEditors.SimpleButton();
			this.closeBtn = new DevExpress.XtraEditors.SimpleButton();
			this.konsolaList = new DevExpress.XtraEditors.ListBoxControl();
			this.importProgress = new DevExpress.XtraEditors.ProgressBarControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.statusLabel = new DevExpress.XtraLayout.SimpleLabelItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.konsolaList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.importProgress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl1
			// 
			this.ribbonControl1.ExpandCollapseItem.Id = 0;
			this.ribbonControl1.Size = new System.Drawing.Size(492, 32);
			this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.zapiszLogButton);
			this.layoutControl1.Controls.Add(this.closeBtn);
			this.layoutControl1.Controls.Add(this.konsolaList);
			this.layoutControl1.Controls.Add(this.importProgress);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 32);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2497, 177, 450, 400);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(492, 235);
			this.layoutControl1.TabIndex = 1;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// zapiszLogButton
			// 
			this.zapiszLogButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.zapiszLogButton.Appearance.Options.UseFont = true;
			this.zapiszLogButton.ImageOptions.Image = global::Common.Konektor.View.Properties.Resources.NARZEDZIA__OCR_Zarządzanie_klientami__Otwórz_katalog_klienta;
			this.zapiszLogButton.Location = new System.Drawing.Point(319, 201);
			this.zapiszLogButton.Name = "zapiszLogButton";
			this.zapiszLogButton.Size = new System.Drawing.Size(85, 22);
			this.zapiszLogButton.StyleController = this.layoutControl1;
			this.zapiszLogButton.TabIndex = 6;
			this.zapiszLogButton.Text = "Zapisz log";
			this.zapiszLogButton.Click += new System.EventHandler(this.ZapiszLogButton_Click);
			// 
			// closeBtn
			// 
			this.closeBtn.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.closeBtn.Appearance.Options.UseFont = true;
			this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeBtn.ImageOptions.Image = global::Common.Konektor.View.Properties.Resources.ANULUJ;
			this.closeBtn.Location = new System.Drawing.Point(408, 201);
			this.closeBtn.Name = "closeBtn";
			this.closeBtn.Size = new System.Drawing.Size(72, 22);
			this.closeBtn.StyleController = this.layoutControl1;
			this.closeBtn.TabIndex = 5;
			this.closeBtn.Text = "Zamknij";
			// 
			// konsolaList
			// 
			this.konsolaList.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.konsolaList.Appearance.Options.UseFont = true;
			this.konsolaList.Location = new System.Drawing.Point(12, 53);
			this.konsolaList.Name = "konsolaList";
			this.konsolaList.Size = new System.Drawing.Size(468, 144);
			this.konsolaList.StyleController = this.layoutControl1;
			this.konsolaList.TabIndex = 2;
			// 
			// importProgress
			// 
			this.importProgress.Location = new System.Drawing.Point(12, 12);
			this.importProgress.Name = "importProgress";
			this.importProgress.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.importProgress.Properties.ShowTitle = true;
			this.importProgress.Properties.Step = 1;
			this.importProgress.Size = new System.Drawing.Size(468, 36);
			this.importProgress.StyleController = this.layoutControl1;
			this.importProgress.TabIndex = 2;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem2,
			this.simpleSeparator1,
			this.layoutControlItem4,
			this.layoutControlItem3,
			this.statusLabel,
			this.emptySpaceItem1});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(492, 235);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.importProgress;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 40);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(54, 24);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(472, 40);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.konsolaList;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 41);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(472, 148);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.AllowHotTrack = false;
			this.simpleSeparator1.Location = new System.Drawing.Point(0, 40);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(472, 1);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.closeBtn;
			this.layoutControlItem4.Location = new System.Drawing.Point(396, 189);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(76, 26);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.zapiszLogButton;
			this.layoutControlItem3.Location = new System.Drawing.Point(307, 189);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(89, 26);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// statusLabel
			// 
			this.statusLabel.AllowHotTrack = false;
			this.statusLabel.Location = new System.Drawing.Point(0, 189);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(170, 26);
			this.statusLabel.Text = "Zaczynam import...";
			this.statusLabel.TextSize = new System.Drawing.Size(101, 17);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(170, 189);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(137, 26);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// ProgressDialog
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 267);
			this.Controls.Add(this.layoutControl1);
			this.Name = "ProgressDialog";
			this.Text = "Import...";
			this.Shown += new System.EventHandler(this.ProgressDialog_Shown);
			this.Controls.SetChildIndex(this.ribbonControl1, 0);
			this.Controls.SetChildIndex(this.layoutControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.konsolaList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.importProgress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.SimpleButton zapiszLogButton;
		private DevExpress.XtraEditors.SimpleButton closeBtn;
		private DevExpress.XtraEditors.ListBoxControl konsolaList;
		private DevExpress.XtraEditors.ProgressBarControl importProgress;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.SimpleLabelItem statusLabel;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
	}
}
