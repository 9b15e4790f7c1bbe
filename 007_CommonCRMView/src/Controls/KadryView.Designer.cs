using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using NHibernate.Linq;
using System;
using System.ComponentModel;
using System.Linq;

namespace Common.CRM.View.Controls
{
    public class KadryView : BaseView
    {
        #region Właściwości

        /// <summary>
        /// Nazwa widoku
        /// </summary>
        public override string ViewName => "Kardy";

        #endregion


        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KadryView()
        {
            InitializeComponent();
        }

        #endregion


        #region Metody

        /// <summary>
        /// Załaduj kontrolę
        /// </summary>
        public override void LoadControl()
        {
            base.LoadControl();

            if (!string.IsNullOrEmpty(knt.FolderDokumentow))
            {
                string folder = System.IO.Path.Combine(knt.FolderDokumentow, "Kadry");
                CreateDir(folder);
                if (System.IO.Directory.Exists(folder)) dirEdit.Text = folder;
                openFolderBtn.Visible = System.IO.Directory.Exists(folder);
            }

            plikiKontrahentaBindingSource.DataSource =
                Context.DbSession.Query<Meltalix.DB.Model.PlikiKontrahenta>()
                    .Where(a => a.Rodzaj == Common.Enums.RodzajPlikuKnt.Kadry && a.Kontrahenci.ID == knt.ID).ToList();

            LoadPlatnosci();
        }

        private void LoadPlatnosci()
        {
            platnosciKntBindingSource.DataSource = knt.PlatnosciKnt
                .Where(x => x.PlatnoscKntTyp == Common.Enums.PlatnoscKntTyp.Kardy).ToList();
            platnoscKadryView.RefreshData();
        }

        private void CreateDir(string dir)
        {
            try
            {
                if (!System.IO.Directory.Exists(dir))
                    System.IO.Directory.CreateDirectory(dir);
            }
            catch { }
        }

        private Meltalix.DB.Model.PlikiKontrahenta GetPlik()
        {
            if (customGridView1.SelectedRowsCount == 0)
                return null;

            var dr = customGridView1.GetFocusedRow() as Meltalix.DB.Model.PlikiKontrahenta;
            return dr;
        }

        private void OpenFile()
        {
            PlikKontrahentaHelper.OpenFile(GetPlik(), dirEdit.Text);
        }

        #endregion


        #region Zdarzenia

        private void CustomGridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (e.Clicks == 2 && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                OpenFile();
            }
        }

