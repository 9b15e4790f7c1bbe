/*
 * Shows VAT register documents (RejestrVatItem) in a DevExpress grid and lets the user log in to
 * the FK program, switch firm, load a file and import the selected rows. LoginFK stores `program`,
 * and ChangeFirm, LogoutFk and OnImport all use it, so they expect a successful login first.
 * OnFileLoad picks a file and passes it to the virtual LoadFile. Rows reach the grid through
 * rejestrVatItemBindingSource. The CustomDrawCell handler turns the numeric type and status values
 * into readable text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Meltalix.Data.ProgramFkItems;
using Common.FK.Core;
using Common.FK.Core.Dialogs;
using Common.Migrations.Langs;
using Common.Optima;
using Meltalix.Lang;
using Common.UI;
using Common.IOHelper;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace Common.Migrations.View.Modules
{
    public class RvatBaseConverterView : Symfonia2OptimaConverterBaseView
    {
        /// <summary>
        /// Owns the binding source created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        IContainer components;
        /// <summary>
        /// A single numeric "c2" masked editor shared by the netto, VAT and brutto columns, so all
        /// three show amounts in currency format.
        /// </summary>
        private RepositoryItemTextEdit currencyEdit;

        #region Kolumny
        private GridColumn colTyp;
        private GridColumn colNumerDokumentu;
        private GridColumn colDataZaplaty;
        private GridColumn colTermin;
        private GridColumn colNettoRazem;
        private GridColumn colVatRazem;
        private GridColumn colBruttoRazem;
        private GridColumn colOpis;
        private GridColumn colNIP;
        private GridColumn colNazwaKnt;
        private GridColumn colStatusDodania;
        private GridColumn colID;
        private GridColumn colFormaPlatnosci;
        private GridColumn colKategoria;
        private GridColumn colKategoriaOpis;
        private GridColumn colDataOperacji;
        private GridColumn colDataWystawienia;
        private GridColumn colDataObowiazkuPodatkowego;
        private GridColumn colDataPrawaOdliczenia;
        private GridColumn colJPK;
        private GridColumn colCzyZaplacono;
        private GridColumn colRozliczacWDeklaracjiVat;
        private GridColumn colWewnetrzny;
        private GridColumn colRozliczacVatUE;
        private GridColumn colMetodaKasowa;
        private GridColumn colPlatnik;
        private GridColumn colWaluta;
        private GridColumn colDataKursu;
        private GridColumn colNumerRachunkuBankowego;
        private GridColumn colKorekta;
        private GridColumn colKorektaNumer;
        private GridColumn colDokumentPowiazanyID;
        private GridColumn colExport;
        private GridColumn colOkresVatRokMies;
        #endregion

        /// <summary>
        /// Typed to RejestrVatItem and set as mainGrid's DataSource, so whatever a derived view
        /// adds here appears as grid rows.
        /// </summary>
        protected System.Windows.Forms.BindingSource rejestrVatItemBindingSource;
        /// <summary>
        /// The caption shows the not-logged-in text until LoginFK replaces it.
        /// </summary>
        public RvatBaseConverterView()
        {
            InitializeComponent();
            ShowFilterPanel(false);
            mainView.ViewCaption = Langs.Migrations.UzytkownikNieZalogowanyDoOptimy;
        }
        /// <summary>
        /// If the login dialog returns null, `program`, the caption and the control states stay
        /// unchanged. LogoutFk reverses the EnableDisableControls(false) call made here with
        /// EnableDisableControls(true).
        /// </summary>
        protected override void LoginFK()
        {
            base.LoginFK();
            var dialogResult = LoginFkCore.LoginFkWithModules(new LoginParams(Context, false, true));
            if (dialogResult == null)
                return;

            program = dialogResult.ProgramFK;
            program.GetKontrahenci();
            mainView.ViewCaption = MainLang.ZalogowanoDoKlienta + " " + program.Firma.NazwaProgramFK;
            EnableDisableControls(false);
            LoginFkSuccess();
        }
        /// <summary>
        /// Calls Wyloguj on `program`, so it expects `program` to have been set by an earlier
        /// successful LoginFK.
        /// </summary>
        protected override void LogoutFk()
        {
            base.LogoutFk();
            program.Wyloguj();
            EnableDisableControls(true);
            mainView.ViewCaption = Langs.Migrations.UzytkownikNieZalogowanyDoOptimy;
        }
        /// <summary>
        /// Cancelling the dialog changes nothing. On OK, the loaded rows are cleared and
        /// contractors are fetched again for the new firm.
        /// </summary>
        protected override void ChangeFirm()
        {
            base.ChangeFirm();
            var dialog = new ChangeFirmDialog(program, false) { Context = Context };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                rejestrVatItemBindingSource.Clear();
                program.GetKontrahenci();
                mainView.ViewCaption = MainLang.ZalogowanoDoKlienta + ": " + program.Firma.NazwaProgramFK;
            }
        }
        protected override void OnImport()
        {
            // Handles of the selected rows in the view's current order. An empty selection only
            // shows an info box.
            int[] rows = mainView.GetSelectedRows();
            if (rows.Length == 0)
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_no_rows);
                return;
            }
            var docList = new System.Collections.Generic.List<RejestrVatItem>();
            foreach (var i in rows)
                docList.Add(mainView.GetRow(i) as RejestrVatItem);

            // The cast requires the logged-in program to be an OptimaClass. RefreshData runs after
            // the modal dialog closes, so any changes it made to these items are redrawn.
            new Dialogs.RvatImportDialog((OptimaClass)program, docList) { Context = Context }.ShowDialog();
            mainView.RefreshData();
        }

        protected override void OnFileLoad()
        {
            // Only the first chosen file, Files[0], is loaded.
            var fileHelper = new FileHelper(false);
            fileHelper.AddFilter(filters);
            if (fileHelper.GetFile())
            {
                try
                {
                    // If LoadFile throws, the waiter is closed in the catch before the error box is shown.
                    Context.ShowWaiter(Langs.Migrations.TrwaPrzetwarzaniePliku, "Proszę czekać");
                    LoadFile(fileHelper.Files[0]);
                    Context.CloseWaiter();
                }
                catch (Exception ex)
                {
                    Context.CloseWaiter();
                    CommonDialogs.MessageBoxError(ex, "Nieprawidłowy format pliku");
                }
            }
        }
        /// <summary>
        /// Empty and virtual. Derived views supply the parsing, and any exception they throw is
        /// reported by OnFileLoad as a bad file format.
        /// </summary>
        protected virtual void LoadFile(string file)
        {

        }

        /// <summary>
        /// Negative row handles are skipped. Only non-null cells change text. For type, 1 becomes
        /// "Zakup" and any other value, for example 2, becomes "Sprzedaż". For status, 0 to 3 get
        /// text, and any other value keeps its default display.
        /// </summary>
        private void DocView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                if (e.Column == colTyp)
                {
                    if (e.CellValue == null) return;

                    if (Convert.ToInt32(e.CellValue) == 1)
                        e.DisplayText = "Zakup";
                    else
                        e.DisplayText = "Sprzedaż";
                }
                else if (e.Column == colStatusDodania)
                {
                    if (e.CellValue == null) return;

                    int value = Convert.ToInt32(e.CellValue);
                    if (value == 0)
                        e.DisplayText = Langs.Migrations.DodanoPoprawnie;
                    else if (value == 1)
                        e.DisplayText = Langs.Migrations.NieDodanoZPowoduBledu;
                    else if (value == 2)
                        e.DisplayText = Langs.Migrations.Duplikat;
                    else if (value == 3)
                        e.DisplayText = "-----";
                }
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
        /// Only columns with Visible set appear initially, ordered by VisibleIndex. The netto, VAT
        /// and brutto columns add Sum footers formatted as "{0:c2}", shown because ShowFooter is
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rejestrVatItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumerDokumentu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNazwaKnt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFormaPlatnosci = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKategoria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKategoriaOpis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataZaplaty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataOperacji = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataWystawienia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataObowiazkuPodatkowego = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataPrawaOdliczenia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJPK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCzyZaplacono = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRozliczacWDeklaracjiVat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWewnetrzny = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRozliczacVatUE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMetodaKasowa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlatnik = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWaluta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataKursu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumerRachunkuBankowego = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKorekta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKorektaNumer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDokumentPowiazanyID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExport = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTermin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOkresVatRokMies = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOpis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusDodania = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNettoRazem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currencyEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colVatRazem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBruttoRazem = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrVatItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGrid
            // 
            this.mainGrid.DataSource = this.rejestrVatItemBindingSource;
            this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.currencyEdit});
            this.mainGrid.Size = new System.Drawing.Size(1112, 346);
            this.mainGrid.TabIndex = 0;
            // 
            // mainView
            // 
            this.mainView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.FooterPanel.Options.UseFont = true;
            this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTyp,
            this.colNumerDokumentu,
            this.colDataZaplaty,
            this.colTermin,
            this.colNettoRazem,
            this.colVatRazem,
            this.colBruttoRazem,
            this.colOpis,
            this.colNIP,
            this.colNazwaKnt,
            this.colStatusDodania,
            this.colID,
            this.colFormaPlatnosci,
            this.colKategoria,
            this.colKategoriaOpis,
            this.colDataOperacji,
            this.colDataWystawienia,
            this.colDataObowiazkuPodatkowego,
            this.colDataPrawaOdliczenia,
            this.colJPK,
            this.colCzyZaplacono,
            this.colRozliczacWDeklaracjiVat,
            this.colWewnetrzny,
            this.colRozliczacVatUE,
            this.colMetodaKasowa,
            this.colPlatnik,
            this.colWaluta,
            this.colDataKursu,
            this.colNumerRachunkuBankowego,
            this.colKorekta,
            this.colKorektaNumer,
            this.colDokumentPowiazanyID,
            this.colExport,
            this.colOkresVatRokMies});
            this.mainView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.mainView.OptionsDetail.ShowDetailTabs = false;
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.mainView.OptionsView.ShowDetailButtons = false;
            this.mainView.OptionsView.ShowFooter = true;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.OptionsView.ShowViewCaption = true;
            this.mainView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.DocView_CustomDrawCell);
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 627);
            this.ribbonStatusBar.Size = new System.Drawing.Size(1136, 21);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Size = new System.Drawing.Size(1136, 160);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // rejestrVatItemBindingSource
            // 
            this.rejestrVatItemBindingSource.DataSource = typeof(Meltalix.Data.ProgramFkItems.RejestrVatItem);
            // 
            // colTyp
            // 
            this.colTyp.Caption = "Typ dokumentu";
            this.colTyp.FieldName = "TypRejestru";
            this.colTyp.Name = "colTyp";
            this.colTyp.OptionsColumn.AllowEdit = false;
            this.colTyp.OptionsColumn.ReadOnly = true;
            this.colTyp.Visible = true;
            this.colTyp.VisibleIndex = 3;
            this.colTyp.Width = 28;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.ReadOnly = true;
            this.colID.Width = 28;
            // 
            // colNIP
            // 
            this.colNIP.FieldName = "Kontrahent.NIP";
            this.colNIP.Name = "colNIP";
            this.colNIP.OptionsColumn.AllowEdit = false;
            this.colNIP.OptionsColumn.ReadOnly = true;
            this.colNIP.Visible = true;
            this.colNIP.VisibleIndex = 9;
            this.colNIP.Width = 28;
            // 
            // colNumerDokumentu
            // 
            this.colNumerDokumentu.Caption = "Numer dokumentu";
            this.colNumerDokumentu.FieldName = "NumerDokumentu";
            this.colNumerDokumentu.Name = "colNumerDokumentu";
            this.colNumerDokumentu.OptionsColumn.AllowEdit = false;
            this.colNumerDokumentu.OptionsColumn.ReadOnly = true;
            this.colNumerDokumentu.Visible = true;
            this.colNumerDokumentu.VisibleIndex = 1;
            this.colNumerDokumentu.Width = 28;
            // 
            // colNazwaKnt
            // 
            this.colNazwaKnt.Caption = "Nazwa kontrahenta";
            this.colNazwaKnt.FieldName = "Kontrahent.Nazwa";
            this.colNazwaKnt.Name = "colNazwaKnt";
            this.colNazwaKnt.OptionsColumn.AllowEdit = false;
            this.colNazwaKnt.OptionsColumn.ReadOnly = true;
            this.colNazwaKnt.Visible = true;
            this.colNazwaKnt.VisibleIndex = 10;
            this.colNazwaKnt.Width = 28;
            // 
            // colFormaPlatnosci
            // 
            this.colFormaPlatnosci.FieldName = "FormaPlatnosci";
            this.colFormaPlatnosci.Name = "colFormaPlatnosci";
            this.colFormaPlatnosci.OptionsColumn.AllowEdit = false;
            this.colFormaPlatnosci.OptionsColumn.ReadOnly = true;
            this.colFormaPlatnosci.Width = 28;
            // 
            // colKategoria
            // 
            this.colKategoria.FieldName = "Kategoria";
            this.colKategoria.Name = "colKategoria";
            this.colKategoria.OptionsColumn.AllowEdit = false;
            this.colKategoria.OptionsColumn.ReadOnly = true;
            this.colKategoria.Width = 28;
            // 
            // colKategoriaOpis
            // 
            this.colKategoriaOpis.FieldName = "KategoriaOpis";
            this.colKategoriaOpis.Name = "colKategoriaOpis";
            this.colKategoriaOpis.OptionsColumn.AllowEdit = false;
            this.colKategoriaOpis.OptionsColumn.ReadOnly = true;
            this.colKategoriaOpis.Width = 28;
            // 
            // colDataZaplaty
            // 
            this.colDataZaplaty.Caption = "Data";
            this.colDataZaplaty.FieldName = "DataZaplaty";
            this.colDataZaplaty.Name = "colDataZaplaty";
            this.colDataZaplaty.OptionsColumn.AllowEdit = false;
            this.colDataZaplaty.OptionsColumn.ReadOnly = true;
            this.colDataZaplaty.Visible = true;
            this.colDataZaplaty.VisibleIndex = 2;
            this.colDataZaplaty.Width = 28;
            // 
            // colDataOperacji
            // 
            this.colDataOperacji.FieldName = "DataOperacji";
            this.colDataOperacji.Name = "colDataOperacji";
            this.colDataOperacji.OptionsColumn.AllowEdit = false;
            this.colDataOperacji.OptionsColumn.ReadOnly = true;
            this.colDataOperacji.Width = 28;
            // 
            // colDataWystawienia
            // 
            this.colDataWystawienia.FieldName = "DataWystawienia";
            this.colDataWystawienia.Name = "colDataWystawienia";
            this.colDataWystawienia.OptionsColumn.AllowEdit = false;
            this.colDataWystawienia.OptionsColumn.ReadOnly = true;
            this.colDataWystawienia.Width = 28;
            // 
            // colDataObowiazkuPodatkowego
            // 
            this.colDataObowiazkuPodatkowego.FieldName = "DataObowiazkuPodatkowego";
            this.colDataObowiazkuPodatkowego.Name = "colDataObowiazkuPodatkowego";
            this.colDataObowiazkuPodatkowego.OptionsColumn.AllowEdit = false;
            this.colDataObowiazkuPodatkowego.OptionsColumn.ReadOnly = true;
            this.colDataObowiazkuPodatkowego.Width = 28;
            // 
            // colDataPrawaOdliczenia
            // 
            this.colDataPrawaOdliczenia.FieldName = "DataPrawaOdliczenia";
            this.colDataPrawaOdliczenia.Name = "colDataPrawaOdliczenia";
            this.colDataPrawaOdliczenia.OptionsColumn.AllowEdit = false;
            this.colDataPrawaOdliczenia.OptionsColumn.ReadOnly = true;
            this.colDataPrawaOdliczenia.Width = 28;
            // 
            // colJPK
            // 
            this.colJPK.FieldName = "JPK";
            this.colJPK.Name = "colJPK";
            this.colJPK.OptionsColumn.AllowEdit = false;
            this.colJPK.OptionsColumn.ReadOnly = true;
            this.colJPK.Width = 28;
            // 
            // colCzyZaplacono
            // 
            this.colCzyZaplacono.FieldName = "CzyZaplacono";
            this.colCzyZaplacono.Name = "colCzyZaplacono";
            this.colCzyZaplacono.OptionsColumn.AllowEdit = false;
            this.colCzyZaplacono.OptionsColumn.ReadOnly = true;
            this.colCzyZaplacono.Width = 28;
            // 
            // colRozliczacWDeklaracjiVat
            // 
            this.colRozliczacWDeklaracjiVat.FieldName = "RozliczacWDeklaracjiVat";
            this.colRozliczacWDeklaracjiVat.Name = "colRozliczacWDeklaracjiVat";
            this.colRozliczacWDeklaracjiVat.OptionsColumn.AllowEdit = false;
            this.colRozliczacWDeklaracjiVat.OptionsColumn.ReadOnly = true;
            this.colRozliczacWDeklaracjiVat.Width = 28;
            // 
            // colWewnetrzny
            // 
            this.colWewnetrzny.FieldName = "Wewnetrzny";
            this.colWewnetrzny.Name = "colWewnetrzny";
            this.colWewnetrzny.OptionsColumn.AllowEdit = false;
            this.colWewnetrzny.OptionsColumn.ReadOnly = true;
            this.colWewnetrzny.Width = 28;
            // 
            // colRozliczacVatUE
            // 
            this.colRozliczacVatUE.FieldName = "RozliczacVatUE";
            this.colRozliczacVatUE.Name = "colRozliczacVatUE";
            this.colRozliczacVatUE.OptionsColumn.AllowEdit = false;
            this.colRozliczacVatUE.OptionsColumn.ReadOnly = true;
            this.colRozliczacVatUE.Width = 28;
            // 
            // colMetodaKasowa
            // 
            this.colMetodaKasowa.FieldName = "MetodaKasowa";
            this.colMetodaKasowa.Name = "colMetodaKasowa";
            this.colMetodaKasowa.OptionsColumn.AllowEdit = false;
            this.colMetodaKasowa.OptionsColumn.ReadOnly = true;
            this.colMetodaKasowa.Width = 28;
            // 
            // colPlatnik
            // 
            this.colPlatnik.FieldName = "Platnik";
            this.colPlatnik.Name = "colPlatnik";
            this.colPlatnik.OptionsColumn.AllowEdit = false;
            this.colPlatnik.OptionsColumn.ReadOnly = true;
            this.colPlatnik.Width = 28;
            // 
            // colWaluta
            // 
            this.colWaluta.FieldName = "Waluta";
            this.colWaluta.Name = "colWaluta";
            this.colWaluta.OptionsColumn.AllowEdit = false;
            this.colWaluta.OptionsColumn.ReadOnly = true;
            this.colWaluta.Width = 28;
            // 
            // colDataKursu
            // 
            this.colDataKursu.FieldName = "DataKursu";
            this.colDataKursu.Name = "colDataKursu";
            this.colDataKursu.OptionsColumn.AllowEdit = false;
            this.colDataKursu.OptionsColumn.ReadOnly = true;
            this.colDataKursu.Width = 28;
            // 
            // colNumerRachunkuBankowego
            // 
            this.colNumerRachunkuBankowego.FieldName = "NumerRachunkuBankowego";
            this.colNumerRachunkuBankowego.Name = "colNumerRachunkuBankowego";
            this.colNumerRachunkuBankowego.OptionsColumn.AllowEdit = false;
            this.colNumerRachunkuBankowego.OptionsColumn.ReadOnly = true;
            this.colNumerRachunkuBankowego.Width = 28;
            // 
            // colKorekta
            // 
            this.colKorekta.FieldName = "Korekta";
            this.colKorekta.Name = "colKorekta";
            this.colKorekta.OptionsColumn.AllowEdit = false;
            this.colKorekta.OptionsColumn.ReadOnly = true;
            this.colKorekta.Width = 28;
            // 
            // colKorektaNumer
            // 
            this.colKorektaNumer.FieldName = "KorektaNumer";
            this.colKorektaNumer.Name = "colKorektaNumer";
            this.colKorektaNumer.OptionsColumn.AllowEdit = false;
            this.colKorektaNumer.OptionsColumn.ReadOnly = true;
            this.colKorektaNumer.Width = 28;
            // 
            // colDokumentPowiazanyID
            // 
            this.colDokumentPowiazanyID.FieldName = "DokumentPowiazanyID";
            this.colDokumentPowiazanyID.Name = "colDokumentPowiazanyID";
            this.colDokumentPowiazanyID.OptionsColumn.AllowEdit = false;
            this.colDokumentPowiazanyID.OptionsColumn.ReadOnly = true;
            this.colDokumentPowiazanyID.Width = 28;
            // 
            // colExport
            // 
            this.colExport.FieldName = "Export";
            this.colExport.Name = "colExport";
            this.colExport.OptionsColumn.AllowEdit = false;
            this.colExport.OptionsColumn.ReadOnly = true;
            this.colExport.Width = 28;
            // 
            // colTermin
            // 
            this.colTermin.Caption = "Termin";
            this.colTermin.FieldName = "Termin";
            this.colTermin.Name = "colTermin";
            this.colTermin.OptionsColumn.AllowEdit = false;
            this.colTermin.OptionsColumn.ReadOnly = true;
            this.colTermin.Visible = true;
            this.colTermin.VisibleIndex = 4;
            this.colTermin.Width = 28;
            // 
            // colOkresVatRokMies
            // 
            this.colOkresVatRokMies.FieldName = "OkresVatRokMies";
            this.colOkresVatRokMies.Name = "colOkresVatRokMies";
            this.colOkresVatRokMies.OptionsColumn.AllowEdit = false;
            this.colOkresVatRokMies.OptionsColumn.ReadOnly = true;
            this.colOkresVatRokMies.Width = 28;
            // 
            // colOpis
            // 
            this.colOpis.FieldName = "Opis";
            this.colOpis.Name = "colOpis";
            this.colOpis.OptionsColumn.AllowEdit = false;
            this.colOpis.OptionsColumn.ReadOnly = true;
            this.colOpis.Visible = true;
            this.colOpis.VisibleIndex = 8;
            this.colOpis.Width = 28;
            // 
            // colStatusDodania
            // 
            this.colStatusDodania.Caption = "Status dodania dokumentu do FK";
            this.colStatusDodania.FieldName = "StatusDodania";
            this.colStatusDodania.Name = "colStatusDodania";
            this.colStatusDodania.OptionsColumn.AllowEdit = false;
            this.colStatusDodania.OptionsColumn.ReadOnly = true;
            this.colStatusDodania.Visible = true;
            this.colStatusDodania.VisibleIndex = 11;
            this.colStatusDodania.Width = 28;
            // 
            // colNettoRazem
            // 
            this.colNettoRazem.Caption = "Netto";
            this.colNettoRazem.ColumnEdit = this.currencyEdit;
            this.colNettoRazem.FieldName = "NettoRazem";
            this.colNettoRazem.Name = "colNettoRazem";
            this.colNettoRazem.OptionsColumn.AllowEdit = false;
            this.colNettoRazem.OptionsColumn.ReadOnly = true;
            this.colNettoRazem.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "NettoRazem", "{0:c2}")});
            this.colNettoRazem.Visible = true;
            this.colNettoRazem.VisibleIndex = 5;
            this.colNettoRazem.Width = 28;
            // 
            // currencyEdit
            // 
            this.currencyEdit.AutoHeight = false;
            this.currencyEdit.Mask.EditMask = "c2";
            this.currencyEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currencyEdit.Mask.UseMaskAsDisplayFormat = true;
            this.currencyEdit.Name = "currencyEdit";
            // 
            // colVatRazem
            // 
            this.colVatRazem.Caption = "VAT";
            this.colVatRazem.ColumnEdit = this.currencyEdit;
            this.colVatRazem.FieldName = "VatRazem";
            this.colVatRazem.Name = "colVatRazem";
            this.colVatRazem.OptionsColumn.AllowEdit = false;
            this.colVatRazem.OptionsColumn.ReadOnly = true;
            this.colVatRazem.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "VatRazem", "{0:c2}")});
            this.colVatRazem.Visible = true;
            this.colVatRazem.VisibleIndex = 6;
            this.colVatRazem.Width = 28;
            // 
            // colBruttoRazem
            // 
            this.colBruttoRazem.Caption = "Brutto";
            this.colBruttoRazem.ColumnEdit = this.currencyEdit;
            this.colBruttoRazem.FieldName = "BruttoRazem";
            this.colBruttoRazem.Name = "colBruttoRazem";
            this.colBruttoRazem.OptionsColumn.AllowEdit = false;
            this.colBruttoRazem.OptionsColumn.ReadOnly = true;
            this.colBruttoRazem.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BruttoRazem", "{0:c2}")});
            this.colBruttoRazem.Visible = true;
            this.colBruttoRazem.VisibleIndex = 7;
            this.colBruttoRazem.Width = 49;
            // 
            // RvatBaseConverterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1136, 648);
            this.Name = "RvatBaseConverterView";
            this.Text = "RvatBaseConverterView";
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrVatItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
