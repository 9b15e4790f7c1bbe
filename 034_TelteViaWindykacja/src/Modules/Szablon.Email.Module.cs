/*
 * Lists email collection templates in a grid and lets the user add, edit, delete and copy them.
 * LoadData fills the binding source with only the email-type SzablonWindykacji rows from the
 * database session. The grid is bound to that source, so adding to the source or refreshing the
 * grid updates what is shown. The ribbon buttons, a double click and the row context menu all lead
 * into the same add, edit, delete and copy methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TelteVia.Analizer.Helpers;
using TelteVia.Analizer.Items;
using Common.Core.View;
using Common.Core.View.Views;
using Common.Enums;
using Common.Functions;
using Common.UI;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.DB.Model;
using TelteVia.Windykacja.Dialogs;
using Meltalix.Lang;

namespace TelteVia.Windykacja.Modules;

public class SzablonEmailModule : BaseGridModuleView
{
    /// <summary>
    /// Built once in the constructor from PodmiotWindykacjaItem and handed to every add and edit
    /// dialog.
    /// </summary>
    private readonly List<string> szablon_values;

    protected RibbonPageGroup czynnosci_page_group;

    private System.ComponentModel.IContainer components;
    private BindingSource szablonBindingSource;
    private GridColumn colTyp;
    private GridColumn colNazwa;
    private GridColumn colNieaktywny;
    private GridColumn colTresc;
    private GridColumn colEtapyWindykacjiEmail;
    private GridColumn colEtapyWindykacjiSms;
    private GridColumn colId;
    private GridColumn colNazwa1;
    private GridColumn colNieaktywny1;
    private GridColumn colTresc1;
    private GridColumn colId1;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    private GridColumn colTypSchemtu;

    public SzablonEmailModule()
    {
        InitializeComponent();
        szablon_values = ItemDescHelper.GetItemDest<PodmiotWindykacjaItem>();
        ShowFilterPanel(false);
    }

    public override void CreateMenu(string module_name)
    {
        czynnosci_page_group = CreateGroup("Czynności");
        CreateButtonItem("Dodaj", czynnosci_page_group, 26, Add_ItemClick);
        CreateButtonItem("Edytuj", czynnosci_page_group, 27, Edit_ItemClick);
        CreateButtonItem("Usuń", czynnosci_page_group, 28, Delete_ItemClick);
        base.CreateMenu(module_name);
    }

    protected override void LoadData()
    {
        base.LoadData();

        // Only templates whose Typ is Email are listed. ToList materializes the query so the
        // binding source holds a plain list to which new templates can be appended.
        szablonBindingSource.DataSource = Context.DbSession.Query<SzablonWindykacji>()
            .Where(q => q.Typ == TypDzialania.Email).ToList();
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
        var dialog = new SzablonEmailDialog(null, szablon_values) { Context = Context };

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            // The dialog's Szablon is added only on OK; cancelling leaves the list unchanged.
            szablonBindingSource.Add(dialog.Szablon);
        }
    }

    protected void EditItem()
    {
        // Without a focused template row the user is told to pick one, and no dialog opens.
        if (mainView.GetFocusedRow() is not SzablonWindykacji szablon)
        {
            CommonDialogs.MessageBoxInfo(MainLang.select_template_edit);
            return;
        }

        var dialog = new SzablonEmailDialog(szablon, szablon_values) { Context = Context };

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            // The dialog receives the focused row object itself; on OK the grid is only redrawn,
            // with nothing re-queried.
            mainGrid.RefreshDataSource();
        }
    }

    protected void DeleteItem()
    {
        // Deletion is delegated to CRUDHelper, which receives the binding source, the session and
        // the view.
        CRUDHelper.DeleteItemByType<SzablonWindykacji>(szablonBindingSource, Context.DbSession, mainView);
    }

    private void MainView_RowClick(object sender, RowClickEventArgs e)
    {
        // Only a double click opens the editor; single clicks do nothing here.
        if (e.Clicks == 2)
        {
            EditItem();
        }
    }

    protected override void CreateMenuItems()
    {
        base.CreateMenuItems();
        menu_items.Add(new DXMenuItem(Langs.Windykacja.Kopiuj, CopyItem_Click));
    }

    private void CopyItem_Click(object sender, EventArgs e)
    {
        // The new name is requested first. If no template row is focused afterwards, the method
        // returns without copying.
        var dialog = new CopySzablonDialog(TypDzialania.Email) { Context = Context };

        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        if (mainView.GetFocusedRow() is not SzablonWindykacji szablon)
        {
            return;
        }

        var new_szablon = SzablonCopier.CopySzablon(szablon, dialog.Nazwa, Context.DbSession);

        // The copy made through the session is appended to the list so it shows without a reload.
        szablonBindingSource.Add(new_szablon);
    }

    protected override void ShowMenu(PopupMenuShowingEventArgs e, int rowHandle)
    {
        base.ShowMenu(e, rowHandle);

        // Every entry in menu_items, including the copy item added in CreateMenuItems, is appended
        // to the popup after whatever the base menu put there.
        for (int i = 0; i < menu_items.Count; i++)
        {
            e.Menu.Items.Add(menu_items[i]);
        }
    }

    private void MainView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        // Negative row handles are non-data rows such as the auto filter row, so their cells keep
        // the default text.
        if (e.RowHandle < 0)
        {
            return;
        }

        if (e.Column == colTypSchemtu)
        {
            // The raw TypSchematuWindyk value is replaced by its description text for display
            // only; the bound value stays the enum.
            e.DisplayText = Tools.DescriptionAttr<TypSchematuWindyk>((TypSchematuWindyk)e.CellValue);
        }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the container that owns the binding source before the base class cleans up.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SzablonEmailModule));
        szablonBindingSource = new BindingSource(components);
        colTyp = new GridColumn();
        colNazwa = new GridColumn();
        colNieaktywny = new GridColumn();
        colTresc = new GridColumn();
        colEtapyWindykacjiEmail = new GridColumn();
        colEtapyWindykacjiSms = new GridColumn();
        colId = new GridColumn();
        colNazwa1 = new GridColumn();
        colNieaktywny1 = new GridColumn();
        colTresc1 = new GridColumn();
        repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
        colId1 = new GridColumn();
        colTypSchemtu = new GridColumn();
        ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)mainGrid).BeginInit();
        ((System.ComponentModel.ISupportInitialize)mainView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ribbonBarManager).BeginInit();
        ((System.ComponentModel.ISupportInitialize)szablonBindingSource).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).BeginInit();
        SuspendLayout();
        // 
        // panelControl1
        // 
        panelControl1.Size = new System.Drawing.Size(801, 369);
        panelControl1.TabIndex = 0;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.Size = new System.Drawing.Size(825, 496);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Size = new System.Drawing.Size(805, 373);
        // 
        // mainGrid
        // 
        mainGrid.DataSource = szablonBindingSource;
        mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemMemoEdit1 });
        mainGrid.Size = new System.Drawing.Size(797, 365);
        // 
        // mainView
        // 
        mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold);
        mainView.Appearance.HeaderPanel.Options.UseFont = true;
        mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 10F);
        mainView.Appearance.Row.Options.UseFont = true;
        mainView.Columns.AddRange(new GridColumn[] { colNazwa1, colNieaktywny1, colTresc1, colId1, colTypSchemtu });
        mainView.OptionsFind.AlwaysVisible = true;
        mainView.OptionsView.RowAutoHeight = true;
        mainView.OptionsView.ShowAutoFilterRow = true;
        mainView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
        mainView.OptionsView.ShowGroupPanel = false;
        mainView.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Indicator;
        mainView.RowClick += MainView_RowClick;
        mainView.CustomDrawCell += MainView_CustomDrawCell;
        // 
        // groupControl1
        // 
        groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        groupControl1.AppearanceCaption.Options.UseFont = true;
        groupControl1.CaptionImageOptions.Image = (System.Drawing.Image)resources.GetObject("groupControl1.CaptionImageOptions.Image");
        groupControl1.Location = new System.Drawing.Point(12, 400);
        groupControl1.Size = new System.Drawing.Size(801, 84);
        groupControl1.TabIndex = 1;
        // 
        // ribbonStatusBar
        // 
        ribbonStatusBar.Location = new System.Drawing.Point(0, 661);
        ribbonStatusBar.Size = new System.Drawing.Size(825, 21);
        // 
        // ribbon
        // 
        ribbon.ExpandCollapseItem.Id = 0;
        ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        ribbon.SearchEditItem.EditWidth = 150;
        ribbon.SearchEditItem.Id = -5000;
        ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
        ribbon.Size = new System.Drawing.Size(825, 165);
        ribbon.Toolbar.ShowCustomizeItem = false;
        // 
        // szablonBindingSource
        // 
        szablonBindingSource.DataSource = typeof(SzablonWindykacji);
        // 
        // colTyp
        // 
        colTyp.FieldName = "Typ";
        colTyp.Name = "colTyp";
        colTyp.Visible = true;
        colTyp.VisibleIndex = 0;
        // 
        // colNazwa
        // 
        colNazwa.FieldName = "Nazwa";
        colNazwa.Name = "colNazwa";
        colNazwa.Visible = true;
        colNazwa.VisibleIndex = 1;
        // 
        // colNieaktywny
        // 
        colNieaktywny.FieldName = "Nieaktywny";
        colNieaktywny.Name = "colNieaktywny";
        colNieaktywny.Visible = true;
        colNieaktywny.VisibleIndex = 2;
        // 
        // colTresc
        // 
        colTresc.FieldName = "Tresc";
        colTresc.Name = "colTresc";
        colTresc.Visible = true;
        colTresc.VisibleIndex = 3;
        // 
        // colEtapyWindykacjiEmail
        // 
        colEtapyWindykacjiEmail.FieldName = "EtapyWindykacjiEmail";
        colEtapyWindykacjiEmail.Name = "colEtapyWindykacjiEmail";
        colEtapyWindykacjiEmail.Visible = true;
        colEtapyWindykacjiEmail.VisibleIndex = 4;
        // 
        // colEtapyWindykacjiSms
        // 
        colEtapyWindykacjiSms.FieldName = "EtapyWindykacjiSms";
        colEtapyWindykacjiSms.Name = "colEtapyWindykacjiSms";
        colEtapyWindykacjiSms.Visible = true;
        colEtapyWindykacjiSms.VisibleIndex = 5;
        // 
        // colId
        // 
        colId.FieldName = "Id";
        colId.Name = "colId";
        colId.Visible = true;
        colId.VisibleIndex = 6;
        // 
        // colNazwa1
        // 
        colNazwa1.FieldName = "Nazwa";
        colNazwa1.Name = "colNazwa1";
        colNazwa1.OptionsColumn.AllowEdit = false;
        colNazwa1.OptionsColumn.ReadOnly = true;
        colNazwa1.Visible = true;
        colNazwa1.VisibleIndex = 0;
        colNazwa1.Width = 159;
        // 
        // colNieaktywny1
        // 
        colNieaktywny1.FieldName = "Nieaktywny";
        colNieaktywny1.Name = "colNieaktywny1";
        colNieaktywny1.OptionsColumn.AllowEdit = false;
        colNieaktywny1.OptionsColumn.ReadOnly = true;
        colNieaktywny1.Visible = true;
        colNieaktywny1.VisibleIndex = 1;
        colNieaktywny1.Width = 64;
        // 
        // colTresc1
        // 
        colTresc1.Caption = "Treść";
        colTresc1.ColumnEdit = repositoryItemMemoEdit1;
        colTresc1.FieldName = "Tresc";
        colTresc1.Name = "colTresc1";
        colTresc1.OptionsColumn.AllowEdit = false;
        colTresc1.OptionsColumn.ReadOnly = true;
        colTresc1.Visible = true;
        colTresc1.VisibleIndex = 3;
        colTresc1.Width = 404;
        // 
        // repositoryItemMemoEdit1
        // 
        repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
        repositoryItemMemoEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
        // 
        // colId1
        // 
        colId1.FieldName = "Id";
        colId1.Name = "colId1";
        colId1.OptionsColumn.AllowEdit = false;
        colId1.OptionsColumn.ReadOnly = true;
        // 
        // colTypSchemtu
        // 
        colTypSchemtu.Caption = "Typ schematu";
        colTypSchemtu.FieldName = "TypSchematu";
        colTypSchemtu.Name = "colTypSchemtu";
        colTypSchemtu.OptionsColumn.AllowEdit = false;
        colTypSchemtu.OptionsColumn.ReadOnly = true;
        colTypSchemtu.Visible = true;
        colTypSchemtu.VisibleIndex = 2;
        colTypSchemtu.Width = 123;
        // 
        // SzablonEmailModule
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(825, 682);
        HelpUrl = "https://pomoc.example/wiedza/szablony-e-mail-w-windykacji/";
        IconOptions.ShowIcon = false;
        Name = "SzablonEmailModule";
        Ribbon = ribbon;
        StatusBar = ribbonStatusBar;
        Text = "Szablony wiadomości e-mail";
        ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)mainGrid).EndInit();
        ((System.ComponentModel.ISupportInitialize)mainView).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
        ((System.ComponentModel.ISupportInitialize)ribbonBarManager).EndInit();
        ((System.ComponentModel.ISupportInitialize)szablonBindingSource).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).EndInit();
        ResumeLayout(false);
        PerformLayout();

    }
}
