namespace Zeus.View.Modules
{
    partial class PlikiKeduModule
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlikiKeduModule));
            plikKeduBindingSource = new System.Windows.Forms.BindingSource();
            colKlient = new DevExpress.XtraGrid.Columns.GridColumn();
            colDataDodania = new DevExpress.XtraGrid.Columns.GridColumn();
            colSciezkaPliku = new DevExpress.XtraGrid.Columns.GridColumn();
            colKeduStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colDataImportu = new DevExpress.XtraGrid.Columns.GridColumn();
            colNumer = new DevExpress.XtraGrid.Columns.GridColumn();
            colID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(plikKeduBindingSource)).BeginInit();
            SuspendLayout();

            // 
            // panelControl1
            // 
            panelControl1.Size = new System.Drawing.Size(874, 277);
            panelControl1.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Size = new System.Drawing.Size(898, 404);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Size = new System.Drawing.Size(878, 281);
            // 
            // mainGrid
            // 
            mainGrid.DataSource = plikKeduBindingSource;
            mainGrid.Size = new System.Drawing.Size(870, 273);
            // 
            // mainView
            // 
            mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            mainView.Appearance.HeaderPanel.Options.UseFont = true;
            mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            mainView.Appearance.Row.Options.UseFont = true;
            mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colKlient, colDataDodania, colSciezkaPliku, colKeduStatus, colDataImportu, colNumer, colID });
            mainView.OptionsFind.AlwaysVisible = true;
            mainView.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
            mainView.OptionsSelection.MultiSelect = true;
            mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            mainView.OptionsView.ShowAutoFilterRow = true;
            mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            mainView.OptionsView.ShowGroupPanel = false;
            mainView.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.CaptionImageOptions.Image = (System.Drawing.Image)resources.GetObject("groupControl1.CaptionImageOptions.Image");
            groupControl1.Location = new System.Drawing.Point(12, 308);
            groupControl1.Size = new System.Drawing.Size(874, 84);
            groupControl1.TabIndex = 1;
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 569);
            ribbonStatusBar.Size = new System.Drawing.Size(898, 21);
            // 
            // ribbon
            // 
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            ribbon.SearchEditItem.EditWidth = 150;
            ribbon.SearchEditItem.Id = -5000;
            ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            ribbon.Size = new System.Drawing.Size(898, 165);
            ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // plikKeduBindingSource
            // 
            plikKeduBindingSource.DataSource = typeof(Meltalix.DB.Model.PlikKedu);
            // 
            // colKlient
            // 
            colKlient.Caption = "Nazwa płatnika";
            colKlient.FieldName = "Klient.PlatnikSkrot";
            colKlient.Name = "colKlient";
            colKlient.OptionsColumn.AllowEdit = false;
            colKlient.OptionsColumn.ReadOnly = true;
            colKlient.Visible = true;
            colKlient.VisibleIndex = 1;
            colKlient.Width = 205;
            // 
            // colDataDodania
            // 
            colDataDodania.Caption = "Data dodania";
            colDataDodania.FieldName = "DataDodania";
            colDataDodania.MinWidth = 90;
            colDataDodania.Name = "colDataDodania";
            colDataDodania.OptionsColumn.AllowEdit = false;
            colDataDodania.OptionsColumn.ReadOnly = true;
            colDataDodania.Visible = true;
            colDataDodania.VisibleIndex = 2;
            colDataDodania.Width = 91;
            // 
            // colSciezkaPliku
            // 
            colSciezkaPliku.Caption = "Scieżka pliku";
            colSciezkaPliku.FieldName = "SciezkaPliku";
            colSciezkaPliku.Name = "colSciezkaPliku";
            colSciezkaPliku.OptionsColumn.AllowEdit = false;
            colSciezkaPliku.OptionsColumn.ReadOnly = true;
            colSciezkaPliku.Visible = true;
            colSciezkaPliku.VisibleIndex = 3;
            colSciezkaPliku.Width = 261;
            // 
            // colKeduStatus
            // 
            colKeduStatus.Caption = "Status";
            colKeduStatus.FieldName = "KeduStatus";
            colKeduStatus.Name = "colKeduStatus";
            colKeduStatus.OptionsColumn.AllowEdit = false;
            colKeduStatus.OptionsColumn.ReadOnly = true;
            colKeduStatus.Visible = true;
            colKeduStatus.VisibleIndex = 4;
            colKeduStatus.Width = 266;
            // 
            // colDataImportu
            // 
            colDataImportu.FieldName = "DataImportu";
            colDataImportu.Name = "colDataImportu";
            colDataImportu.OptionsColumn.AllowEdit = false;
            colDataImportu.OptionsColumn.ReadOnly = true;
            // 
            // colNumer
            // 
            colNumer.FieldName = "Numer";
            colNumer.Name = "colNumer";
            colNumer.OptionsColumn.AllowEdit = false;
            colNumer.OptionsColumn.ReadOnly = true;
            // 
            // colID
            // 
            colID.FieldName = "ID";
            colID.Name = "colID";
            colID.OptionsColumn.AllowEdit = false;
            colID.OptionsColumn.ReadOnly = true;
            // 
            // PlikiKeduModule
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(898, 590);
            IconOptions.ShowIcon = false;
            Name = "PlikiKeduModule";
            Ribbon = ribbon;
            StatusBar = ribbonStatusBar;
            Text = "PlikiKeduModule";
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(plikKeduBindingSource)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.BindingSource plikKeduBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colKlient;
        private DevExpress.XtraGrid.Columns.GridColumn colDataDodania;
        private DevExpress.XtraGrid.Columns.GridColumn colSciezkaPliku;
        private DevExpress.XtraGrid.Columns.GridColumn colKeduStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colDataImportu;
        private DevExpress.XtraGrid.Columns.GridColumn colNumer;
        private DevExpress.XtraGrid.Columns.GridColumn colID;


    }
}
