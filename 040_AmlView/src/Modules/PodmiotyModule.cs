/*
 * Grid view of Kontrahenci rows, which a PodmiotyController loads and a BindingSource binds to
 * mainGrid. A ribbon group offers add, edit and delete, and a left double-click on a row also
 * edits it. Add and edit go through PodmiotDialog and touch the binding source only when it
 * returns OK. Delete removes the entity in an NHibernate transaction on Context.DbSession, then
 * drops it from the binding source. Rows with no type or of type KontrahentMob are refused for
 * both edit and delete with an info message.
 */
using Aml.Controllers;
using Aml.View.Dialogs;
using Common.Core.View.Views;
using Common.UI;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Aml.View.Modules
{
    public class PodmiotyModule : BaseGridModuleView
    {
        /// <summary>
        /// Recreated on every LoadData call; its Podmioty list becomes the binding source's data.
        /// </summary>
        private PodmiotyController controller;

        protected RibbonPageGroup czynnosciPageGroup;

        private IContainer components;

        /// <summary>
        /// Holds the rows shown in mainGrid; add, edit and delete update it directly, so the grid
        /// changes without a reload.
        /// </summary>
        private BindingSource podmiotAmlItemBindingSource;

        private DevExpress.XtraGrid.Columns.GridColumn colId;

        private DevExpress.XtraGrid.Columns.GridColumn colTypPodmiotu;

        private DevExpress.XtraGrid.Columns.GridColumn colNazwa;

        private DevExpress.XtraGrid.Columns.GridColumn colImie;

        private DevExpress.XtraGrid.Columns.GridColumn colNazwisko;

        private DevExpress.XtraGrid.Columns.GridColumn colObywatelstwo;

        private DevExpress.XtraGrid.Columns.GridColumn colPesel;

        private DevExpress.XtraGrid.Columns.GridColumn colNip;

        private DevExpress.XtraGrid.Columns.GridColumn colRegon;

        private DevExpress.XtraGrid.Columns.GridColumn colKrs;

        private DevExpress.XtraGrid.Columns.GridColumn colKodPocztowy;

        private DevExpress.XtraGrid.Columns.GridColumn colMiejscowosc;

        private DevExpress.XtraGrid.Columns.GridColumn colUlica;

        private DevExpress.XtraGrid.Columns.GridColumn colDataEdycji;

        public PodmiotyModule()
        {
            InitializeComponent();
            ShowFilterPanel(false);
        }

        private Kontrahenci GetSelectedItem()
        {
            // Null when no row is focused or the focused row is not a Kontrahenci; callers then do
            // nothing.
            return mainView.GetFocusedRow() as Kontrahenci;
        }

        public override void CreateMenu(string name)
        {
            czynnosciPageGroup = CreateGroup("Czynności");
            CreateButtonItem("Dodaj", czynnosciPageGroup, 82, Add_ItemClick);
            CreateButtonItem("Edytuj", czynnosciPageGroup, 27, Edit_ItemClick);
            CreateButtonItem("Usuń", czynnosciPageGroup, 83, Delete_ItemClick);
            base.CreateMenu(name);
        }

        protected override void LoadData()
        {
            base.LoadData();
            // Each load replaces the previous controller and its list, so the grid is rebound to
            // freshly loaded items.
            controller = new PodmiotyController();
            controller.Init(Context);
            controller.LoadItems();
            podmiotAmlItemBindingSource.DataSource = controller.Podmioty;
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

        protected void AddItem()
        {
            // A null argument makes the dialog create a new entity, exposed afterwards as Podmiot.
            PodmiotDialog podmiotDialog = new PodmiotDialog(null) { Context = Context };
            if (podmiotDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            podmiotAmlItemBindingSource.Add(podmiotDialog.Podmiot);
            mainView.RefreshData();
        }

        protected void EditItem()
        {
            Kontrahenci additem = GetSelectedItem();
            if (additem == null)
            {
                return;
            }
            // Only rows with a type other than KontrahentMob reach the dialog.
            if (!additem.TypPodmiotu.HasValue || additem.TypPodmiotu == Common.Enums.TypPodmiotuDB.KontrahentMob)
            {
                CommonDialogs.MessageBoxInfo("Nie można edytować kontrahenta z bazy podmiotów Meltalix");
                return;
            }
            PodmiotDialog podmiotDialog = new PodmiotDialog(additem) { Context = Context };
            if (podmiotDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // The item came from the bound grid, so it is in the list; the dialog's Podmiot
            // replaces it at the same position, keeping the row's place even if it is a different
            // instance.
            int idx = podmiotAmlItemBindingSource.IndexOf(additem);
            podmiotAmlItemBindingSource[idx] = podmiotDialog.Podmiot;
            mainView.RefreshData();
        }

        protected void DeleteItem()
        {
            Kontrahenci kontrahenci = GetSelectedItem();
            if (kontrahenci == null)
            {
                return;
            }
            // As in editing, rows with no type and Oryginalny rows are blocked from deletion.
            if (!kontrahenci.TypPodmiotu.HasValue || kontrahenci.TypPodmiotu == Common.Enums.TypPodmiotuDB.KontrahentMob)
            {
                CommonDialogs.MessageBoxInfo("Nie można usunąć kontrahenta z bazy podmiotów Meltalix");
                return;
            }
            try
            {
                // Only an explicit No cancels; any other answer goes on to delete.
                if (CommonDialogs.MessageBoxYesNo("Czy na pewno chcesz usunąć podmiot " + kontrahenci.Nazwa + "?") == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                // The row leaves the grid only after the commit succeeds; any exception, including
                // from the commit, goes to the catch and leaves the row listed.
                using (NHibernate.ITransaction transaction = Context.DbSession.BeginTransaction())
                {
                    Context.DbSession.Delete(kontrahenci);
                    transaction.Commit();
                }
                podmiotAmlItemBindingSource.Remove(kontrahenci);
                CommonDialogs.MessageBoxInfo("Podmiot został usunięty");
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        private void MainView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Only a left-button double click opens editing.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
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
        /// Binds mainGrid to the binding source and hooks RowClick; all fourteen columns are
        /// read-only, and only Nazwa, NIP, REGON, KRS, postal code, town and street are visible, in
        /// that order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PodmiotyModule));
            this.podmiotAmlItemBindingSource = new System.Windows.Forms.BindingSource();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypPodmiotu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNazwisko = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colObywatelstwo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPesel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKrs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKodPocztowy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMiejscowosc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUlica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataEdycji = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.podmiotAmlItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Size = new System.Drawing.Size(874, 314);
            this.panelControl1.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Size = new System.Drawing.Size(898, 441);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Size = new System.Drawing.Size(878, 318);
            // 
            // mainGrid
            // 
            this.mainGrid.DataSource = this.podmiotAmlItemBindingSource;
            this.mainGrid.Size = new System.Drawing.Size(870, 310);
            // 
            // mainView
            // 
            this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colTypPodmiotu,
            this.colNazwa,
            this.colImie,
            this.colNazwisko,
            this.colObywatelstwo,
            this.colPesel,
            this.colNip,
            this.colRegon,
            this.colKrs,
            this.colKodPocztowy,
            this.colMiejscowosc,
            this.colUlica,
            this.colDataEdycji});
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsView.ShowAutoFilterRow = true;
            this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Indicator;
            this.mainView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.MainView_RowClick);
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Location = new System.Drawing.Point(12, 345);
            this.groupControl1.Size = new System.Drawing.Size(874, 84);
            this.groupControl1.TabIndex = 1;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 609);
            this.ribbonStatusBar.Size = new System.Drawing.Size(898, 24);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(898, 168);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // podmiotAmlItemBindingSource
            // 
            this.podmiotAmlItemBindingSource.DataSource = typeof(Meltalix.DB.Model.Kontrahenci);
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.OptionsColumn.AllowEdit = false;
            this.colId.OptionsColumn.ReadOnly = true;
            // 
            // colTypPodmiotu
            // 
            this.colTypPodmiotu.Caption = "Typ podmiotu";
            this.colTypPodmiotu.FieldName = "TypPodmiotu";
            this.colTypPodmiotu.Name = "colTypPodmiotu";
            this.colTypPodmiotu.OptionsColumn.AllowEdit = false;
            this.colTypPodmiotu.OptionsColumn.ReadOnly = true;
            // 
            // colNazwa
            // 
            this.colNazwa.Caption = "Nazwa";
            this.colNazwa.FieldName = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.OptionsColumn.AllowEdit = false;
            this.colNazwa.OptionsColumn.ReadOnly = true;
            this.colNazwa.Visible = true;
            this.colNazwa.VisibleIndex = 0;
            // 
            // colImie
            // 
            this.colImie.Caption = "Imie";
            this.colImie.FieldName = "Imie";
            this.colImie.Name = "colImie";
            this.colImie.OptionsColumn.AllowEdit = false;
            this.colImie.OptionsColumn.ReadOnly = true;
            // 
            // colNazwisko
            // 
            this.colNazwisko.Caption = "Nazwisko";
            this.colNazwisko.FieldName = "Nazwisko";
            this.colNazwisko.Name = "colNazwisko";
            this.colNazwisko.OptionsColumn.AllowEdit = false;
            this.colNazwisko.OptionsColumn.ReadOnly = true;
            // 
            // colObywatelstwo
            // 
            this.colObywatelstwo.Caption = "Obywatelstwo";
            this.colObywatelstwo.FieldName = "Obywatelstwo";
            this.colObywatelstwo.Name = "colObywatelstwo";
            this.colObywatelstwo.OptionsColumn.AllowEdit = false;
            this.colObywatelstwo.OptionsColumn.ReadOnly = true;
            // 
            // colPesel
            // 
            this.colPesel.Caption = "PESEL";
            this.colPesel.FieldName = "Pesel";
            this.colPesel.Name = "colPesel";
            this.colPesel.OptionsColumn.AllowEdit = false;
            this.colPesel.OptionsColumn.ReadOnly = true;
            // 
            // colNip
            // 
            this.colNip.Caption = "NIP";
            this.colNip.FieldName = "NIP";
            this.colNip.Name = "colNip";
            this.colNip.OptionsColumn.AllowEdit = false;
            this.colNip.OptionsColumn.ReadOnly = true;
            this.colNip.Visible = true;
            this.colNip.VisibleIndex = 1;
            // 
            // colRegon
            // 
            this.colRegon.Caption = "REGON";
            this.colRegon.FieldName = "Regon";
            this.colRegon.Name = "colRegon";
            this.colRegon.OptionsColumn.AllowEdit = false;
            this.colRegon.OptionsColumn.ReadOnly = true;
            this.colRegon.Visible = true;
            this.colRegon.VisibleIndex = 2;
            // 
            // colKrs
            // 
            this.colKrs.Caption = "KRS";
            this.colKrs.FieldName = "Krs";
            this.colKrs.Name = "colKrs";
            this.colKrs.OptionsColumn.AllowEdit = false;
            this.colKrs.OptionsColumn.ReadOnly = true;
            this.colKrs.Visible = true;
            this.colKrs.VisibleIndex = 3;
            // 
            // colKodPocztowy
            // 
            this.colKodPocztowy.Caption = "Kod pocztowy";
            this.colKodPocztowy.FieldName = "KodPocztowy";
            this.colKodPocztowy.Name = "colKodPocztowy";
            this.colKodPocztowy.OptionsColumn.AllowEdit = false;
            this.colKodPocztowy.OptionsColumn.ReadOnly = true;
            this.colKodPocztowy.Visible = true;
            this.colKodPocztowy.VisibleIndex = 4;
            // 
            // colMiejscowosc
            // 
            this.colMiejscowosc.Caption = "Miejscowość";
            this.colMiejscowosc.FieldName = "Miejscowosc";
            this.colMiejscowosc.Name = "colMiejscowosc";
            this.colMiejscowosc.OptionsColumn.AllowEdit = false;
            this.colMiejscowosc.OptionsColumn.ReadOnly = true;
            this.colMiejscowosc.Visible = true;
            this.colMiejscowosc.VisibleIndex = 5;
            // 
            // colUlica
            // 
            this.colUlica.Caption = "Ulica";
            this.colUlica.FieldName = "Ulica";
            this.colUlica.Name = "colUlica";
            this.colUlica.OptionsColumn.AllowEdit = false;
            this.colUlica.OptionsColumn.ReadOnly = true;
            this.colUlica.Visible = true;
            this.colUlica.VisibleIndex = 6;
            // 
            // colDataEdycji
            // 
            this.colDataEdycji.Caption = "Data edycji";
            this.colDataEdycji.FieldName = "DataEdycji";
            this.colDataEdycji.Name = "colDataEdycji";
            this.colDataEdycji.OptionsColumn.AllowEdit = false;
            this.colDataEdycji.OptionsColumn.ReadOnly = true;
            // 
            // PodmiotyModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 633);
            this.IconOptions.ShowIcon = false;
            this.Name = "PodmiotyModule";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "PodmiotyModule";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.podmiotAmlItemBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