        private void DirEdit_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                OpenFile();
            }
        }

        private void OpenFolderBtn_Click(object sender, EventArgs e)
        {
            if (System.IO.Directory.Exists(dirEdit.Text))
                System.Diagnostics.Process.Start(dirEdit.Text);
        }

        private void AddPlatnosc()
        {
            var f = new Common.CRM.View.Dialogs.PlatnoscKntKadryDialog(Kontrahent)
            {
                Context = Context
            };

            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                platnosciKntBindingSource.Add(f.PlatnosciKnt);
            }
        }

        private void DeletePlatnosc()
        {
            if (platnoscKadryView.SelectedRowsCount == 0)
            {
                Common.UI.CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.select_row);
                return;
            }

            if (Common.UI.CommonDialogs.MessageBoxYesNo(Meltalix.Lang.MainLang.delete_pay_quest) == System.Windows.Forms.DialogResult.No)
                return;

            using (var tx = Context.DbSession.BeginTransaction())
            {
                var platnosciKnt = platnoscKadryView.GetFocusedRow() as Meltalix.DB.Model.PlatnosciKnt;
                knt.PlatnosciKnt.Remove(platnosciKnt);
                Context.DbSession.Delete(platnosciKnt);
                platnosciKntBindingSource.Remove(platnosciKnt);
                tx.Commit();
                platnoscKadryView.RefreshData();
            }
        }

        private void EditPlatnosc()
        {
            if (platnoscKadryView.SelectedRowsCount == 0)
            {
                Common.UI.CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.select_row);
                return;
            }

            var platnosc = platnoscKadryView.GetFocusedRow() as Meltalix.DB.Model.PlatnosciKnt;
            var f = new Common.CRM.View.Dialogs.PlatnoscKntKadryDialog(Kontrahent)
            {
                Context = Context,
                PlatnosciKnt = platnosc
            };

            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                platnoscKadryView.RefreshData();
            }
        }
        #endregion

        private void AddEditDeleteButtonsControl1_ButtonClickHandler(Common.Types.Events.ButtonClickEvent e)
        {
            switch (e.ClickType)
            {
                case Common.Enums.ButtonClickType.Add:
                    AddPlatnosc();
                    break;
                case Common.Enums.ButtonClickType.Delete:
                    DeletePlatnosc();
                    break;
                case Common.Enums.ButtonClickType.Edit:
                    EditPlatnosc();
                    break;
                default:
                    break;
            }
        }

        #region Code Generated by Designer

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metoda InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            addEditDeleteButtonsControl1 = new Common.Types.AddEditDeleteButtonsControl();
            platnoscKadryGrid = new Common.Types.CustomGridControl();
            platnosciKntBindingSource = new System.Windows.Forms.BindingSource(components);
            platnoscKadryView = new Common.Types.CustomGridView();
            colDataOd = new GridColumn();
            colDataDo = new GridColumn();
            colKwota = new GridColumn();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            colID1 = new GridColumn();
            colKwotaEtat = new GridColumn();
            colKwotaZlecenie = new GridColumn();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            openFolderBtn = new DevExpress.XtraEditors.SimpleButton();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            customGridControl1 = new Common.Types.CustomGridControl();
            plikiKontrahentaBindingSource = new System.Windows.Forms.BindingSource(components);
            customGridView1 = new Common.Types.CustomGridView();
            colDataZalozenia = new GridColumn();
            colNazwa = new GridColumn();
            colSciezkaPliku = new GridColumn();
            colZalozyl = new GridColumn();
            colTypPliku = new GridColumn();
            colID = new GridColumn();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            dirEdit = new DevExpress.XtraEditors.ButtonEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)errorProvider).BeginInit();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((ISupportInitialize)platnoscKadryGrid).BeginInit();
            ((ISupportInitialize)platnosciKntBindingSource).BeginInit();
            ((ISupportInitialize)platnoscKadryView).BeginInit();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((ISupportInitialize)customGridControl1).BeginInit();
            ((ISupportInitialize)plikiKontrahentaBindingSource).BeginInit();
            ((ISupportInitialize)customGridView1).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)dirEdit.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(groupControl2);
            layoutControl1.Controls.Add(openFolderBtn);
            layoutControl1.Controls.Add(groupControl1);
            layoutControl1.Controls.Add(simpleButton1);
            layoutControl1.Controls.Add(dirEdit);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(635, 532);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // groupControl2
            // 
            groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            groupControl2.AppearanceCaption.Options.UseFont = true;
            groupControl2.Controls.Add(layoutControl3);
            groupControl2.Location = new System.Drawing.Point(12, 292);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(611, 228);
            groupControl2.TabIndex = 8;
            groupControl2.Text = "Płatność za obsługę kadrową";
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(addEditDeleteButtonsControl1);
            layoutControl3.Controls.Add(platnoscKadryGrid);
            layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl3.Location = new System.Drawing.Point(2, 23);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.Root = layoutControlGroup2;
            layoutControl3.Size = new System.Drawing.Size(607, 203);
            layoutControl3.TabIndex = 0;
            layoutControl3.Text = "layoutControl3";
            // 
            // addEditDeleteButtonsControl1
            // 
            addEditDeleteButtonsControl1.Location = new System.Drawing.Point(5, 155);
            addEditDeleteButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 43);
            addEditDeleteButtonsControl1.Name = "addEditDeleteButtonsControl1";
            addEditDeleteButtonsControl1.ShowDeleteButton = true;
            addEditDeleteButtonsControl1.ShowEditButton = true;
            addEditDeleteButtonsControl1.Size = new System.Drawing.Size(597, 43);
            addEditDeleteButtonsControl1.TabIndex = 5;
            addEditDeleteButtonsControl1.ButtonClickHandler += AddEditDeleteButtonsControl1_ButtonClickHandler;
            // 
            // platnoscKadryGrid
            // 
            platnoscKadryGrid.DataSource = platnosciKntBindingSource;
            platnoscKadryGrid.Location = new System.Drawing.Point(5, 5);
            platnoscKadryGrid.MainView = platnoscKadryView;
            platnoscKadryGrid.Name = "platnoscKadryGrid";
            platnoscKadryGrid.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit1 });
            platnoscKadryGrid.Size = new System.Drawing.Size(597, 146);
            platnoscKadryGrid.TabIndex = 4;
            platnoscKadryGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { platnoscKadryView });
            // 
            // platnosciKntBindingSource
            // 
            platnosciKntBindingSource.DataSource = typeof(Meltalix.DB.Model.PlatnosciKnt);
            // 
            // platnoscKadryView
            // 
            platnoscKadryView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            platnoscKadryView.Appearance.HeaderPanel.Options.UseFont = true;
            platnoscKadryView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            platnoscKadryView.Appearance.Row.Options.UseFont = true;
            platnoscKadryView.Columns.AddRange(new GridColumn[] { colDataOd, colDataDo, colKwota, colID1, colKwotaEtat, colKwotaZlecenie });
            platnoscKadryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            platnoscKadryView.GridControl = platnoscKadryGrid;
            platnoscKadryView.IndicatorWidth = 45;
            platnoscKadryView.Name = "platnoscKadryView";
            platnoscKadryView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            platnoscKadryView.OptionsView.ShowGroupPanel = false;
            platnoscKadryView.ShowFindRow = false;
            // 
            // colDataOd
            // 
            colDataOd.Caption = "Data od";
            colDataOd.FieldName = "DataOd";
            colDataOd.Name = "colDataOd";
            colDataOd.OptionsColumn.AllowEdit = false;
            colDataOd.OptionsColumn.ReadOnly = true;
            colDataOd.Visible = true;
            colDataOd.VisibleIndex = 0;
            colDataOd.Width = 82;
            // 
            // colDataDo
            // 
            colDataDo.Caption = "Data do";
            colDataDo.FieldName = "DataDo";
            colDataDo.Name = "colDataDo";
            colDataDo.OptionsColumn.AllowEdit = false;
            colDataDo.OptionsColumn.ReadOnly = true;
            colDataDo.Visible = true;
            colDataDo.VisibleIndex = 1;
            colDataDo.Width = 78;
            // 
            // colKwota
            // 
            colKwota.Caption = "Kwota ZUS przeds.";
            colKwota.ColumnEdit = repositoryItemTextEdit1;
            colKwota.FieldName = "Kwota";
            colKwota.Name = "colKwota";
            colKwota.OptionsColumn.AllowEdit = false;
            colKwota.OptionsColumn.ReadOnly = true;
            colKwota.Visible = true;
            colKwota.VisibleIndex = 2;
            colKwota.Width = 121;
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Mask.EditMask = "f2";
            repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = true;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colID1
            // 
            colID1.FieldName = "ID";
            colID1.Name = "colID1";
            colID1.OptionsColumn.AllowEdit = false;
            colID1.OptionsColumn.ReadOnly = true;
            // 
            // colKwotaEtat
            // 
            colKwotaEtat.Caption = "Kwota etat";
            colKwotaEtat.ColumnEdit = repositoryItemTextEdit1;
            colKwotaEtat.FieldName = "KwotaEtat";
            colKwotaEtat.Name = "colKwotaEtat";
            colKwotaEtat.OptionsColumn.AllowEdit = false;
            colKwotaEtat.OptionsColumn.ReadOnly = true;
            colKwotaEtat.Visible = true;
            colKwotaEtat.VisibleIndex = 3;
            colKwotaEtat.Width = 121;
            // 
            // colKwotaZlecenie
            // 
            colKwotaZlecenie.Caption = "Kwota zlecenie/dzieło";
            colKwotaZlecenie.ColumnEdit = repositoryItemTextEdit1;
            colKwotaZlecenie.FieldName = "KwotaZlecenie";
            colKwotaZlecenie.Name = "colKwotaZlecenie";
            colKwotaZlecenie.OptionsColumn.AllowEdit = false;
            colKwotaZlecenie.OptionsColumn.ReadOnly = true;
            colKwotaZlecenie.Visible = true;
            colKwotaZlecenie.VisibleIndex = 4;
            colKwotaZlecenie.Width = 134;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem7, layoutControlItem8 });
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlGroup2.Size = new System.Drawing.Size(607, 203);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = platnoscKadryGrid;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(601, 150);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = addEditDeleteButtonsControl1;
            layoutControlItem8.Location = new System.Drawing.Point(0, 150);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(601, 47);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // openFolderBtn
            // 
            openFolderBtn.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            openFolderBtn.Appearance.Options.UseFont = true;
            openFolderBtn.Location = new System.Drawing.Point(348, 12);
            openFolderBtn.Name = "openFolderBtn";
            openFolderBtn.Size = new System.Drawing.Size(101, 24);
            openFolderBtn.StyleController = layoutControl1;
            openFolderBtn.TabIndex = 7;
            openFolderBtn.Text = "Otwórz folder";
            openFolderBtn.Click += OpenFolderBtn_Click;
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(layoutControl2);
            groupControl1.Location = new System.Drawing.Point(12, 40);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(611, 248);
            groupControl1.TabIndex = 6;
            groupControl1.Text = "Lista pobranych dokumentów od klienta";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(customGridControl1);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(2, 23);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup1;
            layoutControl2.Size = new System.Drawing.Size(607, 223);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // customGridControl1
            // 
            customGridControl1.DataSource = plikiKontrahentaBindingSource;
            customGridControl1.Location = new System.Drawing.Point(5, 5);
            customGridControl1.MainView = customGridView1;
            customGridControl1.Name = "customGridControl1";
            customGridControl1.Size = new System.Drawing.Size(597, 213);
            customGridControl1.TabIndex = 4;
            customGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { customGridView1 });
            // 
            // plikiKontrahentaBindingSource
            // 
            plikiKontrahentaBindingSource.DataSource = typeof(Meltalix.DB.Model.PlikiKontrahenta);
            // 
            // customGridView1
            // 
            customGridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            customGridView1.Appearance.HeaderPanel.Options.UseFont = true;
            customGridView1.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            customGridView1.Appearance.Row.Options.UseFont = true;
            customGridView1.Columns.AddRange(new GridColumn[] { colDataZalozenia, colNazwa, colSciezkaPliku, colZalozyl, colTypPliku, colID });
            customGridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            customGridView1.GridControl = customGridControl1;
            customGridView1.IndicatorWidth = 45;
            customGridView1.Name = "customGridView1";
            customGridView1.OptionsView.ShowAutoFilterRow = true;
            customGridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            customGridView1.OptionsView.ShowGroupPanel = false;
            customGridView1.ShowFindRow = true;
            customGridView1.RowClick += CustomGridView1_RowClick;
            // 
            // colDataZalozenia
            // 
            colDataZalozenia.Caption = "Data pobrania";
            colDataZalozenia.FieldName = "DataZalozenia";
            colDataZalozenia.Name = "colDataZalozenia";
            colDataZalozenia.OptionsColumn.AllowEdit = false;
            colDataZalozenia.OptionsColumn.ReadOnly = true;
            colDataZalozenia.Visible = true;
            colDataZalozenia.VisibleIndex = 0;
            // 
            // colNazwa
            // 
            colNazwa.FieldName = "Nazwa";
            colNazwa.Name = "colNazwa";
            colNazwa.OptionsColumn.AllowEdit = false;
            colNazwa.OptionsColumn.ReadOnly = true;
            colNazwa.Visible = true;
            colNazwa.VisibleIndex = 1;
            // 
            // colSciezkaPliku
            // 
            colSciezkaPliku.Caption = "Ścieżka pliku";
            colSciezkaPliku.FieldName = "SciezkaPliku";
            colSciezkaPliku.Name = "colSciezkaPliku";
            colSciezkaPliku.OptionsColumn.AllowEdit = false;
            colSciezkaPliku.OptionsColumn.ReadOnly = true;
            colSciezkaPliku.Visible = true;
            colSciezkaPliku.VisibleIndex = 2;
            // 
            // colZalozyl
            // 
            colZalozyl.FieldName = "Zalozyl";
            colZalozyl.Name = "colZalozyl";
            colZalozyl.OptionsColumn.AllowEdit = false;
            colZalozyl.OptionsColumn.ReadOnly = true;
            // 
            // colTypPliku
            // 
            colTypPliku.Caption = "Typ pliku";
            colTypPliku.FieldName = "TypPliku";
            colTypPliku.Name = "colTypPliku";
            colTypPliku.OptionsColumn.AllowEdit = false;
            colTypPliku.OptionsColumn.ReadOnly = true;
            colTypPliku.Visible = true;
            colTypPliku.VisibleIndex = 3;
            // 
            // colID
            // 
            colID.FieldName = "ID";
            colID.Name = "colID";
            colID.OptionsColumn.AllowEdit = false;
            colID.OptionsColumn.ReadOnly = true;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlGroup1.Size = new System.Drawing.Size(607, 223);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = customGridControl1;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(601, 217);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // simpleButton1
            // 
            simpleButton1.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            simpleButton1.Appearance.Options.UseFont = true;
            simpleButton1.Location = new System.Drawing.Point(453, 12);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(170, 23);
            simpleButton1.StyleController = layoutControl1;
            simpleButton1.TabIndex = 5;
            simpleButton1.Text = "Utwórz/aktualizuj folder";
            // 
            // dirEdit
            // 
            dirEdit.Location = new System.Drawing.Point(209, 12);
            dirEdit.Name = "dirEdit";
            dirEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            dirEdit.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions1.Image = Properties.Resources.katalog;
            dirEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            dirEdit.Properties.ReadOnly = true;
            dirEdit.Size = new System.Drawing.Size(135, 24);
            dirEdit.StyleController = layoutControl1;
            dirEdit.TabIndex = 4;
            dirEdit.KeyUp += DirEdit_KeyUp;
            // 
            // Root
            // 
            Root.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            Root.AppearanceItemCaption.Options.UseFont = true;
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem5, layoutControlItem6 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(635, 532);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = dirEdit;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(336, 28);
            layoutControlItem1.Text = "Folder dokumentów kadrowych:";
            layoutControlItem1.TextSize = new System.Drawing.Size(194, 18);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = simpleButton1;
            layoutControlItem2.Location = new System.Drawing.Point(441, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(174, 28);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = groupControl1;
            layoutControlItem3.Location = new System.Drawing.Point(0, 28);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 252);
            layoutControlItem3.MinSize = new System.Drawing.Size(132, 252);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(615, 252);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = openFolderBtn;
            layoutControlItem5.Location = new System.Drawing.Point(336, 0);
            layoutControlItem5.MaxSize = new System.Drawing.Size(105, 28);
            layoutControlItem5.MinSize = new System.Drawing.Size(105, 28);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(105, 28);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = groupControl2;
            layoutControlItem6.Location = new System.Drawing.Point(0, 280);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(615, 232);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // KadryView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "KadryView";
            Size = new System.Drawing.Size(635, 532);
            ((ISupportInitialize)errorProvider).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((ISupportInitialize)platnoscKadryGrid).EndInit();
            ((ISupportInitialize)platnosciKntBindingSource).EndInit();
            ((ISupportInitialize)platnoscKadryView).EndInit();
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)customGridControl1).EndInit();
            ((ISupportInitialize)plikiKontrahentaBindingSource).EndInit();
            ((ISupportInitialize)customGridView1).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)dirEdit.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.ButtonEdit dirEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private Types.CustomGridControl customGridControl1;
        private System.Windows.Forms.BindingSource plikiKontrahentaBindingSource;
        private Types.CustomGridView customGridView1;
        private GridColumn colDataZalozenia;
        private GridColumn colNazwa;
        private GridColumn colSciezkaPliku;
        private GridColumn colZalozyl;
        private GridColumn colTypPliku;
        private GridColumn colID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton openFolderBtn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private Types.AddEditDeleteButtonsControl addEditDeleteButtonsControl1;
        private Types.CustomGridControl platnoscKadryGrid;
        private System.Windows.Forms.BindingSource platnosciKntBindingSource;
        private Types.CustomGridView platnoscKadryView;
        private GridColumn colDataOd;
        private GridColumn colDataDo;
        private GridColumn colKwota;
        private GridColumn colID1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private GridColumn colKwotaEtat;
        private GridColumn colKwotaZlecenie;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
    }
}
