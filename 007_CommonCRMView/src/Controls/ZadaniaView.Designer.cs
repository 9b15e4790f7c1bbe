using System.Drawing;
using System.Windows.Forms;
using Common.CRM.Items;

namespace Common.CRM.View.Controls
{
    partial class ZadaniaView
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            statusEdit = new DevExpress.XtraEditors.LookUpEdit();
            przeterminowaneEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            zadaniaGrid = new Common.Types.CustomGridControl();
            zadanieItemBindingSource = new BindingSource();
            zadaniaViewControl = new Common.Types.CustomGridView();
            colNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            colOsobaOdpowiedzialna = new DevExpress.XtraGrid.Columns.GridColumn();
            colUtworzonePrzez = new DevExpress.XtraGrid.Columns.GridColumn();
            colKlient = new DevExpress.XtraGrid.Columns.GridColumn();
            colTerminWykonania = new DevExpress.XtraGrid.Columns.GridColumn();
            colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colId = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)statusEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)przeterminowaneEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)zadaniaGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)zadanieItemBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)zadaniaViewControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(groupControl1);
            layoutControl1.Controls.Add(zadaniaGrid);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(751, 419);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Medium", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(layoutControl2);
            groupControl1.Location = new Point(12, 331);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(727, 76);
            groupControl1.TabIndex = 5;
            groupControl1.Text = "Filtry";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(simpleButton1);
            layoutControl2.Controls.Add(statusEdit);
            layoutControl2.Controls.Add(przeterminowaneEdit);
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl2.Location = new Point(2, 23);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup1;
            layoutControl2.Size = new Size(723, 51);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // simpleButton1
            // 
            simpleButton1.ImageOptions.Image = Common.CRM.View.Properties.Resources.Planer_aktualizuj;
            simpleButton1.Location = new Point(660, 8);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new Size(38, 36);
            simpleButton1.StyleController = layoutControl2;
            simpleButton1.TabIndex = 6;
            simpleButton1.ToolTip = "Aktualizuj";
            simpleButton1.Click += SimpleButton1_Click;
            // 
            // statusEdit
            // 
            statusEdit.Location = new Point(329, 14);
            statusEdit.Name = "statusEdit";
            statusEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            statusEdit.Properties.Appearance.Options.UseFont = true;
            statusEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            statusEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            statusEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            statusEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa") });
            statusEdit.Properties.DisplayMember = "Nazwa";
            statusEdit.Properties.NullText = "Wybierz status...";
            statusEdit.Properties.ShowFooter = false;
            statusEdit.Properties.ShowHeader = false;
            statusEdit.Properties.ValueMember = "Wartosc";
            statusEdit.Size = new Size(198, 24);
            statusEdit.StyleController = layoutControl2;
            statusEdit.TabIndex = 5;
            statusEdit.EditValueChanged += StatusEdit_EditValueChanged;
            // 
            // przeterminowaneEdit
            // 
            przeterminowaneEdit.EditValue = "Wszystkie";
            przeterminowaneEdit.Location = new Point(127, 14);
            przeterminowaneEdit.Name = "przeterminowaneEdit";
            przeterminowaneEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            przeterminowaneEdit.Properties.Appearance.Options.UseFont = true;
            przeterminowaneEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            przeterminowaneEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            przeterminowaneEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            przeterminowaneEdit.Properties.Items.AddRange(new object[] { "Wszystkie", "Tak", "Nie" });
            przeterminowaneEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            przeterminowaneEdit.Size = new Size(149, 24);
            przeterminowaneEdit.StyleController = layoutControl2;
            przeterminowaneEdit.TabIndex = 4;
            przeterminowaneEdit.SelectedIndexChanged += PrzeterminowaneEdit_SelectedIndexChanged;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Medium", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlItem4, emptySpaceItem2, layoutControlItem5 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            layoutControlGroup1.Size = new Size(706, 52);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItem3.Control = przeterminowaneEdit;
            layoutControlItem3.Location = new Point(0, 0);
            layoutControlItem3.MaxSize = new Size(272, 28);
            layoutControlItem3.MinSize = new Size(272, 28);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(272, 40);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Przeterminowane:";
            layoutControlItem3.TextSize = new Size(116, 17);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItem4.Control = statusEdit;
            layoutControlItem4.Location = new Point(272, 0);
            layoutControlItem4.MaxSize = new Size(251, 28);
            layoutControlItem4.MinSize = new Size(251, 28);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(251, 40);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "Status:";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem4.TextSize = new Size(44, 17);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(523, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(129, 40);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = simpleButton1;
            layoutControlItem5.Location = new Point(652, 0);
            layoutControlItem5.MaxSize = new Size(42, 40);
            layoutControlItem5.MinSize = new Size(42, 40);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(42, 40);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // zadaniaGrid
            // 
            zadaniaGrid.DataSource = zadanieItemBindingSource;
            zadaniaGrid.Location = new Point(12, 12);
            zadaniaGrid.MainView = zadaniaViewControl;
            zadaniaGrid.Name = "zadaniaGrid";
            zadaniaGrid.Size = new Size(727, 315);
            zadaniaGrid.TabIndex = 4;
            zadaniaGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { zadaniaViewControl });
            // 
            // zadanieItemBindingSource
            // 
            zadanieItemBindingSource.DataSource = typeof(ZadanieItem);
            // 
            // zadaniaViewControl
            // 
            zadaniaViewControl.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Medium", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            zadaniaViewControl.Appearance.HeaderPanel.Options.UseFont = true;
            zadaniaViewControl.Appearance.HeaderPanel.Options.UseTextOptions = true;
            zadaniaViewControl.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            zadaniaViewControl.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            zadaniaViewControl.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            zadaniaViewControl.Appearance.Row.Options.UseFont = true;
            zadaniaViewControl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colNazwa, colOsobaOdpowiedzialna, colUtworzonePrzez, colKlient, colTerminWykonania, colStatus, colId });
            zadaniaViewControl.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            zadaniaViewControl.GridControl = zadaniaGrid;
            zadaniaViewControl.IndicatorWidth = 45;
            zadaniaViewControl.Name = "zadaniaViewControl";
            zadaniaViewControl.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            zadaniaViewControl.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            zadaniaViewControl.OptionsView.ShowGroupPanel = false;
            zadaniaViewControl.ShowFindRow = true;
            zadaniaViewControl.RowClick += ZadaniaViewControl_RowClick;
            zadaniaViewControl.RowStyle += ZadaniaViewControl_RowStyle;
            zadaniaViewControl.PopupMenuShowing += ZadaniaViewControl_PopupMenuShowing;
            // 
            // colNazwa
            // 
            colNazwa.Caption = "Nazwa zadania";
            colNazwa.FieldName = "Nazwa";
            colNazwa.Name = "colNazwa";
            colNazwa.OptionsColumn.AllowEdit = false;
            colNazwa.OptionsColumn.ReadOnly = true;
            colNazwa.Visible = true;
            colNazwa.VisibleIndex = 0;
            // 
            // colOsobaOdpowiedzialna
            // 
            colOsobaOdpowiedzialna.Caption = "Osoba odpowiedzialna";
            colOsobaOdpowiedzialna.FieldName = "OsobaOdpowiedzialna";
            colOsobaOdpowiedzialna.Name = "colOsobaOdpowiedzialna";
            colOsobaOdpowiedzialna.OptionsColumn.AllowEdit = false;
            colOsobaOdpowiedzialna.OptionsColumn.ReadOnly = true;
            colOsobaOdpowiedzialna.Visible = true;
            colOsobaOdpowiedzialna.VisibleIndex = 1;
            // 
            // colUtworzonePrzez
            // 
            colUtworzonePrzez.Caption = "Utworzone przez";
            colUtworzonePrzez.FieldName = "UtworzonePrzez";
            colUtworzonePrzez.Name = "colUtworzonePrzez";
            colUtworzonePrzez.OptionsColumn.AllowEdit = false;
            colUtworzonePrzez.OptionsColumn.ReadOnly = true;
            colUtworzonePrzez.Visible = true;
            colUtworzonePrzez.VisibleIndex = 2;
            // 
            // colKlient
            // 
            colKlient.Caption = "Klient";
            colKlient.FieldName = "Klient";
            colKlient.Name = "colKlient";
            colKlient.OptionsColumn.AllowEdit = false;
            colKlient.OptionsColumn.ReadOnly = true;
            colKlient.Visible = true;
            colKlient.VisibleIndex = 3;
            // 
            // colTerminWykonania
            // 
            colTerminWykonania.Caption = "Termin wykonania (koniec)";
            colTerminWykonania.FieldName = "TerminWykonania";
            colTerminWykonania.Name = "colTerminWykonania";
            colTerminWykonania.OptionsColumn.AllowEdit = false;
            colTerminWykonania.OptionsColumn.ReadOnly = true;
            colTerminWykonania.Visible = true;
            colTerminWykonania.VisibleIndex = 4;
            // 
            // colStatus
            // 
            colStatus.Caption = "Status";
            colStatus.FieldName = "Status";
            colStatus.Name = "colStatus";
            colStatus.OptionsColumn.AllowEdit = false;
            colStatus.OptionsColumn.ReadOnly = true;
            colStatus.Visible = true;
            colStatus.VisibleIndex = 5;
            // 
            // colId
            // 
            colId.FieldName = "Id";
            colId.Name = "colId";
            colId.OptionsColumn.AllowEdit = false;
            colId.OptionsColumn.ReadOnly = true;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            Root.Name = "Root";
            Root.Size = new Size(751, 419);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = zadaniaGrid;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(731, 319);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = groupControl1;
            layoutControlItem2.Location = new Point(0, 319);
            layoutControlItem2.MaxSize = new Size(0, 80);
            layoutControlItem2.MinSize = new Size(5, 80);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(731, 80);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // ZadaniaView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "ZadaniaView";
            Size = new Size(751, 419);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)statusEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)przeterminowaneEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)zadaniaGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)zadanieItemBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)zadaniaViewControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private Common.Types.CustomGridControl zadaniaGrid;
        private Common.Types.CustomGridView zadaniaViewControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private BindingSource zadanieItemBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colNazwa;
        private DevExpress.XtraGrid.Columns.GridColumn colOsobaOdpowiedzialna;
        private DevExpress.XtraGrid.Columns.GridColumn colUtworzonePrzez;
        private DevExpress.XtraGrid.Columns.GridColumn colKlient;
        private DevExpress.XtraGrid.Columns.GridColumn colTerminWykonania;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.LookUpEdit statusEdit;
        private DevExpress.XtraEditors.ComboBoxEdit przeterminowaneEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
