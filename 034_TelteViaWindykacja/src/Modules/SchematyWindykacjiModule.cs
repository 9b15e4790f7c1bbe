/*
 * Implements a grid screen for listing, creating, editing, deleting, copying, exporting and
 * importing debt-collection schemas (SchematWindykacji) together with their stages and message
 * templates. LoadData fills a binding source that feeds the grid. Every add, copy, import or
 * delete changes that binding source by hand after the database work succeeds, so the grid updates
 * without a reload. Export writes a schema, its stages and the templates they use into a JSON
 * ExportItem. Import reads the same shape back, saves new template rows and relinks schema and
 * stages to them inside one transaction.
 */
using Common.Core;
using Common.Core.View.Views;
using Common.Enums;
using Common.Functions;
using Common.IOHelper;
using Common.IOHelper.Events;
using Common.UI;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.DB.Model;
using Meltalix.Lang;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TelteVia.Windykacja.Dialogs;
using TelteVia.Windykacja.Export;

namespace TelteVia.Windykacja.Modules
{
	public class SchematyWindykacjiModule : BaseGridModuleView
	{
		protected DevExpress.XtraBars.Ribbon.RibbonPageGroup czynnosci_page_group;
		private IContainer components;
		private BindingSource schematWindykacjiBindingSource;
		private GridColumn colKod;
		private GridColumn colNazwa;
		private GridColumn colDomyslny;
		private GridColumn colNieaktywny;
		private GridColumn colId;
		private BarButtonItem barButtonItem1;
		private BarButtonItem barButtonItem2;
		/// <summary>
		/// Drop-down under the Add ribbon button; its two items create a schema of type Faktura or
		/// NotaOdsetkowa.
		/// </summary>
		private PopupMenu schematTypMenu;
		private GridColumn colTypSchematu;

		public SchematyWindykacjiModule()
		{
			InitializeComponent();
			ShowFilterPanel(false);
		}

		/// <summary>
		/// The Add button is a DropDown: clicking its main part adds a Faktura schema, and the
		/// arrow opens schematTypMenu to choose the type.
		/// </summary>
		public override void CreateMenu(string module_name)
		{
			czynnosci_page_group = CreateGroup(MainLang.Czynnosci);
			var add = CreateButtonItem(MainLang.Dodaj, czynnosci_page_group, 26, Add_ItemClick);
			add.ButtonStyle = BarButtonStyle.DropDown;
			add.DropDownControl = schematTypMenu;
			CreateButtonItem(MainLang.Edytuj, czynnosci_page_group, 27, Edit_ItemClick);
			CreateButtonItem(MainLang.Usun, czynnosci_page_group, 28, Delete_ItemClick);

			var grImpEx = CreateGroup(Langs.Windykacja.ImportExport);
			CreateButtonItem(Langs.Windykacja.Import, grImpEx, 49, Import_ItemClick);
			CreateButtonItem(Langs.Windykacja.Export, grImpEx, 48, Export_ItemClick);

			base.CreateMenu(module_name);
		}

		/// <summary>
		/// Loads every schema row as a list. Add, copy, import and delete then change this list
		/// through the binding source.
		/// </summary>
		protected override void LoadData()
		{
			base.LoadData();
			schematWindykacjiBindingSource.DataSource = Context.DbSession.Query<SchematWindykacji>().ToList();
		}

		private void Add_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddItem(TypSchematuWindyk.Faktura);
		}

		private void Edit_ItemClick(object sender, ItemClickEventArgs e)
		{
			EditItem();
		}

		private void Delete_ItemClick(object sender, ItemClickEventArgs e)
		{
			DeleteItem();
		}

		private void Import_ItemClick(object sender, ItemClickEventArgs e)
		{
			var helper = new OpenFileHelper();
			helper.SaveFileOkEvent += Open_SaveFileOkEvent;
			helper.AddFilter("Plik wymiany", new[] { "json" });
			helper.Open();
		}

