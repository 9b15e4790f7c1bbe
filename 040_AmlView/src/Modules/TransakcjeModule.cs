/*
 * Shows transactions in a grid with check-box multi-select, bound through a binding source to the
 * controller's Transakcje collection, and adds ribbon buttons to add, edit, delete, correct,
 * export and sign them. LoadData must run before any button handler, because it creates both
 * controllers that every dialog and the export use. Add, edit and correction go through a modal
 * TransakcjaDialog and then update the binding source or refresh the view. Delete and locking
 * write through the shared Context.DbSession inside an NHibernate transaction. Correction and
 * export require locked transactions, and a correction offers to lock one on the spot.
 */
using Aml.Controllers;
using Aml.Items;
using Aml.View.Dialogs;
using Common.Core.View;
using Common.Core.View.Views;
using Common.Functions;
using Common.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Aml.View.Modules
{
    public class TransakcjeModule : BaseGridModuleView
    {
        /// <summary>
        /// Ribbon groups created in CreateMenu; they stay null until that call.
        /// </summary>
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup czynnosciPageGroup;
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup transakcjePageGroup;

        /// <summary>
        /// Controller dla modulu z transakcjami
        /// </summary>
        TransakcjeController controller;

        /// <summary>
        /// Controller dla modulu z podmiotami
        /// </summary>
        PodmiotyController podmiotyController;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Gets the Transakcja type in InitializeComponent so columns can bind at design time;
        /// LoadData then replaces it with the controller's live collection.
        /// </summary>
        private System.Windows.Forms.BindingSource transakcjaBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colDatautworzenia;
        private DevExpress.XtraGrid.Columns.GridColumn colNrEwidencyjny;
        private DevExpress.XtraGrid.Columns.GridColumn colNrRejestracyjny;
        private DevExpress.XtraGrid.Columns.GridColumn colRodzaj;
        private DevExpress.XtraGrid.Columns.GridColumn colTyp;
        private DevExpress.XtraGrid.Columns.GridColumn colNumerDokumentu;
        private DevExpress.XtraGrid.Columns.GridColumn colDataRealizacji;
        private DevExpress.XtraGrid.Columns.GridColumn colKwotaTransakcji;
        private DevExpress.XtraGrid.Columns.GridColumn colJednostka;
        private DevExpress.XtraGrid.Columns.GridColumn colKwotaWaluta;
        private DevExpress.XtraGrid.Columns.GridColumn colZablokowana;
        private DevExpress.XtraGrid.Columns.GridColumn colNumer;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colSposobWydania;
        private DevExpress.XtraGrid.Columns.GridColumn colMiejsceRealizacji;
        private DevExpress.XtraGrid.Columns.GridColumn colJednostkaWaluta;
        private DevExpress.XtraGrid.Columns.GridColumn colRachunek1;
        private DevExpress.XtraGrid.Columns.GridColumn colRachunek2;
        private DevExpress.XtraGrid.Columns.GridColumn colUwagi;
        private DevExpress.XtraGrid.Columns.GridColumn colTytul;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        /// <summary>
        /// Folder picker used only by the export; InitializeComponent sets its root to MyComputer.
        /// </summary>
        private DevExpress.XtraEditors.XtraFolderBrowserDialog xtraFolderBrowserDialog1;

        public TransakcjeModule()
        {
            InitializeComponent();
            ShowFilterPanel(false);
        }


        /// <summary>
        /// Tworzy menu modulu
        /// </summary>
        public override void CreateMenu(string name)
        {
            // Each button is wired to a handler in this class; the two groups are built before
            // base.CreateMenu is called.
            czynnosciPageGroup = CreateGroup("Czynności");
            CreateButtonItem("Dodaj", czynnosciPageGroup, 82, Add_ItemClick);
            CreateButtonItem("Edytuj", czynnosciPageGroup, 27, Edit_ItemClick);
            CreateButtonItem("Usuń", czynnosciPageGroup, 83, Delete_ItemClick);

            transakcjePageGroup = CreateGroup("Transakcje");
            CreateButtonItem("Korekta transakcji", transakcjePageGroup, 84, KorektaTrans_ItemClick);
            CreateButtonItem("Zapisz do pliku", transakcjePageGroup, 85, ZapiszDoPliku_ItemClick);
            CreateButtonItem("Podpisz i zaszyfruj plik transakcji", transakcjePageGroup, 86, PodpiszPlikTrans_ItemClick);

            base.CreateMenu(name);
        }


        #region Obsluga menu

        /// <summary>
        /// Zwraca zaznaczone transakcje
        /// </summary>
        /// <returns>List<Transakcja></returns>
        private List<Transakcja> GetSelectedItem()
        {
            // Reads the rows ticked in the check-box selector column, not the focused row; returns
            // an empty list when nothing is ticked.
            var l = new List<Transakcja>();
            var row = mainView.GetSelectedRows();
            foreach (int T in row)
                l.Add(mainView.GetRow(T) as Transakcja);

            return l;
        }


        /// <summary>
        /// Pobiera dane z bazy. 
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();

            // Controllers are recreated on every load, so dialogs opened later use the instances
            // from the latest load.
            this.controller = new TransakcjeController();
            this.controller.Init(Context);
            // Init(Context) has to come before LoadSource, which fills controller.Transakcje used
            // below.
            this.controller.LoadSource();

            this.podmiotyController = new PodmiotyController();
            this.podmiotyController.Init(Context);

            this.transakcjaBindingSource.DataSource = controller.Transakcje;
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

        /// <summary>
        /// Dodajemy transakcje poprzez formatke modalna
        /// </summary>
        protected void AddItem()
        {
            // false opens the dialog for a new entry; TransakcjaKorekta passes true for correction
            // mode.
            TransakcjaDialog dialog = new TransakcjaDialog(controller, podmiotyController, false)
            {
                Context = Context
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {

                // Only an OK result appends the dialog's Transakcja, which shows it as a new grid
                // row.
                transakcjaBindingSource.Add(dialog.Transakcja);
            }
        }

        /// <summary>
        /// Zmieniamy transakcje poprzez formatke modalna
        /// </summary>
        protected void EditItem()
        {
            // Uses the focused row, unlike the export, which uses the check-box selection.
            Transakcja item = mainView.GetFocusedRow() as Transakcja;

            if (item == null)
            {
                CommonDialogs.MessageBoxInfo("Nie wybrano transakcji do usunięcia");
                return;
            }

            TransakcjaDialog dialog = new TransakcjaDialog(controller, podmiotyController, false, item)
            {
                Context = Context
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The edited object is the grid's own instance, so a refresh is enough to redraw
                // its changed values.
                mainView.RefreshData();
            }
        }

        /// <summary>
        /// Usuwamy transakcje
        /// </summary>
        protected void DeleteItem()
        {
            Transakcja item = mainView.GetFocusedRow() as Transakcja;

            if (item == null)
            {
                CommonDialogs.MessageBoxInfo("Nie wybrano transakcji do usunięcia");
                return;
            }

            // Only an answer of No stops here; any other result continues to the deletion.
            if (CommonDialogs.MessageBoxYesNo("Czy na pewno chcesz usunąć wybraną transakcje") == DialogResult.No)
                return;

            try
            {
                // Delete is committed before the object leaves the binding source, so if Delete or
                // Commit throws, the row stays in the grid and the catch shows the error.
                using (ITransaction trans = Context.DbSession.BeginTransaction())
                {
                    Context.DbSession.Delete(item);
                    trans.Commit();

                    transakcjaBindingSource.Remove(item);
                    mainView.RefreshData();
                }
            }
            catch (Exception error)
            {
                CommonDialogs.MessageBoxError(error);
            }
        }




        #endregion

        #region Korekta

        private void KorektaTrans_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Transakcja transakcja = mainView.GetFocusedRow() as Transakcja;

            if (transakcja == null)
            {
                CommonDialogs.MessageBoxInfo("Nie wybrano żadnej transakcji");
                return;
            }


            // Correction goes ahead only if the transaction is already locked or the user agrees
            // to lock it now.
            if (!IsTransakcjaBlocked(transakcja)) return;
            TransakcjaKorekta(transakcja);
        }

        private void TransakcjaKorekta(Transakcja transakcja)
        {
            // true opens correction mode for the chosen transaction. On OK, dialog.Transakcja is
            // added as a further row, and the original row is not removed here.
            TransakcjaDialog dialog = new TransakcjaDialog(controller, podmiotyController, true, transakcja)
            {
                Context = Context
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                transakcjaBindingSource.Add(dialog.Transakcja);
                mainView.RefreshData();
            }
        }

        /// <summary>
        /// Sprawdza czy transakcja jest zablokowana
        /// </summary>
        private bool IsTransakcjaBlocked(Transakcja transakcja)
        {
            // Returns true when the transaction is already locked, or when the user answers Yes
            // and locking succeeds. Returns false for null, for No, and when locking throws, in
            // which case the message is shown.
            bool retval = false;
            if (transakcja == null) return retval;

            try
            {
                if (!transakcja.Zablokowana)
                {
                    if (CommonDialogs.MessageBoxYesNo(string.Format("Transakcja {0} jest niezablokowana.\nAby wykonać operację transakcja musi być zablokowana.\n\nCzy chcesz zablokować transakcję teraz?", transakcja.Numer)) == DialogResult.Yes)
                    {
                        ZablokujTransakcje(transakcja);
                        retval = true;
                    }
                }
                else retval = true;
            }
            catch (Exception err)
            {
                CommonDialogs.MessageBoxError(err.Message);
            }

            return retval;
        }

        private void ZablokujTransakcje(Transakcja transakcja)
        {
            // Sets the flag and updates it in one NHibernate transaction. A failure propagates to
            // IsTransakcjaBlocked, whose catch reports it.
            using (ITransaction trans = Context.DbSession.BeginTransaction())
            {
                transakcja.Zablokowana = true;
                Context.DbSession.Update(transakcja);

                trans.Commit();
            }
            // Refresh runs only after the commit, so the Zablokowana column shows the stored
            // value.
            mainView.RefreshData();
        }

        private void MainView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles, such as the auto-filter row enabled in InitializeComponent, are
            // skipped, as are empty cells.
            if (e.RowHandle < 0) return;

            if (e.CellValue == null) return;

            // Only the drawn text changes: the Rodzaj code is matched by string against Kod in
            // controller.Rodzaje, and that entry's Wartosc is shown. For example, a cell holding
            // an entry's Kod displays its Wartosc while the bound value stays the code.
            if (e.Column == colRodzaj)
            {
                e.DisplayText = controller.Rodzaje.
                    FirstOrDefault(x => x.Kod == e.CellValue.ToString()).Wartosc;
            }
            
        }
        #endregion

        #region Eksport transakcji
        private void ZapiszDoPliku_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var item = GetSelectedItem();

            // An empty check-box selection stops the export with a message before any dialog
            // opens.
            if (item.Count == 0)
            {
                CommonDialogs.MessageBoxInfo("Brak wybranych transakcji");
                return;
            }
            // Export requires every selected transaction to be locked; one unlocked row stops the
            // whole export.
            if (item.Any(x => x.Zablokowana == false))
            {
                CommonDialogs.MessageBoxInfo("Zablokuj wszystkie transakcje które chcesz zapisać do pliku");
                return;
            }

            // Cancelling the folder picker ends the export silently.
            if (xtraFolderBrowserDialog1.ShowDialog() != DialogResult.OK) return;

            podmiotyController.LoadItems();

            try
            {
                // The whole selected list goes to the chosen folder in one call; errors are shown,
                // and no message follows a success.
                controller.SaveTransakcjaToXML(item, xtraFolderBrowserDialog1.SelectedPath);
            }
            catch (Exception err)
            {
                CommonDialogs.MessageBoxError(err);
            }
        }
        #endregion

        #region uruchomienie aplikcaji do podpisania i szyfrowania plików
        private void PodpiszPlikTrans_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Returns silently if any selected transaction is unlocked. With nothing selected, Any
            // is false, so the external program still starts.
            if (GetSelectedItem().Any(x => x.Zablokowana == false)) return;

            CommonDialogs.MessageBoxInfo("Uwaga!. Uruchomiona zostanie teraz aplikacja służąca do podpisywania i szyfrowania plików transakcji przesyłanych do GIIF drogą elektroniczną.\nDo poprawnego podpisania i zaszyfrowania pliku niezbędne będą certyfikat kwalifikowany oraz certyfikat GIIF, który każda instytucja powinna pobrać po zalogowaniu do serwisu internetowego GIIF. ");

            // Chooses the x64 executable on a 64-bit OS, otherwise the other one, both from the
            // GiifSignExe folder under START_APP_PATH.
            if (Environment.Is64BitOperatingSystem)
            {
                FileHelper.StartProcess(Path.Combine(ContextApp.START_APP_PATH, "GiifSignExe", @"SecureFile2-x64.exe"));
            }
            else FileHelper.StartProcess(Path.Combine(ContextApp.START_APP_PATH, "GiifSignExe", @"SecureFile2.exe"));

        }
        #endregion



        /// <summary>
        /// A row click opens the edit dialog for the focused row, the same path as the Edytuj
        /// button.
        /// </summary>
        protected override void RowClick()
        {
            EditItem();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call and only when it
            // was created; the base class disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. CheckBoxRowSelect here is what GetSelectedItem reads, and
        /// CustomDrawCell is attached here. Only columns with Visible set appear in the grid; the
        /// others are created but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransakcjeModule));
            this.transakcjaBindingSource = new System.Windows.Forms.BindingSource();
            this.colNumer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatautworzenia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNrEwidencyjny = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNrRejestracyjny = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRodzaj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSposobWydania = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumerDokumentu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataRealizacji = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMiejsceRealizacji = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKwotaTransakcji = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJednostka = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKwotaWaluta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJednostkaWaluta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZablokowana = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRachunek1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRachunek2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUwagi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTytul = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraFolderBrowserDialog1 = new DevExpress.XtraEditors.XtraFolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transakcjaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Size = new System.Drawing.Size(1022, 401);
            this.panelControl1.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Size = new System.Drawing.Size(1046, 528);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Size = new System.Drawing.Size(1026, 405);
            // 
            // mainGrid
            // 
            this.mainGrid.DataSource = this.transakcjaBindingSource;
            this.mainGrid.Size = new System.Drawing.Size(1018, 397);
            // 
            // mainView
            // 
            this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDatautworzenia,
            this.colNrEwidencyjny,
            this.colNrRejestracyjny,
            this.colRodzaj,
            this.colTyp,
            this.colNumerDokumentu,
            this.colDataRealizacji,
            this.colKwotaTransakcji,
            this.colJednostka,
            this.colKwotaWaluta,
            this.colZablokowana,
            this.colNumer,
            this.colStatus,
            this.colSposobWydania,
            this.colMiejsceRealizacji,
            this.colJednostkaWaluta,
            this.colRachunek1,
            this.colRachunek2,
            this.colUwagi,
            this.colTytul,
            this.colID});
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsSelection.CheckBoxSelectorColumnWidth = 35;
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.mainView.OptionsView.ShowAutoFilterRow = true;
            this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
            this.mainView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.MainView_CustomDrawCell);
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Location = new System.Drawing.Point(12, 432);
            this.groupControl1.Size = new System.Drawing.Size(1022, 84);
            this.groupControl1.TabIndex = 1;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 693);
            this.ribbonStatusBar.Size = new System.Drawing.Size(1046, 23);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(1046, 165);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // transakcjaBindingSource
            // 
            this.transakcjaBindingSource.DataSource = typeof(Meltalix.DB.Model.Transakcja);
            // 
            // colNumer
            // 
            this.colNumer.FieldName = "Numer";
            this.colNumer.Name = "colNumer";
            this.colNumer.OptionsColumn.AllowEdit = false;
            this.colNumer.OptionsColumn.ReadOnly = true;
            // 
            // colDatautworzenia
            // 
            this.colDatautworzenia.Caption = "Data utworzenia";
            this.colDatautworzenia.FieldName = "DataUtworzenia";
            this.colDatautworzenia.Name = "colDatautworzenia";
            this.colDatautworzenia.OptionsColumn.AllowEdit = false;
            this.colDatautworzenia.OptionsColumn.ReadOnly = true;
            this.colDatautworzenia.Visible = true;
            this.colDatautworzenia.VisibleIndex = 1;
            // 
            // colNrEwidencyjny
            // 
            this.colNrEwidencyjny.Caption = "Numer ewidencyjny";
            this.colNrEwidencyjny.FieldName = "NrEwidencyjny";
            this.colNrEwidencyjny.Name = "colNrEwidencyjny";
            this.colNrEwidencyjny.OptionsColumn.AllowEdit = false;
            this.colNrEwidencyjny.OptionsColumn.ReadOnly = true;
            this.colNrEwidencyjny.Visible = true;
            this.colNrEwidencyjny.VisibleIndex = 2;
            // 
            // colNrRejestracyjny
            // 
            this.colNrRejestracyjny.Caption = "Numer rejestracji";
            this.colNrRejestracyjny.FieldName = "NrRejestracyjny";
            this.colNrRejestracyjny.Name = "colNrRejestracyjny";
            this.colNrRejestracyjny.OptionsColumn.AllowEdit = false;
            this.colNrRejestracyjny.OptionsColumn.ReadOnly = true;
            this.colNrRejestracyjny.Visible = true;
            this.colNrRejestracyjny.VisibleIndex = 3;
            // 
            // colStatus
            // 
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.OptionsColumn.ReadOnly = true;
            // 
            // colRodzaj
            // 
            this.colRodzaj.Caption = "Rodzaj transakcji";
            this.colRodzaj.FieldName = "Rodzaj";
            this.colRodzaj.Name = "colRodzaj";
            this.colRodzaj.OptionsColumn.AllowEdit = false;
            this.colRodzaj.OptionsColumn.ReadOnly = true;
            this.colRodzaj.Visible = true;
            this.colRodzaj.VisibleIndex = 4;
            // 
            // colTyp
            // 
            this.colTyp.Caption = "Typ transakcji";
            this.colTyp.FieldName = "Typ";
            this.colTyp.Name = "colTyp";
            this.colTyp.OptionsColumn.AllowEdit = false;
            this.colTyp.OptionsColumn.ReadOnly = true;
            this.colTyp.Visible = true;
            this.colTyp.VisibleIndex = 5;
            // 
            // colSposobWydania
            // 
            this.colSposobWydania.FieldName = "SposobWydania";
            this.colSposobWydania.Name = "colSposobWydania";
            this.colSposobWydania.OptionsColumn.AllowEdit = false;
            this.colSposobWydania.OptionsColumn.ReadOnly = true;
            // 
            // colNumerDokumentu
            // 
            this.colNumerDokumentu.Caption = "Tytuł";
            this.colNumerDokumentu.FieldName = "Tytul";
            this.colNumerDokumentu.Name = "colNumerDokumentu";
            this.colNumerDokumentu.OptionsColumn.AllowEdit = false;
            this.colNumerDokumentu.OptionsColumn.ReadOnly = true;
            this.colNumerDokumentu.Visible = true;
            this.colNumerDokumentu.VisibleIndex = 6;
            // 
            // colDataRealizacji
            // 
            this.colDataRealizacji.Caption = "Data realizacji";
            this.colDataRealizacji.FieldName = "DataRealizacji";
            this.colDataRealizacji.Name = "colDataRealizacji";
            this.colDataRealizacji.OptionsColumn.AllowEdit = false;
            this.colDataRealizacji.OptionsColumn.ReadOnly = true;
            this.colDataRealizacji.Visible = true;
            this.colDataRealizacji.VisibleIndex = 7;
            // 
            // colMiejsceRealizacji
            // 
            this.colMiejsceRealizacji.FieldName = "MiejsceRealizacji";
            this.colMiejsceRealizacji.Name = "colMiejsceRealizacji";
            this.colMiejsceRealizacji.OptionsColumn.AllowEdit = false;
            this.colMiejsceRealizacji.OptionsColumn.ReadOnly = true;
            // 
            // colKwotaTransakcji
            // 
            this.colKwotaTransakcji.Caption = "Kwota transakcji";
            this.colKwotaTransakcji.FieldName = "KwotaTransakcji";
            this.colKwotaTransakcji.Name = "colKwotaTransakcji";
            this.colKwotaTransakcji.OptionsColumn.AllowEdit = false;
            this.colKwotaTransakcji.OptionsColumn.ReadOnly = true;
            this.colKwotaTransakcji.Visible = true;
            this.colKwotaTransakcji.VisibleIndex = 8;
            // 
            // colJednostka
            // 
            this.colJednostka.Caption = "Waluta";
            this.colJednostka.FieldName = "Jednostka";
            this.colJednostka.Name = "colJednostka";
            this.colJednostka.OptionsColumn.AllowEdit = false;
            this.colJednostka.OptionsColumn.ReadOnly = true;
            this.colJednostka.Visible = true;
            this.colJednostka.VisibleIndex = 9;
            // 
            // colKwotaWaluta
            // 
            this.colKwotaWaluta.Caption = "Kwota transakcji w obcej walucie";
            this.colKwotaWaluta.FieldName = "KwotaWaluta";
            this.colKwotaWaluta.Name = "colKwotaWaluta";
            this.colKwotaWaluta.OptionsColumn.AllowEdit = false;
            this.colKwotaWaluta.OptionsColumn.ReadOnly = true;
            this.colKwotaWaluta.Visible = true;
            this.colKwotaWaluta.VisibleIndex = 10;
            // 
            // colJednostkaWaluta
            // 
            this.colJednostkaWaluta.FieldName = "JednostkaWaluta";
            this.colJednostkaWaluta.Name = "colJednostkaWaluta";
            this.colJednostkaWaluta.OptionsColumn.AllowEdit = false;
            this.colJednostkaWaluta.OptionsColumn.ReadOnly = true;
            // 
            // colZablokowana
            // 
            this.colZablokowana.Caption = "Zablokowana";
            this.colZablokowana.FieldName = "Zablokowana";
            this.colZablokowana.Name = "colZablokowana";
            this.colZablokowana.OptionsColumn.AllowEdit = false;
            this.colZablokowana.OptionsColumn.ReadOnly = true;
            this.colZablokowana.Visible = true;
            this.colZablokowana.VisibleIndex = 11;
            // 
            // colRachunek1
            // 
            this.colRachunek1.FieldName = "Rachunek1";
            this.colRachunek1.Name = "colRachunek1";
            this.colRachunek1.OptionsColumn.AllowEdit = false;
            this.colRachunek1.OptionsColumn.ReadOnly = true;
            // 
            // colRachunek2
            // 
            this.colRachunek2.FieldName = "Rachunek2";
            this.colRachunek2.Name = "colRachunek2";
            this.colRachunek2.OptionsColumn.AllowEdit = false;
            this.colRachunek2.OptionsColumn.ReadOnly = true;
            // 
            // colUwagi
            // 
            this.colUwagi.FieldName = "Uwagi";
            this.colUwagi.Name = "colUwagi";
            this.colUwagi.OptionsColumn.AllowEdit = false;
            this.colUwagi.OptionsColumn.ReadOnly = true;
            // 
            // colTytul
            // 
            this.colTytul.FieldName = "Tytul";
            this.colTytul.Name = "colTytul";
            this.colTytul.OptionsColumn.AllowEdit = false;
            this.colTytul.OptionsColumn.ReadOnly = true;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.ReadOnly = true;
            // 
            // xtraFolderBrowserDialog1
            // 
            this.xtraFolderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // TransakcjeModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1046, 716);
            this.IconOptions.ShowIcon = false;
            this.Name = "TransakcjeModule";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "TransakcjeModule";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transakcjaBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
