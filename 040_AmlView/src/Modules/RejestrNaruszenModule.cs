/*
 * Grid module that lists every Naruszenie from the database session and lets the user add, edit
 * and delete entries from ribbon buttons, with a left double-click on a row also opening edit. Add
 * and edit both go through NaruszenieDialog: add passes null and appends the returned entity to
 * the binding source, while edit passes the focused entity and only redraws the view. Delete asks
 * for confirmation, removes the entity in a database transaction, then drops it from the binding
 * source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aml.View.Dialogs;
using Common.Core.View.Views;
using Meltalix.DB.Model;
using DevExpress.XtraBars;
using NHibernate.Linq;
using Common.UI;
using System.Windows.Forms;

namespace Aml.View.Modules
{
    public class RejestrNaruszenModule : BaseGridModuleView
    {
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup czynnosciPageGroup;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The list behind mainGrid; adding to or removing from it is how the add and delete
        /// handlers update the grid without reloading.
        /// </summary>
        private System.Windows.Forms.BindingSource naruszenieBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colUser;
        private DevExpress.XtraGrid.Columns.GridColumn colDataNaruszenia;
        private DevExpress.XtraGrid.Columns.GridColumn colNaruszenieZgloszone;
        private DevExpress.XtraGrid.Columns.GridColumn colDataZgloszenia;
        private DevExpress.XtraGrid.Columns.GridColumn colMiejsceNaruszenia;
        private DevExpress.XtraGrid.Columns.GridColumn colMiejsceZgloszenia;
        private DevExpress.XtraGrid.Columns.GridColumn colLiczbaRekordow;
        private DevExpress.XtraGrid.Columns.GridColumn colPrzyczynyOpozZgl;
        private DevExpress.XtraGrid.Columns.GridColumn colCharakterNaruszenia;
        private DevExpress.XtraGrid.Columns.GridColumn colKategoria;
        private DevExpress.XtraGrid.Columns.GridColumn colKonsekwencje;
        private DevExpress.XtraGrid.Columns.GridColumn colZaradzenieNaruszen;
        private DevExpress.XtraGrid.Columns.GridColumn colID;

        public RejestrNaruszenModule()
        {
            InitializeComponent();
            ShowFilterPanel(false);
        }

        /// <summary>
        /// The Czynności group and its three buttons are created before base.CreateMenu runs, and
        /// each button calls the matching handler below.
        /// </summary>
        public override void CreateMenu(string name)
        {
            czynnosciPageGroup = CreateGroup("Czynności");
            CreateButtonItem("Dodaj", czynnosciPageGroup, 82, Add_ItemClick, false);
            CreateButtonItem("Edytuj", czynnosciPageGroup, 27, Edit_ItemClick, false);
            CreateButtonItem("Usuń", czynnosciPageGroup, 83, Delete_ItemClick, false);

            base.CreateMenu(name);
        }

        /// <summary>
        /// base.LoadData runs first, then the binding source is given the full Naruszenie table as
        /// a list, with no filter, replacing the type set at design time.
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();

            naruszenieBindingSource.DataSource = Context.DbSession.Query<Naruszenie>().ToList();
        }

        private void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddItem();
        }

        private void Edit_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditItem();
        }

        private void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteItem();
        }

        /// <summary>
        /// The entity is added to the grid only when the dialog returns OK; on cancel the list is
        /// left unchanged.
        /// </summary>
        private void AddItem()
        {
            NaruszenieDialog form = new NaruszenieDialog(null);
            form.Context = Context;
            if (form.ShowDialog() == DialogResult.OK)
            {
                naruszenieBindingSource.Add(form.Naruszenie);
            }
        }

        /// <summary>
        /// If no row is focused, or the user answers No, nothing happens. The row leaves the grid
        /// only after Commit succeeds; if Delete or Commit throws, the error is shown and the row
        /// stays, because leaving the using block without Commit disposes the transaction
        /// uncommitted.
        /// </summary>
        private void DeleteItem()
        {
            Naruszenie Naruszenie = mainView.GetFocusedRow() as Naruszenie;
            if (Naruszenie == null)
            {
                CommonDialogs.MessageBoxInfo("Wybierz naruszenie do usunięcia");
                return;
            }

            if (CommonDialogs.MessageBoxYesNo("Czy na pewno chcesz usunąć wybrane naruszenie?") == DialogResult.No) return;
            try
            {
                using (var tran = Context.DbSession.BeginTransaction())
                {
                    Context.DbSession.Delete(Naruszenie);
                    tran.Commit();
                }
                naruszenieBindingSource.Remove(Naruszenie);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// The focused entity itself goes to the dialog, and on OK the view is only redrawn, not
        /// reloaded, so the grid shows that object's current values.
        /// </summary>
        private void EditItem()
        {
            Naruszenie Naruszenie = mainView.GetFocusedRow() as Naruszenie;
            if (Naruszenie == null)
            {
                CommonDialogs.MessageBoxInfo("Wybierz naruszenie do edycji");
                return;
            }

            NaruszenieDialog form = new NaruszenieDialog(Naruszenie);
            form.Context = Context;
            if (form.ShowDialog() == DialogResult.OK)
            {
                mainView.RefreshData();
            }
        }

        /// <summary>
        /// Only a left-button double click opens edit.
        /// </summary>
        private void mainView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 2)
            {
                EditItem();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds mainGrid to naruszenieBindingSource and sets up thirteen read-only columns. Seven
        /// are visible, ordered by VisibleIndex 0 to 6, and colUser reads the nested path
        /// User.Name. The other six start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RejestrNaruszenModule));
            this.naruszenieBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataNaruszenia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNaruszenieZgloszone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataZgloszenia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMiejsceNaruszenia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMiejsceZgloszenia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLiczbaRekordow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrzyczynyOpozZgl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCharakterNaruszenia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKategoria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKonsekwencje = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZaradzenieNaruszen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.naruszenieBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Size = new System.Drawing.Size(948, 370);
            this.panelControl1.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Size = new System.Drawing.Size(972, 497);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Size = new System.Drawing.Size(952, 374);
            // 
            // mainGrid
            // 
            this.mainGrid.DataSource = this.naruszenieBindingSource;
            this.mainGrid.Size = new System.Drawing.Size(944, 366);
            // 
            // mainView
            // 
            this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUser,
            this.colDataNaruszenia,
            this.colNaruszenieZgloszone,
            this.colDataZgloszenia,
            this.colMiejsceNaruszenia,
            this.colMiejsceZgloszenia,
            this.colLiczbaRekordow,
            this.colPrzyczynyOpozZgl,
            this.colCharakterNaruszenia,
            this.colKategoria,
            this.colKonsekwencje,
            this.colZaradzenieNaruszen,
            this.colID});
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsView.ShowAutoFilterRow = true;
            this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
            this.mainView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.mainView_RowClick);
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Location = new System.Drawing.Point(12, 401);
            this.groupControl1.Size = new System.Drawing.Size(948, 84);
            this.groupControl1.TabIndex = 1;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 662);
            this.ribbonStatusBar.Size = new System.Drawing.Size(972, 21);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(972, 165);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // naruszenieBindingSource
            // 
            this.naruszenieBindingSource.DataSource = typeof(Meltalix.DB.Model.Naruszenie);
            // 
            // colUser
            // 
            this.colUser.Caption = "Inspektor";
            this.colUser.FieldName = "User.Name";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowEdit = false;
            this.colUser.OptionsColumn.ReadOnly = true;
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 6;
            this.colUser.Width = 153;
            // 
            // colDataNaruszenia
            // 
            this.colDataNaruszenia.Caption = "Data naruszenia";
            this.colDataNaruszenia.FieldName = "DataNaruszenia";
            this.colDataNaruszenia.Name = "colDataNaruszenia";
            this.colDataNaruszenia.OptionsColumn.AllowEdit = false;
            this.colDataNaruszenia.OptionsColumn.ReadOnly = true;
            this.colDataNaruszenia.Visible = true;
            this.colDataNaruszenia.VisibleIndex = 0;
            this.colDataNaruszenia.Width = 105;
            // 
            // colNaruszenieZgloszone
            // 
            this.colNaruszenieZgloszone.Caption = "Naruszenie zgłoszone";
            this.colNaruszenieZgloszone.FieldName = "NaruszenieZgloszone";
            this.colNaruszenieZgloszone.Name = "colNaruszenieZgloszone";
            this.colNaruszenieZgloszone.OptionsColumn.AllowEdit = false;
            this.colNaruszenieZgloszone.OptionsColumn.ReadOnly = true;
            this.colNaruszenieZgloszone.Visible = true;
            this.colNaruszenieZgloszone.VisibleIndex = 4;
            this.colNaruszenieZgloszone.Width = 123;
            // 
            // colDataZgloszenia
            // 
            this.colDataZgloszenia.Caption = "Data zgłoszenia";
            this.colDataZgloszenia.FieldName = "DataZgloszenia";
            this.colDataZgloszenia.Name = "colDataZgloszenia";
            this.colDataZgloszenia.OptionsColumn.AllowEdit = false;
            this.colDataZgloszenia.OptionsColumn.ReadOnly = true;
            this.colDataZgloszenia.Visible = true;
            this.colDataZgloszenia.VisibleIndex = 5;
            this.colDataZgloszenia.Width = 90;
            // 
            // colMiejsceNaruszenia
            // 
            this.colMiejsceNaruszenia.FieldName = "MiejsceNaruszenia";
            this.colMiejsceNaruszenia.Name = "colMiejsceNaruszenia";
            this.colMiejsceNaruszenia.OptionsColumn.AllowEdit = false;
            this.colMiejsceNaruszenia.OptionsColumn.ReadOnly = true;
            this.colMiejsceNaruszenia.Width = 69;
            // 
            // colMiejsceZgloszenia
            // 
            this.colMiejsceZgloszenia.FieldName = "MiejsceZgloszenia";
            this.colMiejsceZgloszenia.Name = "colMiejsceZgloszenia";
            this.colMiejsceZgloszenia.OptionsColumn.AllowEdit = false;
            this.colMiejsceZgloszenia.OptionsColumn.ReadOnly = true;
            this.colMiejsceZgloszenia.Width = 69;
            // 
            // colLiczbaRekordow
            // 
            this.colLiczbaRekordow.Caption = "Liczba rekordów";
            this.colLiczbaRekordow.FieldName = "LiczbaRekordow";
            this.colLiczbaRekordow.Name = "colLiczbaRekordow";
            this.colLiczbaRekordow.OptionsColumn.AllowEdit = false;
            this.colLiczbaRekordow.OptionsColumn.ReadOnly = true;
            this.colLiczbaRekordow.Visible = true;
            this.colLiczbaRekordow.VisibleIndex = 2;
            this.colLiczbaRekordow.Width = 107;
            // 
            // colPrzyczynyOpozZgl
            // 
            this.colPrzyczynyOpozZgl.FieldName = "PrzyczynyOpozZgl";
            this.colPrzyczynyOpozZgl.Name = "colPrzyczynyOpozZgl";
            this.colPrzyczynyOpozZgl.OptionsColumn.AllowEdit = false;
            this.colPrzyczynyOpozZgl.OptionsColumn.ReadOnly = true;
            this.colPrzyczynyOpozZgl.Width = 69;
            // 
            // colCharakterNaruszenia
            // 
            this.colCharakterNaruszenia.Caption = "Charakter naruszenia ochrony danych";
            this.colCharakterNaruszenia.FieldName = "CharakterNaruszenia";
            this.colCharakterNaruszenia.Name = "colCharakterNaruszenia";
            this.colCharakterNaruszenia.OptionsColumn.AllowEdit = false;
            this.colCharakterNaruszenia.OptionsColumn.ReadOnly = true;
            this.colCharakterNaruszenia.Visible = true;
            this.colCharakterNaruszenia.VisibleIndex = 1;
            this.colCharakterNaruszenia.Width = 206;
            // 
            // colKategoria
            // 
            this.colKategoria.Caption = "Kategoria i liczba osób";
            this.colKategoria.FieldName = "Kategoria";
            this.colKategoria.Name = "colKategoria";
            this.colKategoria.OptionsColumn.AllowEdit = false;
            this.colKategoria.OptionsColumn.ReadOnly = true;
            this.colKategoria.Visible = true;
            this.colKategoria.VisibleIndex = 3;
            this.colKategoria.Width = 113;
            // 
            // colKonsekwencje
            // 
            this.colKonsekwencje.FieldName = "Konsekwencje";
            this.colKonsekwencje.Name = "colKonsekwencje";
            this.colKonsekwencje.OptionsColumn.AllowEdit = false;
            this.colKonsekwencje.OptionsColumn.ReadOnly = true;
            this.colKonsekwencje.Width = 69;
            // 
            // colZaradzenieNaruszen
            // 
            this.colZaradzenieNaruszen.FieldName = "ZaradzenieNaruszen";
            this.colZaradzenieNaruszen.Name = "colZaradzenieNaruszen";
            this.colZaradzenieNaruszen.OptionsColumn.AllowEdit = false;
            this.colZaradzenieNaruszen.OptionsColumn.ReadOnly = true;
            this.colZaradzenieNaruszen.Width = 69;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.ReadOnly = true;
            this.colID.Width = 86;
            // 
            // RejestrNaruszenModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 683);
            this.IconOptions.ShowIcon = false;
            this.Name = "RejestrNaruszenModule";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "RejestrNaruszenModule";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.naruszenieBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