		/// <summary>
		/// Errors from JSON parsing or from Import are caught and shown in an error box; nothing is
		/// added to the grid in that case.
		/// </summary>
		private void Open_SaveFileOkEvent(SaveFileOkEvent e)
		{
			string content = System.IO.File.ReadAllText(e.FileName);
			try
			{
				var json = JsonConvert.DeserializeObject<ExportItem>(content);
				Import(json);
			}
			catch (System.Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}

		}

		/// <summary>
		/// Template ids in the file only link records inside the file. Each template is saved as a
		/// new row, and the map from file id to the saved entity lets the schema and stages point
		/// at the new rows.
		/// </summary>
		private void Import(ExportItem item)
		{
			var schemat = JsonConvert.DeserializeObject<SchematWindykacji>(item.Schemat);

			// A Kod that already exists or is empty makes the user enter a new Kod and Nazwa;
			// cancelling that dialog ends the import before any database write.
			if (Context.DbSession.Query<SchematWindykacji>().Count(q => q.Kod.Equals(schemat.Kod)) > 0 || string.IsNullOrEmpty(schemat.Kod))
			{
				var schDlg = new NewSchematWindDialog(schemat.Nazwa) { Context = Context };
				if (schDlg.ShowDialog() != DialogResult.OK)
					return;

				schemat.Kod = schDlg.Kod;
				schemat.Nazwa = schDlg.Nazwa;
			}

			using (var transaction = Context.DbSession.BeginTransaction())
			{
				Dictionary<int, SzablonWindykacji> keyValuePairs = new Dictionary<int, SzablonWindykacji>();

				foreach (var wiadomosc in item.SzablonyWiadomosci)
				{
					var msg = JsonConvert.DeserializeObject<SzablonWindykacji>(wiadomosc.Value);
					Context.DbSession.Save(msg);
					keyValuePairs.Add(wiadomosc.Key, msg);
				}

				// A value of -1 or lower means no template; any other value must be a key written
				// to SzablonyWiadomosci on export.
				if (item.SzablonWiadomosci > -1)
					schemat.SzablonEmail = keyValuePairs[item.SzablonWiadomosci];

				foreach (var etap in item.Etapy)
				{
					var etp = JsonConvert.DeserializeObject<EtapWindykacji>(etap.Etap);

					if (etap.SzablonWiadomosci > -1)
						etp.SzablonWiadomosci = keyValuePairs[etap.SzablonWiadomosci];

					// Each stage is linked both ways, to the schema and in its EtapyWindykacji
					// collection, before it is saved.
					etp.Schemat = schemat;
					schemat.EtapyWindykacji.Add(etp);
					Context.DbSession.Save(etp);
				}

				Context.DbSession.Save(schemat);
				transaction.Commit();
				// The grid row is added only after Commit succeeds.
				schematWindykacjiBindingSource.Add(schemat);
			}
		}

