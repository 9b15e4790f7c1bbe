namespace Common.PdfManager.UI
{
    partial class PdfManagerForm {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.ContextButton contextItem1 = new DevExpress.Utils.ContextButton();
            DevExpress.Utils.ContextButton contextItem2 = new DevExpress.Utils.ContextButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfManagerForm));
            this.pdfItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraFolderBrowserDialog1 = new DevExpress.XtraEditors.XtraFolderBrowserDialog(this.components);
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.openDirButton = new DevExpress.XtraEditors.ButtonEdit();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.pdfItemsView = new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPageNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThumbnail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPdfNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pdfViewer = new Common.Core.View.Controls.PdfViewControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pdfItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openDirButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pdfItemsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.layoutControl2);
            this.mainPanel.Size = new System.Drawing.Size(1049, 548);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.OptionsPageCategories.ShowCaptions = false;
            this.ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbonControl1.SearchEditItem.Edit.AutoHeight = false;
            this.ribbonControl1.SearchEditItem.EditWidth = 150;
            this.ribbonControl1.SearchEditItem.Id = -5000;
            this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.SearchEditItem.ImageOptions.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ribbonControl1.Size = new System.Drawing.Size(1073, 36);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // pdfItemBindingSource
            // 
            this.pdfItemBindingSource.DataSource = typeof(PdfManager.Items.PdfItem);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(50, 20);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.openDirButton);
            this.layoutControl2.Controls.Add(this.splitContainerControl2);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(1049, 548);
            this.layoutControl2.TabIndex = 1;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // openDirButton
            // 
            this.openDirButton.Location = new System.Drawing.Point(180, 519);
            this.openDirButton.MenuManager = this.ribbonControl1;
            this.openDirButton.Name = "openDirButton";
            this.openDirButton.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.openDirButton.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions1.Image = global::Common.PdfManager.UI.Properties.Resources.otworz_katalog;
            this.openDirButton.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.openDirButton.Properties.ReadOnly = true;
            this.openDirButton.Size = new System.Drawing.Size(864, 24);
            this.openDirButton.StyleController = this.layoutControl2;
            this.openDirButton.TabIndex = 5;
            this.openDirButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OpenDirButton_ButtonClick);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl2.Location = new System.Drawing.Point(5, 5);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.pdfViewer);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(1039, 510);
            this.splitContainerControl2.SplitterPosition = 513;
            this.splitContainerControl2.TabIndex = 4;
            // 
            // gridControl1
            // 
            this.gridControl1.AllowDrop = true;
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl1.DataSource = this.pdfItemBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.pdfItemsView;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(516, 510);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pdfItemsView});
            this.gridControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.GridControl1_DragDrop);
            this.gridControl1.DragOver += new System.Windows.Forms.DragEventHandler(this.GridControl1_DragOver);
            // 
            // pdfItemsView
            // 
            this.pdfItemsView.Appearance.GroupHovered.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.pdfItemsView.Appearance.GroupHovered.Options.UseFont = true;
            this.pdfItemsView.Appearance.GroupNormal.BackColor = System.Drawing.Color.Silver;
            this.pdfItemsView.Appearance.GroupNormal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.pdfItemsView.Appearance.GroupNormal.Options.UseBackColor = true;
            this.pdfItemsView.Appearance.GroupNormal.Options.UseFont = true;
            this.pdfItemsView.Appearance.GroupPressed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.pdfItemsView.Appearance.GroupPressed.Options.UseFont = true;
            this.pdfItemsView.Appearance.ItemDescriptionHovered.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pdfItemsView.Appearance.ItemDescriptionHovered.Options.UseFont = true;
            this.pdfItemsView.Appearance.ItemDescriptionNormal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pdfItemsView.Appearance.ItemDescriptionNormal.Options.UseFont = true;
            this.pdfItemsView.Appearance.ItemDisabled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pdfItemsView.Appearance.ItemDisabled.Options.UseFont = true;
            this.pdfItemsView.Appearance.ItemHovered.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pdfItemsView.Appearance.ItemHovered.Options.UseFont = true;
            this.pdfItemsView.Appearance.ItemNormal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pdfItemsView.Appearance.ItemNormal.Options.UseFont = true;
            this.pdfItemsView.Appearance.ItemPressed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pdfItemsView.Appearance.ItemPressed.Options.UseFont = true;
            this.pdfItemsView.Appearance.ItemSelected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pdfItemsView.Appearance.ItemSelected.Options.UseFont = true;
            this.pdfItemsView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pdfItemsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colPageNumber,
            this.colFilePath,
            this.colThumbnail,
            this.colPdfNumber});
            this.pdfItemsView.ColumnSet.ExtraLargeImageColumn = this.colThumbnail;
            this.pdfItemsView.ColumnSet.GroupColumn = this.colPdfNumber;
            this.pdfItemsView.ColumnSet.TextColumn = this.colName;
            this.pdfItemsView.ContextButtonOptions.TopPanelColor = System.Drawing.Color.Gray;
            this.pdfItemsView.ContextButtonOptions.TopPanelPadding = new System.Windows.Forms.Padding(3);
            contextItem1.AppearanceHover.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            contextItem1.AppearanceHover.ForeColor = System.Drawing.Color.White;
            contextItem1.AppearanceHover.Options.UseFont = true;
            contextItem1.AppearanceHover.Options.UseForeColor = true;
            contextItem1.AppearanceNormal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            contextItem1.AppearanceNormal.ForeColor = System.Drawing.Color.White;
            contextItem1.AppearanceNormal.Options.UseFont = true;
            contextItem1.AppearanceNormal.Options.UseForeColor = true;
            contextItem1.AppearanceNormal.Options.UseTextOptions = true;
            contextItem1.AppearanceNormal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            contextItem1.Caption = "Usuń";
            contextItem1.Id = new System.Guid("88c88e15-c2d4-4338-8269-474c1b014e10");
            contextItem1.Name = "contextButton1";
            contextItem1.Tag = "usun";
            contextItem2.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.BottomLeft;
            contextItem2.AppearanceHover.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            contextItem2.AppearanceHover.ForeColor = System.Drawing.Color.White;
            contextItem2.AppearanceHover.Options.UseFont = true;
            contextItem2.AppearanceHover.Options.UseForeColor = true;
            contextItem2.AppearanceNormal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            contextItem2.AppearanceNormal.ForeColor = System.Drawing.Color.White;
            contextItem2.AppearanceNormal.Options.UseFont = true;
            contextItem2.AppearanceNormal.Options.UseForeColor = true;
            contextItem2.Caption = "Rozłącz";
            contextItem2.Id = new System.Guid("7333d7f0-a074-4c7a-8a64-536d21e80704");
            contextItem2.Name = "Rozłącz";
            contextItem2.Tag = "rozlacz";
            this.pdfItemsView.ContextButtons.Add(contextItem1);
            this.pdfItemsView.ContextButtons.Add(contextItem2);
            this.pdfItemsView.GridControl = this.gridControl1;
            this.pdfItemsView.GroupCount = 1;
            this.pdfItemsView.Name = "pdfItemsView";
            this.pdfItemsView.OptionsImageLoad.AnimationType = DevExpress.Utils.ImageContentAnimationType.Shrinking;
            this.pdfItemsView.OptionsImageLoad.AsyncLoad = true;
            this.pdfItemsView.OptionsImageLoad.CacheThumbnails = false;
            this.pdfItemsView.OptionsImageLoad.LoadThumbnailImagesFromDataSource = false;
            this.pdfItemsView.OptionsImageLoad.RandomShow = false;
            this.pdfItemsView.OptionsSelection.AllowMarqueeSelection = true;
            this.pdfItemsView.OptionsSelection.ItemSelectionMode = DevExpress.XtraGrid.Views.WinExplorer.IconItemSelectionMode.MultiColumn;
            this.pdfItemsView.OptionsView.Style = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.ExtraLarge;
            this.pdfItemsView.OptionsViewStyles.ExtraLarge.ImageSize = new System.Drawing.Size(140, 129);
            this.pdfItemsView.OptionsViewStyles.Large.ImageSize = new System.Drawing.Size(96, 56);
            this.pdfItemsView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPdfNumber, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.pdfItemsView.ContextButtonCustomize += new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewContextButtonCustomizeEventHandler(this.PdfItemsView_ContextButtonCustomize);
            this.pdfItemsView.ContextButtonClick += new DevExpress.Utils.ContextItemClickEventHandler(this.WinExplorerView1_ContextButtonClick);
            this.pdfItemsView.CustomDrawGroupItem += new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewCustomDrawGroupItemEventHandler(this.WinExplorerView1_CustomDrawGroupItem);
            this.pdfItemsView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.WinExplorerView1_FocusedRowChanged);
            this.pdfItemsView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WinExplorerView1_MouseDown);
            this.pdfItemsView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WinExplorerView1_MouseMove);
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colPageNumber
            // 
            this.colPageNumber.FieldName = "PageNumber";
            this.colPageNumber.Name = "colPageNumber";
            this.colPageNumber.Visible = true;
            this.colPageNumber.VisibleIndex = 1;
            // 
            // colFilePath
            // 
            this.colFilePath.FieldName = "FilePath";
            this.colFilePath.Name = "colFilePath";
            this.colFilePath.Visible = true;
            this.colFilePath.VisibleIndex = 2;
            // 
            // colThumbnail
            // 
            this.colThumbnail.Caption = "Thumbnail";
            this.colThumbnail.FieldName = "Thumbnail";
            this.colThumbnail.Name = "colThumbnail";
            this.colThumbnail.Visible = true;
            this.colThumbnail.VisibleIndex = 0;
            // 
            // colPdfNumber
            // 
            this.colPdfNumber.Caption = "Numer PDF";
            this.colPdfNumber.FieldName = "PdfNumber";
            this.colPdfNumber.Name = "colPdfNumber";
            this.colPdfNumber.Visible = true;
            this.colPdfNumber.VisibleIndex = 0;
            // 
            // pdfViewer
            // 
            this.pdfViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer.Location = new System.Drawing.Point(0, 0);
            this.pdfViewer.Name = "pdfViewer";
            this.pdfViewer.OpenPdfVisible = false;
            this.pdfViewer.SavePdfVisible = false;
            this.pdfViewer.Size = new System.Drawing.Size(513, 510);
            this.pdfViewer.TabIndex = 1;
            // 
            // Root
            // 
            this.Root.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.Root.AppearanceItemCaption.Options.UseFont = true;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(1049, 548);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.splitContainerControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1043, 514);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.openDirButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 514);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1043, 28);
            this.layoutControlItem3.Text = "Katalog zapisu plików PDF:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(172, 16);
            // 
            // PdfManagerForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 664);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PdfManagerForm.IconOptions.Icon")));
            this.MaximizeBox = true;
            this.Name = "PdfManagerForm";
            this.Text = "MELTALIX PDF Manager";
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pdfItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.openDirButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pdfItemsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.BindingSource pdfItemBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.XtraFolderBrowserDialog xtraFolderBrowserDialog1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView pdfItemsView;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPageNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colFilePath;
        private DevExpress.XtraGrid.Columns.GridColumn colThumbnail;
        private DevExpress.XtraGrid.Columns.GridColumn colPdfNumber;
        private Common.Core.View.Controls.PdfViewControl pdfViewer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ButtonEdit openDirButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
