/*
 * A scan panel that logs in through a dialog and fills scanned-document records from the rows of a
 * VAT register table. LoginFK shows the login dialog. When the user confirms, it keeps the
 * dialog's result object, which LoadDocumentByID later uses for its connection string.
 * LoadDocumentByID matches a row by id and copies its dates, number and amounts into the record.
 * InitializeComponent sets fonts, sizes and the grid's editor repository.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Common.MojeBiuro;
using Meltalix.Lang;
using Meltalix.Utils;
using Common.Optima;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Common.Settings;
using Common.Insert;
using Common.Insert.DB.V173;
using Common.Scan.View.Modules;
using SpyService.Wrapper;
using Entities = Common.Insert.DB.V173.Entities;

namespace Common.Scan.View.Modules
{
    public class ScanPanelInsert : ScanPanelBase
    {
        /// <summary>
        /// Set only when the login dialog returns OK; LoadDocumentByID dereferences it, so it can
        /// only run after a successful login.
        /// </summary>
        private Common.Insert.InsertClass insert;

        private IContainer components;
        private RepositoryItemTextEdit currencyItem;
        private RepositoryItemMemoExEdit notatkaItem;
        private RepositoryItemTextEdit qualityPdfItem;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private RepositoryItemTextEdit nipItemEdit;
        private RepositoryItemDateEdit dateEditItem;

        public ScanPanelInsert()
        {
            InitializeComponent();
        }

        protected override void LoginFK()
        {
            base.LoginFK();

            var f = new Insert.Dialogs.LoginInsertDialog {Context = Context};
            

            // On any other result, insert keeps its previous value and neither login parameters
            // nor success are recorded.
            if (f.ShowDialog() == DialogResult.OK)
            {
                insert = f.Insert;
                InitLoginParameters(f.DialogItemResult);
                LoginFkSuccess();
            }
        }



        protected override void LoadDocumentByID(ScanDataClass d, string id)
        {
            using (var entity = new Entities(insert.ConnectionString))
            {
                // Matches by comparing ev_Id, converted to text, with the given id; if no row
                // matches, d is left unchanged.
                var item = entity.vat__EwidVAT.FirstOrDefault(t => t.ev_Id.ToString() == id);
                if (item != null)
                {
                    d.DataWplywu = item.ev_DataWpisu;
                    d.DataDokumentu = item.ev_DataSZ;
                    d.NumerDokumentu = item.ev_NrDokumentu;
                    d.Netto = item.ev_Netto;
                    d.Vat = item.ev_KwotaVAT;
                    d.Brutto = item.ev_Brutto;
                    d.ID_Wpis = item.ev_Id;
                    d.PoliczRozpocznanieInit();
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid gets two sets of editors with identical names and masks: six local instances
        /// and the six fields.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ScanPanelInsert));
            var currencyEdit = new RepositoryItemTextEdit();
            var notatkaEdit = new RepositoryItemMemoExEdit();
            var qualityPdfEdit = new RepositoryItemTextEdit();
            var timeEdit = new RepositoryItemTimeEdit();
            var nipEdit = new RepositoryItemTextEdit();
            var dateEdit = new RepositoryItemDateEdit();
            this.currencyItem = new RepositoryItemTextEdit();
            this.notatkaItem = new RepositoryItemMemoExEdit();
            this.qualityPdfItem = new RepositoryItemTextEdit();
            this.repositoryItemTimeEdit1 = new RepositoryItemTimeEdit();
            this.nipItemEdit = new RepositoryItemTextEdit();
            this.dateEditItem = new RepositoryItemDateEdit();
            ((ISupportInitialize)(this.typDocEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.notatkaSerwEdit)).BeginInit();
            ((ISupportInitialize)(this.menuIcons)).BeginInit();
            ((ISupportInitialize)(this.mainGrid)).BeginInit();
            ((ISupportInitialize)(currencyEdit)).BeginInit();
            ((ISupportInitialize)(notatkaEdit)).BeginInit();
            ((ISupportInitialize)(qualityPdfEdit)).BeginInit();
            ((ISupportInitialize)(timeEdit)).BeginInit();
            ((ISupportInitialize)(nipEdit)).BeginInit();
            ((ISupportInitialize)(dateEdit.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(dateEdit)).BeginInit();
            ((ISupportInitialize)(this.mainView)).BeginInit();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            ((ISupportInitialize)(this.ribbon)).BeginInit();
            ((ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((ISupportInitialize)(this.currencyItem)).BeginInit();
            ((ISupportInitialize)(this.notatkaItem)).BeginInit();
            ((ISupportInitialize)(this.qualityPdfItem)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((ISupportInitialize)(this.nipItemEdit)).BeginInit();
            ((ISupportInitialize)(this.dateEditItem)).BeginInit();
            ((ISupportInitialize)(this.dateEditItem.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // typDocEdit
            // 
            this.typDocEdit.Location = new Point(388, 7);
            this.typDocEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.typDocEdit.Properties.Appearance.Options.UseFont = true;
            this.typDocEdit.Properties.AppearanceDisabled.Font = new Font("Ubuntu", 9.749999F);
            this.typDocEdit.Properties.AppearanceDisabled.Options.UseFont = true;
            this.typDocEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.749999F);
            this.typDocEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.typDocEdit.Properties.AppearanceFocused.Font = new Font("Ubuntu", 9.749999F);
            this.typDocEdit.Properties.AppearanceFocused.Options.UseFont = true;
            this.typDocEdit.Properties.AppearanceReadOnly.Font = new Font("Ubuntu", 9.749999F);
            this.typDocEdit.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.typDocEdit.Size = new Size(185, 24);
            // 
            // menuIcons
            // 
            this.menuIcons.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("menuIcons.ImageStream")));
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
            // currencyEdit
            // 
            currencyEdit.AutoHeight = false;
            currencyEdit.Mask.EditMask = "c2";
            currencyEdit.Mask.MaskType = MaskType.Numeric;
            currencyEdit.Mask.UseMaskAsDisplayFormat = true;
            currencyEdit.Name = "currencyItem";
            // 
            // notatkaEdit
            // 
            notatkaEdit.AutoHeight = false;
            notatkaEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            notatkaEdit.Name = "notatkaItem";
            // 
            // qualityPdfEdit
            // 
            qualityPdfEdit.AutoHeight = false;
            qualityPdfEdit.Mask.EditMask = "P2";
            qualityPdfEdit.Mask.MaskType = MaskType.Numeric;
            qualityPdfEdit.Mask.UseMaskAsDisplayFormat = true;
            qualityPdfEdit.Name = "qualityPdfItem";
            // 
            // timeEdit
            // 
            timeEdit.AutoHeight = false;
            timeEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            timeEdit.Mask.EditMask = "mm:ss";
            timeEdit.Mask.UseMaskAsDisplayFormat = true;
            timeEdit.Name = "repositoryItemTimeEdit1";
            // 
            // nipEdit
            // 
            nipEdit.AutoHeight = false;
            nipEdit.Name = "nipItemEdit";
            // 
            // dateEdit
            // 
            dateEdit.AutoHeight = false;
            dateEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            dateEdit.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            dateEdit.Mask.EditMask = "dd-MM-yyyy";
            dateEdit.Name = "dateEditItem";
            // 
            // mainGrid
            // 
            this.mainGrid.RepositoryItems.AddRange(new RepositoryItem[] {
            currencyEdit,
            notatkaEdit,
            qualityPdfEdit,
            timeEdit,
            nipEdit,
            dateEdit,
            this.notatkaSerwEdit,
            this.currencyItem,
            this.notatkaItem,
            this.qualityPdfItem,
            this.repositoryItemTimeEdit1,
            this.nipItemEdit,
            this.dateEditItem});
            this.mainGrid.Size = new Size(1118, 297);
            // 
            // mainView
            // 
            this.mainView.Appearance.FooterPanel.Font = new Font("Ubuntu Light", 9.749999F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.FooterPanel.Options.UseFont = true;
            this.mainView.Appearance.HeaderPanel.Font = new Font("Ubuntu Light", 8.999999F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new Font("Ubuntu", 9.749999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.mainView.OptionsView.ShowAutoFilterRow = true;
            this.mainView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowFooter = true;
            this.mainView.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new Font("Ubuntu Light", 8.999999F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = ((Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Location = new Point(12, 328);
            this.groupControl1.Size = new Size(1118, 89);
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new Point(0, 594);
            this.ribbonStatusBar.Size = new Size(1142, 23);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.SearchEditItem.Alignment = BarItemLinkAlignment.Right;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.ribbon.Size = new Size(1142, 165);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // currencyItem
            // 
            this.currencyItem.AutoHeight = false;
            this.currencyItem.Mask.EditMask = "c2";
            this.currencyItem.Mask.MaskType = MaskType.Numeric;
            this.currencyItem.Mask.UseMaskAsDisplayFormat = true;
            this.currencyItem.Name = "currencyItem";
            // 
            // notatkaItem
            // 
            this.notatkaItem.AutoHeight = false;
            this.notatkaItem.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.notatkaItem.Name = "notatkaItem";
            // 
            // qualityPdfItem
            // 
            this.qualityPdfItem.AutoHeight = false;
            this.qualityPdfItem.Mask.EditMask = "P2";
            this.qualityPdfItem.Mask.MaskType = MaskType.Numeric;
            this.qualityPdfItem.Mask.UseMaskAsDisplayFormat = true;
            this.qualityPdfItem.Name = "qualityPdfItem";
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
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
            this.dateEditItem.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEditItem.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEditItem.Mask.EditMask = "dd-MM-yyyy";
            this.dateEditItem.Name = "dateEditItem";
            // 
            // ScanPanelInsert
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1142, 617);
            this.IconOptions.ShowIcon = false;
            this.Name = "ScanPanelInsert";
            this.Text = "ScanPanelInsert";
            ((ISupportInitialize)(this.typDocEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.notatkaSerwEdit)).EndInit();
            ((ISupportInitialize)(this.menuIcons)).EndInit();
            ((ISupportInitialize)(currencyEdit)).EndInit();
            ((ISupportInitialize)(notatkaEdit)).EndInit();
            ((ISupportInitialize)(qualityPdfEdit)).EndInit();
            ((ISupportInitialize)(timeEdit)).EndInit();
            ((ISupportInitialize)(nipEdit)).EndInit();
            ((ISupportInitialize)(dateEdit.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(dateEdit)).EndInit();
            ((ISupportInitialize)(this.mainGrid)).EndInit();
            ((ISupportInitialize)(this.mainView)).EndInit();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            ((ISupportInitialize)(this.ribbon)).EndInit();
            ((ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((ISupportInitialize)(this.currencyItem)).EndInit();
            ((ISupportInitialize)(this.notatkaItem)).EndInit();
            ((ISupportInitialize)(this.qualityPdfItem)).EndInit();
            ((ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((ISupportInitialize)(this.nipItemEdit)).EndInit();
            ((ISupportInitialize)(this.dateEditItem.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateEditItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