		/// <summary>
		/// Only the focused row is exported; with no schema focused the click does nothing. The
		/// default file name is the schema's Nazwa plus ".json".
		/// </summary>
		private void Export_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!(mainView.GetFocusedRow() is SchematWindykacji schemat))
				return;
			var helper = new SaveFileHelper(string.Format("{0}.json", schemat.Nazwa));
			helper.AddFilter("Plik wymiany", new[] { "json" });
			helper.SaveFileOkEvent += SaveFileHelper_SaveFileOkEvent;
			helper.Save(schemat);
		}

		/// <summary>
		/// e.Item is the schema passed to helper.Save. The schema, each stage and each template are
		/// serialized separately as JSON strings inside one indented ExportItem.
		/// </summary>
		private void SaveFileHelper_SaveFileOkEvent(SaveFileOkEvent e)
		{
			JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
			{
				DateFormatHandling = DateFormatHandling.MicrosoftDateFormat,
				Formatting = Formatting.Indented
			};

			SchematWindykacji schematWindykacji = e.Item as SchematWindykacji;

			var reult = new ExportItem
			{
				Schemat = JsonConvert.SerializeObject(schematWindykacji, jsonSerializerSettings),
			};

			// Templates are stored once by ID and referenced by ID. Example: schema template 5 and
			// stages using 5 and 7 give SzablonyWiadomosci keys {5, 7}, SzablonWiadomosci = 5, and
			// the stages hold 5 and 7.
			if (schematWindykacji.SzablonEmail != null)
			{
				var szablon = GetSzablonWindykacji(schematWindykacji.SzablonEmail);
				if (!reult.SzablonyWiadomosci.ContainsKey(szablon.ID))
					reult.SzablonyWiadomosci.Add(szablon.ID, JsonConvert.SerializeObject(szablon, jsonSerializerSettings));

				reult.SzablonWiadomosci = szablon.ID;
			}

			foreach (var etap in schematWindykacji.EtapyWindykacji)
			{
				var ew = new ExportEtapWind
				{
					Etap = JsonConvert.SerializeObject(etap, jsonSerializerSettings)
				};
				if (etap.SzablonWiadomosci != null)
				{
					var szablon = GetSzablonWindykacji(etap.SzablonWiadomosci);
					if (!reult.SzablonyWiadomosci.ContainsKey(szablon.ID))
						reult.SzablonyWiadomosci.Add(szablon.ID, JsonConvert.SerializeObject(szablon, jsonSerializerSettings));

					ew.SzablonWiadomosci = szablon.ID;
				}

				reult.Etapy.Add(ew);
			}

			System.IO.File.WriteAllText(e.FileName, JsonConvert.SerializeObject(reult, jsonSerializerSettings));

		}

		/// <summary>
		/// Builds a new template object holding only these seven properties, so only they are
		/// serialized, whatever else the source entity references.
		/// </summary>
		private SzablonWindykacji GetSzablonWindykacji(SzablonWindykacji sz)
		{
			SzablonWindykacji szablon = new SzablonWindykacji();
			szablon.ID = sz.ID;
			szablon.Nazwa = sz.Nazwa;
			szablon.Nieaktywny = sz.Nieaktywny;
			szablon.StopkaHTML = sz.StopkaHTML;
			szablon.Tresc = sz.Tresc;
			szablon.TrescHTML = sz.TrescHTML;
			szablon.Typ = sz.Typ;
			return szablon;
		}

		/// <summary>
		/// Passing null opens the dialog for a new schema of the given type. The dialog's
		/// SchematWindykacji is added to the grid only when it returns OK.
		/// </summary>
		protected void AddItem(TypSchematuWindyk typ)
		{
			SchematWindykacjiDialog schematWindykacjiDlg = new SchematWindykacjiDialog(null, typ)
			{
				Context = Context
			};

			if (schematWindykacjiDlg.ShowDialog() == DialogResult.OK)
			{
				schematWindykacjiBindingSource.Add(schematWindykacjiDlg.SchematWindykacji);
			}
		}
		
		/// <summary>
		/// Edits the focused schema in place. On OK the grid is only redrawn because the same
		/// object is still bound.
		/// </summary>
		protected void EditItem()
		{
			SchematWindykacji schematWindykacji = mainView.GetFocusedRow() as SchematWindykacji;
			if (schematWindykacji == null)
			{
				CommonDialogs.MessageBoxInfo(MainLang.SelectSchemeWindyk);
				return;
			}
			SchematWindykacjiDialog schematWindykacjiDlg = new SchematWindykacjiDialog(schematWindykacji, schematWindykacji.TypSchematu)
			{
				Context = Context
			};
			if (schematWindykacjiDlg.ShowDialog() == DialogResult.OK)
			{
				mainView.RefreshData();
			}
		}

		/// <summary>
		/// Asks for confirmation using the schema's Kod. It then deletes all stages and then the
		/// schema in one transaction. Any exception is shown and the row stays in the grid.
		/// </summary>
		protected void DeleteItem()
		{
			SchematWindykacji schematWindykacji = mainView.GetFocusedRow() as SchematWindykacji;
			if (schematWindykacji == null)
			{
				CommonDialogs.MessageBoxInfo(MainLang.SelectSchemeWindyk);
				return;
			}

			if (CommonDialogs.MessageBoxYesNo(string.Format(MainLang.DeleteSchematWindkQuest, schematWindykacji.Kod)) == DialogResult.No)
				return;

			try
			{
				using (var transaction = Context.DbSession.BeginTransaction())
				{
					foreach (var item in schematWindykacji.EtapyWindykacji)
					{
						Context.DbSession.Delete(item);
					}
					Context.DbSession.Delete(schematWindykacji);
					transaction.Commit();
					schematWindykacjiBindingSource.Remove(schematWindykacji);
				}
				
			}
			catch (System.Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		/// <summary>
		/// A left double-click on a row opens the same edit dialog as the Edit button.
		/// </summary>
		private void MainView_RowClick(object sender, RowClickEventArgs e)
		{
			if (e.Clicks == 2 && e.Button == MouseButtons.Left)
			{
				EditItem();
			}
		}

		/// <summary>
		/// Adds the Kopiuj entry to menu_items; ShowMenu appends these entries to the row context
		/// menu.
		/// </summary>
		protected override void CreateMenuItems()
		{
			base.CreateMenuItems();
			menu_items.Add(new DXMenuItem(Langs.Windykacja.Kopiuj, CopyItem_Click));
		}

		private void CopyItem_Click(object sender, System.EventArgs e)
		{
			CopySchematDialog copySchematDialog = new CopySchematDialog { Context = Context };
			if (copySchematDialog.ShowDialog() != DialogResult.OK)
				return;

			CopySchematWindykacji(copySchematDialog.Kod);

		}

		protected override void ShowMenu(PopupMenuShowingEventArgs e, int rowHandle)
		{
			base.ShowMenu(e, rowHandle);

			for (int i = 0; i < menu_items.Count; i++)
			{
				e.Menu.Items.Add(menu_items[i]);
			}
		}

		/// <summary>
		/// Copies the focused schema under the Kod from CopySchematDialog. The copy is never
		/// default and never inactive, and keeps the source's Nazwa.
		/// </summary>
		private void CopySchematWindykacji(string kod)
		{
			if (!(mainView.GetFocusedRow() is SchematWindykacji schemat))
				return;

			using (var transaction = Context.DbSession.BeginTransaction())
			{
				// SzablonEmail, and in each stage SzablonWiadomosci and SzablonDokumentu, are
				// shared references; the templates themselves are not duplicated.
				var nowySchemat = new SchematWindykacji
				{
					Domyslny = false,
					Kod = kod,
					MailAfterPay = schemat.MailAfterPay,
					Nazwa = schemat.Nazwa,
					Nieaktywny = false,
					TematWiadomosciEmail = schemat.TematWiadomosciEmail,
					SzablonEmail = schemat.SzablonEmail,
					TypSchematu = schemat.TypSchematu
				};

				Context.DbSession.Save(nowySchemat);

				// Each stage is rebuilt field by field and pointed at the new schema, so the
				// source schema's stages are left unchanged.
				foreach (var etap in schemat.EtapyWindykacji)
				{
					var nowyEtap = new EtapWindykacji
					{
						GenerujWydruk = etap.GenerujWydruk,
						Kod = etap.Kod,
						Nazwa = etap.Nazwa,
						Schemat = nowySchemat,
						SzablonDokumentu = etap.SzablonDokumentu,
						SzablonWiadomosci = etap.SzablonWiadomosci,
						Termin = etap.Termin,
						Typ = etap.Typ,
						Temat = etap.Temat,
						WydrukFkID = etap.WydrukFkID,
						ZadanieCRM = etap.ZadanieCRM
					};

					Context.DbSession.Save(nowyEtap);
					nowySchemat.EtapyWindykacji.Add(nowyEtap);
				}

				transaction.Commit();

				schematWindykacjiBindingSource.Add(nowySchemat);
			}
		}

		private void BarButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddItem(TypSchematuWindyk.NotaOdsetkowa);
		}

		/// <summary>
		/// Shows TypSchematu cells as the text from Tools.DescriptionAttr instead of the raw enum
		/// value.
		/// </summary>
		private void MainView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			// Negative row handles are special rows such as the auto-filter row, whose cell value
			// is not a TypSchematuWindyk.
			if (e.RowHandle < 0)
				return;

			if (e.Column == colTypSchematu)
				e.DisplayText = Tools.DescriptionAttr((TypSchematuWindyk)e.CellValue);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchematyWindykacjiModule));
			schematWindykacjiBindingSource = new System.Windows.Forms.BindingSource(components);
			colKod = new DevExpress.XtraGrid.Columns.GridColumn();
			colNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
			colDomyslny = new DevExpress.XtraGrid.Columns.GridColumn();
			colNieaktywny = new DevExpress.XtraGrid.Columns.GridColumn();
			colId = new DevExpress.XtraGrid.Columns.GridColumn();
			schematTypMenu = new DevExpress.XtraBars.PopupMenu(components);
			barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			colTypSchematu = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)mainGrid).BeginInit();
			((System.ComponentModel.ISupportInitialize)mainView).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
			((System.ComponentModel.ISupportInitialize)ribbonBarManager).BeginInit();
			((System.ComponentModel.ISupportInitialize)schematWindykacjiBindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)schematTypMenu).BeginInit();
			SuspendLayout();
			// 
			// panelControl1
			// 
			panelControl1.Size = new System.Drawing.Size(874, 315);
			panelControl1.TabIndex = 0;
			// 
			// layoutControlGroup1
			// 
			layoutControlGroup1.Size = new System.Drawing.Size(898, 442);
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Size = new System.Drawing.Size(878, 319);
			// 
			// mainGrid
			// 
			mainGrid.DataSource = schematWindykacjiBindingSource;
			mainGrid.Size = new System.Drawing.Size(870, 311);
			// 
			// mainView
			// 
			mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mainView.Appearance.HeaderPanel.Options.UseFont = true;
			mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mainView.Appearance.Row.Options.UseFont = true;
			mainView.Columns.AddRange(new GridColumn[] { colKod, colNazwa, colDomyslny, colNieaktywny, colId,colTypSchematu
									});
			mainView.OptionsFind.AlwaysVisible = true;
			mainView.OptionsView.ShowAutoFilterRow = true;
			mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			mainView.OptionsView.ShowGroupPanel = false;
			mainView.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
			mainView.RowClick += MainView_RowClick;
			mainView.CustomDrawCell += MainView_CustomDrawCell;
			// 
			// groupControl1
			// 
			groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			groupControl1.AppearanceCaption.Options.UseFont = true;
			groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
			groupControl1.Location = new System.Drawing.Point(12, 346);
			groupControl1.Size = new System.Drawing.Size(874, 84);
			groupControl1.TabIndex = 1;
			// 
			// ribbonStatusBar
			// 
			ribbonStatusBar.Location = new System.Drawing.Point(0, 607);
			ribbonStatusBar.Size = new System.Drawing.Size(898, 21);
			// 
			// ribbon
			// 
			ribbon.ExpandCollapseItem.Id = 0;
			ribbon.Items.AddRange(new BarItem[] { barButtonItem1, barButtonItem2 });
			ribbon.MaxItemId = 3;
			ribbon.SearchEditItem.Alignment = BarItemLinkAlignment.Right;
			ribbon.SearchEditItem.EditWidth = 150;
			ribbon.SearchEditItem.Id = -5000;
			ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			ribbon.Size = new System.Drawing.Size(898, 165);
			ribbon.Toolbar.ShowCustomizeItem = false;
			// 
			// schematWindykacjiBindingSource
			// 
			schematWindykacjiBindingSource.DataSource = typeof(SchematWindykacji);
			// 
			// colKod
			// 
			colKod.FieldName = "Kod";
			colKod.Name = "colKod";
			colKod.OptionsColumn.AllowEdit = false;
			colKod.OptionsColumn.ReadOnly = true;
			colKod.Visible = true;
			colKod.VisibleIndex = 0;
			colKod.Width = 250;
			// 
			// colNazwa
			// 
			colNazwa.FieldName = "Nazwa";
			colNazwa.Name = "colNazwa";
			colNazwa.OptionsColumn.AllowEdit = false;
			colNazwa.OptionsColumn.ReadOnly = true;
			colNazwa.Visible = true;
			colNazwa.VisibleIndex = 1;
			colNazwa.Width = 368;
			// 
			// colDomyslny
			// 
			colDomyslny.Caption = "Domyślny";
			colDomyslny.FieldName = "Domyslny";
			colDomyslny.Name = "colDomyslny";
			colDomyslny.OptionsColumn.AllowEdit = false;
			colDomyslny.OptionsColumn.ReadOnly = true;
			colDomyslny.Visible = true;
			colDomyslny.VisibleIndex = 3;
			colDomyslny.Width = 88;
			// 
			// colNieaktywny
			// 
			colNieaktywny.FieldName = "Nieaktywny";
			colNieaktywny.Name = "colNieaktywny";
			colNieaktywny.OptionsColumn.AllowEdit = false;
			colNieaktywny.OptionsColumn.ReadOnly = true;
			// 
			// colId
			// 
			colId.FieldName = "Id";
			colId.Name = "colId";
			colId.OptionsColumn.AllowEdit = false;
			colId.OptionsColumn.ReadOnly = true;
			// 
			// schematTypMenu
			// 
			schematTypMenu.ItemLinks.Add(barButtonItem1);
			schematTypMenu.ItemLinks.Add(barButtonItem2);
			schematTypMenu.Name = "schematTypMenu";
			schematTypMenu.Ribbon = ribbon;
			// 
			// barButtonItem1
			// 
			barButtonItem1.Caption = "Faktura sprzedaży";
			barButtonItem1.Id = 1;
			barButtonItem1.Name = "barButtonItem1";
			barButtonItem1.ItemClick += Add_ItemClick;
			// 
			// barButtonItem2
			// 
			barButtonItem2.Caption = "Nota odsetkowa";
			barButtonItem2.Id = 2;
			barButtonItem2.Name = "barButtonItem2";
			barButtonItem2.ItemClick += BarButtonItem2_ItemClick;
			// 
			// colTypSchematu
			// 
			colTypSchematu.Caption = "Typ schematu";
			colTypSchematu.FieldName = "TypSchematu";
			colTypSchematu.Name = "colTypSchematu";
			colTypSchematu.OptionsColumn.AllowEdit = false;
			colTypSchematu.OptionsColumn.ReadOnly = true;
			colTypSchematu.Visible = true;
			colTypSchematu.VisibleIndex = 2;
			colTypSchematu.Width = 117;
			// 
			// SchematyWindykacjiModule
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(898, 628);
			HelpUrl = "https://pomoc.example/wiedza/schematy-windykacyjne/";
			IconOptions.ShowIcon = false;
			Name = "SchematyWindykacjiModule";
			Ribbon = ribbon;
			StatusBar = ribbonStatusBar;
			Text = "Schematy windykacji";
			((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)mainGrid).EndInit();
			((System.ComponentModel.ISupportInitialize)mainView).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
			((System.ComponentModel.ISupportInitialize)ribbonBarManager).EndInit();
			((System.ComponentModel.ISupportInitialize)schematWindykacjiBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)schematTypMenu).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
	}
}
