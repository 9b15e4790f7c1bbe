/*
 * Lists the SMS debt-collection templates (SzablonWindykacji with Typ equal to SMS) in a grid and
 * lets the user add, edit, delete and copy them. LoadData fills szablonBindingSource from a
 * DbSession query. Ribbon buttons, a double click and the context menu lead to AddItem, EditItem,
 * DeleteItem and CopyItem_Click. These open dialogs and then either append to the binding source
 * or refresh the grid. The szablon_values list is built once and passed to every template dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using TelteVia.Analizer.Items;
using Common.Core.View;
using Common.Core.View.Views;
using Meltalix.DB.Model;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Common.UI;
using System.Windows.Forms;
using TelteVia.Analizer.Helpers;
using Meltalix.Lang;
using TelteVia.Windykacja.Dialogs;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using Common.Functions;
using Common.Enums;

namespace TelteVia.Windykacja.Modules
{
	public class SzablonSMSModule : BaseGridModuleView
	{
		/// <summary>
		/// Built once in the constructor from PodmiotWindykacjaItem and shared by the add and edit
		/// dialogs.
		/// </summary>
		readonly List<string> szablon_values;
		protected DevExpress.XtraBars.Ribbon.RibbonPageGroup czynnosci_page_group;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.BindingSource szablonBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn colNazwa;
		private DevExpress.XtraGrid.Columns.GridColumn colNieaktywny;
		private DevExpress.XtraGrid.Columns.GridColumn colTresc;
		private DevExpress.XtraGrid.Columns.GridColumn colId;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn colTypSchematu;

		public SzablonSMSModule()
		{
			InitializeComponent();
            szablon_values = ItemDescHelper.GetItemDest<PodmiotWindykacjaItem>();
            ShowFilterPanel(false);
		}
		public override void CreateMenu(string module_name)
		{
			// The group is created first because each button below is placed in it;
			// base.CreateMenu runs after the buttons are added.
			czynnosci_page_group = CreateGroup("Czynności", -1);

			CreateButtonItem("Dodaj", czynnosci_page_group, 26, new ItemClickEventHandler(Add_ItemClick), false);
			CreateButtonItem("Edytuj", czynnosci_page_group, 27, new ItemClickEventHandler(Edit_ItemClick), false);
			CreateButtonItem("Usuń", czynnosci_page_group, 28, new ItemClickEventHandler(Delete_ItemClick), false);

			base.CreateMenu(module_name);
		}

		private void Add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			AddItem();
		}

		private void Edit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			EditItem();
		}

		private void Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DeleteItem();
		}

		protected override void LoadData()
		{
			base.LoadData();
			// Only SMS templates are loaded, and ToList puts them in an in-memory list that
			// AddItem and CopyItem_Click append to without reloading.
			szablonBindingSource.DataSource = Context.DbSession.Query<SzablonWindykacji>().Where(q => q.Typ == TypDzialania.SMS).ToList();

		}
		protected void AddItem()
		{
			// A null template asks the dialog for a new one; on OK its result is appended to the
			// grid.
			SzablonSMSDialog d = new SzablonSMSDialog(null, szablon_values) { Context = this.Context };
			if (d.ShowDialog() == DialogResult.OK)
			{
				this.szablonBindingSource.Add(d.Szablon);
			}
		}

		protected void EditItem()
		{
			SzablonWindykacji s = this.mainView.GetFocusedRow() as SzablonWindykacji;

			// There is no focused row when the grid is empty, so the user gets a message instead
			// of the dialog.
			if (s == null)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_template_edit);
				return;
			}
			SzablonSMSDialog d = new SzablonSMSDialog(s, szablon_values) { Context = this.Context };

			if (d.ShowDialog() == DialogResult.OK)
			{
				// Nothing is added here; the grid is only redrawn so the focused object's values
				// show after the dialog closes with OK.
				this.mainGrid.RefreshDataSource();
			}
		}

		protected void DeleteItem()
		{
			CRUDHelper.DeleteItemByType<SzablonWindykacji>(szablonBindingSource, Context.DbSession, mainView);
		}

		private void MainView_RowClick(object sender, RowClickEventArgs e)
		{
			// Only a double click opens the editor, so a single click just moves the focus.
			if (e.Clicks == 2)
				this.EditItem();
		}

		protected override void CreateMenuItems()
		{
			base.CreateMenuItems();
			this.menu_items.Add(new DXMenuItem(Langs.Windykacja.Kopiuj, new EventHandler(CopyItem_Click)));
		}

		private void CopyItem_Click(object sender, EventArgs e)
		{
			CopySzablonDialog d = new CopySzablonDialog(TypDzialania.SMS) { Context = this.Context };

			if (d.ShowDialog() != DialogResult.OK)
				return;

			// The name is asked for before the focused row is checked, so without a focused row
			// the entered name is dropped silently.
			SzablonWindykacji szablon = this.mainView.GetFocusedRow() as SzablonWindykacji;
			if (szablon == null)
				return;

			SzablonWindykacji nowy = SzablonCopier.CopySzablon(szablon, d.Nazwa, Context.DbSession);
			this.szablonBindingSource.Add(nowy);
		}

		protected override void ShowMenu(PopupMenuShowingEventArgs e, int rowHandle)
		{
			base.ShowMenu(e, rowHandle);
			// Every entry in menu_items, including the copy item added in CreateMenuItems, is
			// appended to the popup after the base items.
			for (int i = 0; i < this.menu_items.Count; i++) { ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Add(this.menu_items[i]); }
		}

		private void MainView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			// Negative handles are non-data rows such as the auto-filter row, so their values are
			// not cast to the enum.
			if (e.RowHandle < 0)
				return;

			if (e.Column == colTypSchematu)
				e.DisplayText = Tools.DescriptionAttr((TypSchematuWindyk)e.CellValue);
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
		/// Binds mainGrid to szablonBindingSource, makes every column read-only and wires the
		/// RowClick and CustomDrawCell handlers used above.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SzablonSMSModule));
			this.szablonBindingSource = new System.Windows.Forms.BindingSource();
			this.colNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNieaktywny = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTresc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTypSchematu = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.szablonBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Size = new System.Drawing.Size(885, 452);
			this.panelControl1.TabIndex = 0;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.Size = new System.Drawing.Size(909, 579);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Size = new System.Drawing.Size(889, 456);
			// 
			// mainGrid
			// 
			this.mainGrid.DataSource = this.szablonBindingSource;
			this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
			this.mainGrid.Size = new System.Drawing.Size(881, 448);
			// 
			// mainView
			// 
			this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold);
			this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
			this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 10F);
			this.mainView.Appearance.Row.Options.UseFont = true;
			this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNazwa,
            this.colNieaktywny,
            this.colTresc,
            this.colId,
            this.colTypSchematu});
			this.mainView.OptionsFind.AlwaysVisible = true;
			this.mainView.OptionsView.RowAutoHeight = true;
			this.mainView.OptionsView.ShowAutoFilterRow = true;
			this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.mainView.OptionsView.ShowGroupPanel = false;
			this.mainView.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
			this.mainView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.MainView_RowClick);
			this.mainView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.MainView_CustomDrawCell);
			// 
			// groupControl1
			// 
			this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
			this.groupControl1.Location = new System.Drawing.Point(12, 483);
			this.groupControl1.Size = new System.Drawing.Size(885, 84);
			this.groupControl1.TabIndex = 1;
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 747);
			this.ribbonStatusBar.Size = new System.Drawing.Size(909, 24);
			// 
			// ribbon
			// 
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.ribbon.SearchEditItem.EditWidth = 150;
			this.ribbon.SearchEditItem.Id = -5000;
			this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.ribbon.Size = new System.Drawing.Size(909, 168);
			this.ribbon.Toolbar.ShowCustomizeItem = false;
			// 
			// szablonBindingSource
			// 
			this.szablonBindingSource.DataSource = typeof(Meltalix.DB.Model.SzablonWindykacji);
			// 
			// colNazwa
			// 
			this.colNazwa.FieldName = "Nazwa";
			this.colNazwa.Name = "colNazwa";
			this.colNazwa.OptionsColumn.AllowEdit = false;
			this.colNazwa.OptionsColumn.ReadOnly = true;
			this.colNazwa.Visible = true;
			this.colNazwa.VisibleIndex = 0;
			this.colNazwa.Width = 232;
			// 
			// colNieaktywny
			// 
			this.colNieaktywny.FieldName = "Nieaktywny";
			this.colNieaktywny.Name = "colNieaktywny";
			this.colNieaktywny.OptionsColumn.AllowEdit = false;
			this.colNieaktywny.OptionsColumn.ReadOnly = true;
			this.colNieaktywny.Visible = true;
			this.colNieaktywny.VisibleIndex = 1;
			this.colNieaktywny.Width = 76;
			// 
			// colTresc
			// 
			this.colTresc.Caption = "Treść";
			this.colTresc.ColumnEdit = this.repositoryItemMemoEdit1;
			this.colTresc.FieldName = "Tresc";
			this.colTresc.Name = "colTresc";
			this.colTresc.OptionsColumn.AllowEdit = false;
			this.colTresc.OptionsColumn.ReadOnly = true;
			this.colTresc.Visible = true;
			this.colTresc.VisibleIndex = 3;
			this.colTresc.Width = 379;
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
			this.repositoryItemMemoEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			// 
			// colId
			// 
			this.colId.FieldName = "Id";
			this.colId.Name = "colId";
			this.colId.OptionsColumn.AllowEdit = false;
			this.colId.OptionsColumn.ReadOnly = true;
			// 
			// colTypSchematu
			// 
			this.colTypSchematu.Caption = "Typ schematu";
			this.colTypSchematu.FieldName = "TypSchematu";
			this.colTypSchematu.Name = "colTypSchematu";
			this.colTypSchematu.OptionsColumn.AllowEdit = false;
			this.colTypSchematu.OptionsColumn.ReadOnly = true;
			this.colTypSchematu.Visible = true;
			this.colTypSchematu.VisibleIndex = 2;
			this.colTypSchematu.Width = 147;
			// 
			// SzablonSMSModule
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(909, 771);
			this.HelpUrl = "https://help.example/wiedza/szablony-sms-w-windykacji/";
			this.IconOptions.ShowIcon = false;
			this.Name = "SzablonSMSModule";
			this.Ribbon = this.ribbon;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Szablony wiadomości SMS";
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.szablonBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
