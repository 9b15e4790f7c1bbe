namespace Common.Audyt.View.Views
{
    partial class ListaPlikowView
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListaPlikowView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.plikiGrid = new DevExpress.XtraGrid.GridControl();
            this.plikiBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.plikiView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSprawdzil = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOkres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRodzaj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBaza = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPobierz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pobierzItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colZobacz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.zobaczItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colNotatki = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notatkiItem = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.menuIcons = new DevExpress.Utils.ImageCollection(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.plikiGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plikiBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plikiView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pobierzItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zobaczItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notatkiItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIcons)).BeginInit();
            this.SuspendLayout();
            // 
            // plikiGrid
            // 
            this.plikiGrid.DataSource = this.plikiBindingSource;
            this.plikiGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plikiGrid.Location = new System.Drawing.Point(0, 0);
            this.plikiGrid.MainView = this.plikiView;
            this.plikiGrid.Name = "plikiGrid";
            this.plikiGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pobierzItem,
            this.zobaczItem,
            this.notatkiItem});
            this.plikiGrid.Size = new System.Drawing.Size(990, 631);
            this.plikiGrid.TabIndex = 1;
            this.plikiGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.plikiView});
            // 
            // plikiBindingSource
            // 
            this.plikiBindingSource.DataSource = typeof(Meltalix.DB.Model.Pliki);
            // 
            // plikiView
            // 
            this.plikiView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.plikiView.Appearance.HeaderPanel.Options.UseFont = true;
            this.plikiView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.plikiView.Appearance.Row.Options.UseFont = true;
            this.plikiView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colNazwa,
            this.colSprawdzil,
            this.colOkres,
            this.colData,
            this.colRodzaj,
            this.colBaza,
            this.colPobierz,
            this.colZobacz,
            this.colNotatki});
            this.plikiView.GridControl = this.plikiGrid;
            this.plikiView.IndicatorWidth = 40;
            this.plikiView.Name = "plikiView";
            this.plikiView.OptionsFind.AlwaysVisible = true;
            this.plikiView.OptionsView.ShowGroupPanel = false;
            this.plikiView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.PlikiView_CustomDrawRowIndicator);
            this.plikiView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.PlikiView_PopupMenuShowing);
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colNazwa
            // 
            this.colNazwa.FieldName = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.OptionsColumn.AllowEdit = false;
            this.colNazwa.OptionsColumn.ReadOnly = true;
            this.colNazwa.Visible = true;
            this.colNazwa.VisibleIndex = 0;
            this.colNazwa.Width = 171;
            // 
            // colSprawdzil
            // 
            this.colSprawdzil.FieldName = "Sprawdzil";
            this.colSprawdzil.Name = "colSprawdzil";
            this.colSprawdzil.OptionsColumn.AllowEdit = false;
            this.colSprawdzil.OptionsColumn.ReadOnly = true;
            this.colSprawdzil.Visible = true;
            this.colSprawdzil.VisibleIndex = 1;
            this.colSprawdzil.Width = 171;
            // 
            // colOkres
            // 
            this.colOkres.Caption = "Okres";
            this.colOkres.DisplayFormat.FormatString = "MM-yyyy";
            this.colOkres.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOkres.FieldName = "Okres";
            this.colOkres.Name = "colOkres";
            this.colOkres.OptionsColumn.AllowEdit = false;
            this.colOkres.OptionsColumn.ReadOnly = true;
            this.colOkres.Visible = true;
            this.colOkres.VisibleIndex = 2;
            // 
            // colData
            // 
            this.colData.Caption = "Data wydruku";
            this.colData.FieldName = "DataWydruku";
            this.colData.Name = "colData";
            this.colData.OptionsColumn.AllowEdit = false;
            this.colData.OptionsColumn.ReadOnly = true;
            this.colData.Visible = true;
            this.colData.VisibleIndex = 4;
            // 
            // colRodzaj
            // 
            this.colRodzaj.FieldName = "Rodzaj";
            this.colRodzaj.Name = "colRodzaj";
            this.colRodzaj.OptionsColumn.AllowEdit = false;
            this.colRodzaj.OptionsColumn.ReadOnly = true;
            this.colRodzaj.Visible = true;
            this.colRodzaj.VisibleIndex = 3;
            this.colRodzaj.Width = 171;
            // 
            // colBaza
            // 
            this.colBaza.FieldName = "Baza";
            this.colBaza.Name = "colBaza";
            // 
            // colPobierz
            // 
            this.colPobierz.Caption = "Pobierz";
            this.colPobierz.ColumnEdit = this.pobierzItem;
            this.colPobierz.Name = "colPobierz";
            this.colPobierz.Visible = true;
            this.colPobierz.VisibleIndex = 5;
            this.colPobierz.Width = 59;
            // 
            // pobierzItem
            // 
            this.pobierzItem.AutoHeight = false;
            this.pobierzItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.pobierzItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.pobierzItem.Name = "pobierzItem";
            this.pobierzItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.pobierzItem.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.PobierzItem_ButtonClick);
            // 
            // colZobacz
            // 
            this.colZobacz.Caption = "Zobacz";
            this.colZobacz.ColumnEdit = this.zobaczItem;
            this.colZobacz.Name = "colZobacz";
            this.colZobacz.Visible = true;
            this.colZobacz.VisibleIndex = 6;
            this.colZobacz.Width = 59;
            // 
            // zobaczItem
            // 
            this.zobaczItem.AutoHeight = false;
            this.zobaczItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.zobaczItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.zobaczItem.Name = "zobaczItem";
            this.zobaczItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.zobaczItem.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ZobaczItem_ButtonClick);
            // 
            // colNotatki
            // 
            this.colNotatki.Caption = "Notatki";
            this.colNotatki.ColumnEdit = this.notatkiItem;
            this.colNotatki.FieldName = "Opis";
            this.colNotatki.Name = "colNotatki";
            this.colNotatki.Visible = true;
            this.colNotatki.VisibleIndex = 7;
            this.colNotatki.Width = 50;
            // 
            // notatkiItem
            // 
            this.notatkiItem.AutoHeight = false;
            this.notatkiItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.notatkiItem.Name = "notatkiItem";
            // 
            // menuIcons
            // 
            this.menuIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("menuIcons.ImageStream")));
            this.menuIcons.Images.SetKeyName(0, "trash1616.png");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "pdf";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveFileDialog1_FileOk);
            // 
            // ListaPlikowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plikiGrid);
            this.Name = "ListaPlikowView";
            this.Size = new System.Drawing.Size(990, 631);
            ((System.ComponentModel.ISupportInitialize)(this.plikiGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plikiBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plikiView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pobierzItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zobaczItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notatkiItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIcons)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl plikiGrid;
        private System.Windows.Forms.BindingSource plikiBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView plikiView;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colNazwa;
        private DevExpress.XtraGrid.Columns.GridColumn colSprawdzil;
        private DevExpress.XtraGrid.Columns.GridColumn colOkres;
        private DevExpress.XtraGrid.Columns.GridColumn colData;
        private DevExpress.XtraGrid.Columns.GridColumn colRodzaj;
        private DevExpress.XtraGrid.Columns.GridColumn colBaza;
        private DevExpress.XtraGrid.Columns.GridColumn colPobierz;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit pobierzItem;
        private DevExpress.XtraGrid.Columns.GridColumn colZobacz;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit zobaczItem;
        private DevExpress.XtraGrid.Columns.GridColumn colNotatki;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit notatkiItem;
        private DevExpress.Utils.ImageCollection menuIcons;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
