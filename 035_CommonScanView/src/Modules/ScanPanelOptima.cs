/*
 * Specializes the base scan panel for the Optima accounting program. After a login dialog supplies
 * an OptimaClass connection, it adds context-menu items that open the selected record in Optima
 * and assign a category to booked documents. It also refreshes approved documents from the VAT
 * register by ID and turns register entries into CSV. The optima field stays null until LoginFK
 * succeeds, and the handlers and overrides read it directly, so they assume login has already
 * completed.
 */
using Common.Optima;
using Common.Scan.View.Dialogs;
using MelnoRio;
using CDNRVAT;
using Common.Enums;
using Common.Optima.Dialogs;
using Common.UI;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DalreFen.DaneFaktury;
using Meltalix.Business.Items;
using Meltalix.Data.Items;
using Meltalix.Lang;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Common.Scan.View.Modules
{
    public class ScanPanelOptima : ScanPanelBase
    {
        /// <summary>
        /// Assigned only in LoginFK when the login dialog returns OK; supplies credentials,
        /// sessions and category lists to every other method here.
        /// </summary>
        OptimaClass optima = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit notatkaItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit qualityPdfItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit nipItemEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEditItem;

		[DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        public ScanPanelOptima(): base()
        {
			InitializeComponent();
        }

        /// <summary>
        /// Base items are built first. Indexes 14 and 15 select the icons keyed in
        /// InitializeComponent, so reordering that image list changes these icons. The category
        /// item is added before the open item.
        /// </summary>
        protected override void CreateMenuItems()
        {
            base.CreateMenuItems();

            var otworzWOknieOptimaItem = new DevExpress.Utils.Menu.DXMenuItem("Otwórz w oknie Optimy", OpenOptima_Click,
                menuIcons.Images[14]) {Tag = "OpenOptimaItem"};

            var przypiszKategorieItem = new DevExpress.Utils.Menu.DXMenuItem("Przypisz kategorię",
                PrzypiszKategorie_ItemClick, menuIcons.Images[15]);

            menu_items.Add(przypiszKategorieItem);
            menu_items.Add(otworzWOknieOptimaItem);
        }

        private void OpenOptima_Click(object sender, EventArgs e)
        {
            var dr = GetSelectedRow();
            // With no selected row, dr?.ID_Wpis is null and the comparison is false, so nothing
            // opens; any ID of 0 or more passes.
            if (dr?.ID_Wpis > -1)
            {
                OptimaFunctions.OpenInOptima(optima.USER, optima.PASS, optima.LOGIN_FIRM, dr.ID_Wpis, 20101);
            }
        }

        private void PrzypiszKategorie_ItemClick(object sender, EventArgs e)
        {
            // Keeps only rows whose status is one of these four; other selected rows are dropped
            // without a message.
            var l = GetSelectedRows().Where(q =>
                q.DaneFaktury.Status == DaneFakturyStatus.Zaksiegowany || q.DaneFaktury.Status == DaneFakturyStatus.Zatwierdzony_Zaksiegowany ||
                q.DaneFaktury.Status == DaneFakturyStatus.ExportFK || q.DaneFaktury.Status == DaneFakturyStatus.ExportFK_Zaksiegowany)
                .ToList();

            if (l.Count == 0) return;

            List<KategoriaKodOpisClass> kategorie = null;
            // Every kept row must share the first row's TypeDoc, because a single category list
            // serves all of them. For example, two Zakup rows plus one other type give 2 != 3, so
            // the message shows and nothing changes.
            if (l.Count(q => q.DaneFaktury.TypeDoc == l[0].DaneFaktury.TypeDoc) != l.Count)
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_items_same_type);
                return;
            }


            // Zakup uses the purchase category list; every other type falls through to the sales
            // list.
            switch (((ScanDataClass)l[0]).DaneFaktury.TypeDoc)
            {
                case TypRejestruView.Zakup:
                    kategorie = optima.KategorieListZakup;
                    break;
                default:
                    kategorie = optima.KategorieListSprzedaz;
                    break;
            }

            var dialog = new PrzypiszKategorieDialog(kategorie);
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            // One KategoriaClass is built from the dialog's choice, with the ID converted to a
            // string, and that same instance is assigned to every row.
            var kategoria = new KategoriaClass()
            {
                IdFk = dialog.Kategoria.ID.ToString(),
                Kod = dialog.Kategoria.Kod,
                Nazwa = dialog.Kategoria.Opis
            };

            l.ForEach(q => { q.Faktura.Kategoria = kategoria; });
        }

        protected override void LoginFK()
        {
            base.LoginFK();

            // The base login runs first. On OK, the program object, category mapping, document
            // type and fast-input flag are stored before InitLoginParameters and LoginFkSuccess
            // run, so both see the new state. On cancel, the earlier optima value is kept.
            var optimaLoginDialog = new OptimaLoginModDlg() { Context = this.Context };
            if (optimaLoginDialog.ShowDialog() == DialogResult.OK)
            {
                optima = (OptimaClass)optimaLoginDialog.Program;
                odwzorowanie_kategorii = optimaLoginDialog.DialogItemResult.OdwzorowanieKategorii;
                typDocEdit.SelectedItem = optimaLoginDialog.DialogItemResult.TypDokumentu;
                faster_input = optimaLoginDialog.DialogItemResult.FasterInput;
                InitLoginParameters(optimaLoginDialog.DialogItemResult);
                this.LoginFkSuccess();
            }
        }

        protected override void LoadDocumentByID(ScanDataClass d, string id)
        {
            // Only Zatwierdzony and ExportFK_Zatwierdzony documents are refreshed, each through a
            // new ADO session. If no register entry is found, d is left unchanged.
            // PoliczRozpocznanieInit runs only after the dates and totals have been copied.
            if (d.DaneFaktury.Status == DaneFakturyStatus.Zatwierdzony || d.DaneFaktury.Status == DaneFakturyStatus.ExportFK_Zatwierdzony)
            {
                var session = optima.CreateAdoSession();
                var rvat = optima.GetRejestrVatByID(id, session);
                if (rvat!=null)
                {
                    d.DataWplywu = rvat.DataOpe;
                    d.DataDokumentu = rvat.DataZap;
                    d.NumerDokumentu = rvat.NumerPelny;
                    d.ID_Wpis = rvat.ID;
                    d.Netto = rvat.RazemNetto;
                    d.Vat = rvat.RazemVAT;
                    d.Brutto = rvat.RazemBrutto;
                    d.IdKsiegowe = rvat.IdentKsieg;
                    d.PoliczRozpocznanieInit();
                }
            }
        }

        protected override string GetRejestrString(object id_rvat)
        {
            // Uses the shared optima.Sesja rather than a new session, and casts the result to
            // VATClass for ToCSV.
            var rvat = (VATClass)optima.GetRejestrVatByID(id_rvat.ToString(), optima.Sesja);
            return ToCSV(rvat);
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
        /// Both the local and the field repository items are added to mainGrid with matching Names
        /// and masks: c2 currency, P2 percent, mm:ss time and dd-MM-yyyy date.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanPanelOptima));
			DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
			DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditNIP = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.currencyItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.notatkaItem = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.qualityPdfItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
			this.nipItemEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.dateEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.typDocEdit.Properties.BeginInit();
			this.notatkaSerwEdit.BeginInit();
			this.menuIcons.BeginInit();
			this.mainGrid.BeginInit();
			repositoryItemTextEdit1.BeginInit();
			repositoryItemMemoExEdit1.BeginInit();
			repositoryItemTextEdit2.BeginInit();
			repositoryItemTimeEdit2.BeginInit();
			repositoryItemTextEditNIP.BeginInit();
			repositoryItemDateEdit1.CalendarTimeProperties.BeginInit();
			repositoryItemDateEdit1.BeginInit();
			repositoryItemMemoEdit1.BeginInit();
			this.currencyItem.BeginInit();
			this.notatkaItem.BeginInit();
			this.qualityPdfItem.BeginInit();
			this.repositoryItemTimeEdit1.BeginInit();
			this.nipItemEdit.BeginInit();
			this.dateEditItem.CalendarTimeProperties.BeginInit();
			this.dateEditItem.BeginInit();
			this.mainView.BeginInit();
			this.groupControl1.BeginInit();
			this.ribbon.BeginInit();
			this.ribbonBarManager.BeginInit();
			this.SuspendLayout();
			// 
			// typDocEdit
			// 
			this.typDocEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.typDocEdit.Properties.Appearance.Options.UseFont = true;
			this.typDocEdit.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
			this.typDocEdit.Properties.AppearanceDisabled.Options.UseFont = true;
			this.typDocEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
			this.typDocEdit.Properties.AppearanceDropDown.Options.UseFont = true;
			this.typDocEdit.Properties.AppearanceFocused.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
			this.typDocEdit.Properties.AppearanceFocused.Options.UseFont = true;
			this.typDocEdit.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
			this.typDocEdit.Properties.AppearanceReadOnly.Options.UseFont = true;
			// 
			// menuIcons
			// 
			this.menuIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("menuIcons.ImageStream")));
			this.menuIcons.Images.SetKeyName(0, "dokument nieczytelny_.png");
			this.menuIcons.Images.SetKeyName(1, "otwórz plik dokumentu_.png");
			this.menuIcons.Images.SetKeyName(2, "kopiuj sciezke dok_.png");
			this.menuIcons.Images.SetKeyName(3, "przejdz do katalogu skanowania_.png");
			this.menuIcons.Images.SetKeyName(4, "usuń zaznaczone_.png");
			this.menuIcons.Images.SetKeyName(5, "PoprawDokument.png");
			this.menuIcons.Images.SetKeyName(6, "dok nie do księgowania_1.png");
			this.menuIcons.Images.SetKeyName(7, "wyslij dokument poczta_.png");
			this.menuIcons.Images.SetKeyName(8, "CofnijZatwierdzenie.png");
			this.menuIcons.Images.SetKeyName(9, "przenies_do_innego_klienta_16x16 .png");
			this.menuIcons.Images.SetKeyName(10, "Sprawdz status podatnika_.png");
			this.menuIcons.Images.SetKeyName(11, "ikona zapisz w wybranej lokalizacji.png");
			this.menuIcons.Images.SetKeyName(12, "drukuj zaznaczone__.png");
			this.menuIcons.Images.SetKeyName(13, "usun permanentnie.png");
			this.menuIcons.Images.SetKeyName(14, "otwórz w oknie OPTIMY_.png");
			this.menuIcons.Images.SetKeyName(15, "przypisz kategorie_.png");
			this.menuIcons.Images.SetKeyName(16, "człowiek_1.png");
			this.menuIcons.Images.SetKeyName(17, "ikona notatka.png");
			this.menuIcons.Images.SetKeyName(18, "ikona zdarzenie crm.png");
			this.menuIcons.Images.SetKeyName(19, "pobierz_plik_ponownie 16x16.png");
			// 
			// mainGrid
			// 
			this.mainGrid.Location = new System.Drawing.Point(12, 36);
			// 
			// repositoryItemTextEdit1
			// 
			repositoryItemTextEdit1.AutoHeight = false;
			repositoryItemTextEdit1.Mask.EditMask = "c2";
			repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = true;
			repositoryItemTextEdit1.Name = "currencyItem";
			// 
			// repositoryItemMemoExEdit1
			// 
			repositoryItemMemoExEdit1.AutoHeight = false;
			repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			repositoryItemMemoExEdit1.Name = "notatkaItem";
			// 
			// repositoryItemTextEdit2
			// 
			repositoryItemTextEdit2.AutoHeight = false;
			repositoryItemTextEdit2.Mask.EditMask = "P2";
			repositoryItemTextEdit2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat = true;
			repositoryItemTextEdit2.Name = "qualityPdfItem";
			// 
			// repositoryItemTimeEdit2
			// 
			repositoryItemTimeEdit2.AutoHeight = false;
			repositoryItemTimeEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			repositoryItemTimeEdit2.Mask.EditMask = "mm:ss";
			repositoryItemTimeEdit2.Mask.UseMaskAsDisplayFormat = true;
			repositoryItemTimeEdit2.Name = "repositoryItemTimeEdit1";
			// 
			// repositoryItemTextEditNIP
			// 
			repositoryItemTextEditNIP.AutoHeight = false;
			repositoryItemTextEditNIP.Name = "nipItemEdit";
			// 
			// repositoryItemDateEdit1
			// 
			repositoryItemDateEdit1.AutoHeight = false;
			repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			repositoryItemDateEdit1.Mask.EditMask = "dd-MM-yyyy";
			repositoryItemDateEdit1.Name = "dateEditItem";
			// 
			// repositoryItemMemoEdit1
			// 
			repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemTextEdit1,
            repositoryItemMemoExEdit1,
            repositoryItemTextEdit2,
            repositoryItemTimeEdit2,
            repositoryItemTextEditNIP,
            repositoryItemDateEdit1,
            this.notatkaSerwEdit,
            repositoryItemMemoEdit1,
            this.currencyItem,
            this.notatkaItem,
            this.qualityPdfItem,
            this.repositoryItemTimeEdit1,
            this.nipItemEdit,
            this.dateEditItem});
            this.mainGrid.Size = new System.Drawing.Size(1110, 269);
            // 
            // mainView
            // 
            this.mainView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.FooterPanel.Options.UseFont = true;
            this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.mainView.OptionsView.RowAutoHeight = true;
            this.mainView.OptionsView.ShowAutoFilterRow = true;
            this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowFooter = true;
            this.mainView.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Location = new System.Drawing.Point(12, 324);
            this.groupControl1.Size = new System.Drawing.Size(1110, 89);
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 593);
            this.ribbonStatusBar.Size = new System.Drawing.Size(1134, 24);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.Size = new System.Drawing.Size(1134, 168);
            // 
            // ribbon.Toolbar
            // 
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // currencyItem
            // 
            this.currencyItem.AutoHeight = false;
            this.currencyItem.Mask.EditMask = "c2";
            this.currencyItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currencyItem.Mask.UseMaskAsDisplayFormat = true;
            this.currencyItem.Name = "currencyItem";
            // 
            // notatkaItem
            // 
            this.notatkaItem.AutoHeight = false;
            this.notatkaItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.notatkaItem.Name = "notatkaItem";
            // 
            // qualityPdfItem
            // 
            this.qualityPdfItem.AutoHeight = false;
            this.qualityPdfItem.Mask.EditMask = "P2";
            this.qualityPdfItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.qualityPdfItem.Mask.UseMaskAsDisplayFormat = true;
            this.qualityPdfItem.Name = "qualityPdfItem";
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemTimeEdit1.Mask.EditMask = "mm:ss";
            this.repositoryItemTimeEdit1.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // nipItemEdit
            // 
            this.nipItemEdit.AutoHeight = false;
            this.nipItemEdit.Name = "nipItemEdit";
            // 
            // dateEditItem
            // 
            this.dateEditItem.AutoHeight = false;
            this.dateEditItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditItem.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditItem.Mask.EditMask = "dd-MM-yyyy";
            this.dateEditItem.Name = "dateEditItem";
            // 
            // ScanPanelOptima
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1134, 617);
            this.IconOptions.ShowIcon = false;
            this.Name = "ScanPanelOptima";
            this.Text = "ScanPanelOptima";
            this.typDocEdit.Properties.EndInit();
            this.notatkaSerwEdit.EndInit();
            this.menuIcons.EndInit();
            repositoryItemTextEdit1.EndInit();
            repositoryItemMemoExEdit1.EndInit();
            repositoryItemTextEdit2.EndInit();
            repositoryItemTimeEdit2.EndInit();
            repositoryItemTextEditNIP.EndInit();
            repositoryItemDateEdit1.CalendarTimeProperties.EndInit();
            repositoryItemDateEdit1.EndInit();
            repositoryItemMemoEdit1.EndInit();
            this.mainGrid.EndInit();
            this.currencyItem.EndInit();
            this.notatkaItem.EndInit();
            this.qualityPdfItem.EndInit();
            this.repositoryItemTimeEdit1.EndInit();
            this.nipItemEdit.EndInit();
            this.dateEditItem.CalendarTimeProperties.EndInit();
            this.dateEditItem.EndInit();
            this.mainView.EndInit();
            this.groupControl1.EndInit();
            this.ribbon.EndInit();
            this.ribbonBarManager.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
