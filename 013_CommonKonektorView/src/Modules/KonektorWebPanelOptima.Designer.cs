namespace Common.Konektor.View.Modules
{
    partial class KonektorWebPanelOptima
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
                DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonektorWebPanelOptima));
                ((System.ComponentModel.ISupportInitialize)(daneWebClassBindingSource)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(mainGrid)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(currencyTextEdit)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(mainView)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(ribbon)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(ribbonBarManager)).BeginInit();
                this.SuspendLayout();
                this.mainGrid.Size = new System.Drawing.Size(1110, 335);
                this.mainView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.mainView.Appearance.FooterPanel.Options.UseFont = true;
                this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
                this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.mainView.Appearance.Row.Options.UseFont = true;
                this.mainView.OptionsFind.AlwaysVisible = true;
                this.mainView.OptionsSelection.MultiSelect = true;
                this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
                this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
                this.mainView.OptionsView.ShowGroupPanel = false;
                this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.groupControl1.AppearanceCaption.Options.UseFont = true;
                this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
                this.groupControl1.Location = new System.Drawing.Point(12, 366);
                this.groupControl1.Size = new System.Drawing.Size(1110, 89);
                this.groupControl1.TabIndex = 3;
                this.ribbonStatusBar.Location = new System.Drawing.Point(0, 624);
                this.ribbonStatusBar.Size = new System.Drawing.Size(1134, 31);
                this.ribbon.ExpandCollapseItem.Id = 0;
                this.ribbon.Size = new System.Drawing.Size(1134, 157);
                this.ribbon.Toolbar.ShowCustomizeItem = false;
                currencyTextEdit.AutoHeight = false;
                currencyTextEdit.Mask.EditMask = "c2";
                currencyTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                currencyTextEdit.Mask.UseMaskAsDisplayFormat = true;
                currencyTextEdit.Name = "currencyTextEdit";
                this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                currencyTextEdit});
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1134, 655);
                this.Name = "KonektorWebPanelOptima";
                this.Text = "KonektorWebPanelOptima";
                ((System.ComponentModel.ISupportInitialize)(daneWebClassBindingSource)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(currencyTextEdit)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(mainGrid)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(mainView)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(ribbon)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(ribbonBarManager)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
        }

        #endregion
    }
}
