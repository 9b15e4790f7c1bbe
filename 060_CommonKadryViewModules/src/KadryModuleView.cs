/*
 * Shows a grid of employees fetched after a login to the FK program and offers ribbon actions that
 * send data, download data or generate printouts through a KadrySender. CreateMenu builds four
 * ribbon groups and leaves them disabled. A successful LoginFK enables them, and LoginFkSuccess
 * then finds the matching client record, fills the grid and builds the sender. Most handlers
 * collect the checked grid rows and any dialog input into a parameter object, then run one sender
 * method inside a progress dialog. The handlers depend on program, login_knt and kadrySender
 * having been set by LoginFkSuccess. LogoutFk disables the groups again, logs the program out and
 * empties the grid.
 */
using Common.Core.Interfaces;
using Common.Core.Attributes;
using Common.Core.View.Views;
using Common.FK.Core;
using Common.Kadry.Items;
using Common.Kadry.Options;
using Common.FK.Core.Dialogs;
using DevExpress.XtraBars;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using System.ComponentModel;
using Common.Core.Items;
using Common.Core.View.Dialogs;
using Common.FK.Items;
using Common.Kadry.Langs;
using Common.Kadry.View.Dialogs;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using Common.Kadry.View.Implementations;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Linq;
using Common.Enums;
using System.Windows.Forms;

namespace Common.Kadry.View.Modules
{
    using Kadry = Common.Kadry.Langs.Kadry;

    public class KadryModuleView : BaseGridFkView
    {
        /// <summary>
        /// The group fields are set in CreateMenu and are also gathered into pages so they can be
        /// enabled or disabled together.
        /// </summary>
        private RibbonPageGroup pracownicy_page;
        private RibbonPageGroup umowy_zlecenia_page;
        private RibbonPageGroup raporty_cykliczne_page;
        private RibbonPageGroup dok_od_klienta_page;
        /// <summary>
        /// Read by EnableDisableControls, so CreateMenu must have filled it before that method
        /// runs.
        /// </summary>
        private List<RibbonPageGroup> pages;

        /// <summary>
        /// Rebuilt on every read, so each handler gets the rows checked at the moment it is
        /// clicked.
        /// </summary>
        private List<PracownikItem> SelectedPrac
        {
            get { return GetSelectedPrac(); }
        }
        /// <summary>
        /// Replaced on every LoginFkSuccess, including after a company change, so it always holds
        /// the current program and client.
        /// </summary>
        private KadrySender kadrySender;
        /// <summary>
        /// Client record matched at login; null means no match was found, and the module is then
        /// logged out.
        /// </summary>
        private Kontrahenci login_knt;

        public KadryModuleView()
        {
            InitializeComponent();
            // Hides the inherited filter panel, which matches the designer setting
            // ShowFilterPanelMode.Never.
            ShowFilterPanel(false);
        }

        public override void CreateMenu(string name)
        {
            pracownicy_page = CreateGroup(Kadry.Pracownicy);
            CreateButtonItem(Kadry.WyslijListePracownikow, pracownicy_page, 54, PracownicyWyslijListe_ItemClick);
            CreateButtonItem(Kadry.PobierzNieobecnosci, pracownicy_page, 55, PracownicyPobierzNieobecnosci_ItemClick);

            umowy_zlecenia_page = CreateGroup(Kadry.UmowyZlecenie);
            CreateButtonItem(Kadry.WyslijListeUmowZlecen, umowy_zlecenia_page, 56, UmowyZlecenieWyslijListe_ItemClick);
            CreateButtonItem(Kadry.PobierzEwidencjeCzasuPracy, umowy_zlecenia_page, 16, PobierzEwidencjeCzasuPracy_ItemClick);

            raporty_cykliczne_page = CreateGroup(Kadry.RaportyCykliczne);
            CreateButtonItem(Kadry.DodajWzorRaportu, raporty_cykliczne_page, 57, DodajWzorRaportu_ItemClick);
            CreateButtonItem(Kadry.WyślijRaport, raporty_cykliczne_page, 58, WyslijRaport_ItemClick);

            dok_od_klienta_page = CreateGroup(Kadry.DokumentyOdKlienta);
            CreateButtonItem(Kadry.PobierzDokumenty, dok_od_klienta_page, 4, PobierzDokumenty_ItemClick);
            CreateButtonItem(Kadry.ListaPobranychDokumentow, dok_od_klienta_page, 60, ListaPobranychDokumentow_ItemClick);

            // Collects the four groups so EnableDisableControls can switch them with one call.
            pages = new List<RibbonPageGroup>()
            {
                pracownicy_page,
                umowy_zlecenia_page,
                raporty_cykliczne_page,
                dok_od_klienta_page
            };

            base.CreateMenu(name);
            // Passing true disables the groups, so the actions stay unavailable until a login
            // succeeds.
            EnableDisableControls(true);
        }


        private List<PracownikItem> GetSelectedPrac()
        {
            // Returns row handles, which must be mapped back to their data objects.
            var selectedRows = mainView.GetSelectedRows();
            var selected = new List<PracownikItem>();

            foreach (var row in selectedRows)
            {
                // The as cast adds null for any selected row whose object is not a PracownikItem.
                // No checked rows gives an empty list.
                selected.Add(mainView.GetRow(row) as PracownikItem);
            }

            return selected;
        }
        protected override void LoginFK()
        {
            base.LoginFK();

            var dialogResult = LoginFkCore.LoginFkWithModules(new LoginParams(Context)
            {
                ShowKadryCheck = true,
                HelpUrl =
                    "https://help.example/wiedza/panel-online-biuro-kadry-praca-z-modulem/"
            });

            // A null result means no program was obtained, so the view stays logged out and the
            // groups stay disabled.
            if (dialogResult == null)
            {
                return;
            }

            program = dialogResult.ProgramFK;

            // Passing false enables the groups, because EnableDisableControls sets Enabled to the
            // inverse of its argument.
            EnableDisableControls(false);

            LoginFkSuccess();
        }
        protected override void LoginFkSuccess()
        {
            base.LoginFkSuccess();

            // The same program object drives both the client lookup and the employee list that
            // follow.
            var kadry = KadryInitializer.Init(program);

            // The client record is matched by being active and by a login equal to the program's
            // company name; if none matches, the module is logged out and nothing is loaded.
            login_knt =
                Context.DbSession.Query<Kontrahenci>()
                    .FirstOrDefault(a => a.Aktywny && a.OptimaLogin == program.Firma.NazwaProgramFK);

            if (login_knt == null)
            {
                // Logging out here disables the groups again, because LoginFK has already enabled
                // them.
                LogoutFk();
                return;
            }

            Context.ShowWaiter("Pobieranie listy pracowników", "Proszę czekać");
            // Replacing the binding source's data refreshes mainGrid, which is bound to it in
            // InitializeComponent.
            pracownikItemBindingSource.DataSource = kadry.GetPracownicy(false);
            // The sender is created only after the client is known, because it is built with
            // login_knt.
            kadrySender = new KadrySender(kadry, Context, login_knt);
            Context.CloseWaiter();


            loginLabel.Caption = "Zalogowano do: [" + login_knt.OptimaLogin + "]";
        }
        protected override void LogoutFk()
        {
            base.LogoutFk();
            EnableDisableControls(true);
            // Logout can run before any program was obtained, for example when the client lookup
            // fails on the first login, so the null check prevents a call on null.
            if (program != null)
                program.Wyloguj();

            // Empties the grid so rows from a previous company can't be selected for later
            // actions.
            pracownikItemBindingSource.Clear();
            loginLabel.Caption = "[----------]";
        }
        protected override void ChangeFirm()
        {
            base.ChangeFirm();
            var dialog = new ChangeFirmDialog(program, false) { Context = Context };

            // On OK, the whole success path runs again, reloading the employees, the client record
            // and the sender for the newly chosen company.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LoginFkSuccess();
            }
        }

        protected override void EnableDisableControls(bool enable)
        {
            base.EnableDisableControls(enable);

            // With enable true the groups become disabled, and with false they become enabled. For
            // example, LogoutFk passes true and the action groups grey out.
            pages.ForEach((x) => x.Enabled = !enable);
        }

        protected override void OnShownModule()
        {
            base.OnShownModule();
            // Clicks the login item as soon as the module is shown, so the login flow starts
            // without user input.
            loginItem.PerformClick();
        }

        private void PracownicyWyslijListe_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The checked employees travel in KadryOptions, and the dialog runs
            // kadrySender.SendPracownicy with them.
            using (var progressDialog = new ProgressWithLogDialog(Kadry.SynchronizacjaPracownikow,
            "Pobieranie listy pracowników", kadrySender.SendPracownicy, new KadryOptions()
            {
                SelectedPrac = SelectedPrac
            }))
            {
                progressDialog.ShowDialog();
            }
        }

        private void PracownicyPobierzNieobecnosci_ItemClick(object sender, ItemClickEventArgs e)
        {
            var dialog = new OkresNieobecnDialog();
            // Cancelling the period dialog stops the handler before any sender call.
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // Combines the selected employees with the period and the schedule flag chosen in the
            // dialog.
            var item = new KadrySendItem
            {
                Pracownicy = SelectedPrac,
                Okres = dialog.Okres,
                AddToGrafik = dialog.AddToGrafik
            };

            using (var progressDialog = new ProgressWithLogDialog(Kadry.SynchronizacjaPracownikow,
                "Pobieranie listy pracowników", kadrySender.DownloadNieobecnosci, item))
            {
                progressDialog.ShowDialog();
            }
        }

        private void UmowyZlecenieWyslijListe_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same pattern as sending employees, except that kadrySender.SendUmowyZlecenia runs on
            // the selected rows.
            using (var progressDialog = new ProgressWithLogDialog(Kadry.SynchronizacjaPracownikow,
            "Pobieranie listy umów zleceń", kadrySender.SendUmowyZlecenia, new KadryOptions()
            {
                SelectedPrac = SelectedPrac
            }))
            {
                progressDialog.ShowDialog();
            }
        }

        private void PobierzEwidencjeCzasuPracy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs kadrySender.DownloadCzasPracy for the checked employees.
            using (var progressDialog = new ProgressWithLogDialog(Kadry.SynchronizacjaPracownikow,
            "Pobieranie ewidencji czasu pracy", kadrySender.DownloadCzasPracy, new KadryOptions()
            {
                SelectedPrac = SelectedPrac
            }))
            {
                progressDialog.ShowDialog();
            }
        }

        private void DodajWzorRaportu_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Needs both the client and the program, so it works only after a successful login.
            var dialog = new WzoryWydkurowDialog(login_knt, program) { Context = Context };
            dialog.ShowDialog();
        }

        private void WyslijRaport_ItemClick(object sender, ItemClickEventArgs e)
        {
            var chooseWydruk = new ChooseWydrukDialog(login_knt) { Context = Context };

            if (chooseWydruk.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // The report parameters start with the checked employees, and each chosen printout is
            // then added to them.
            var reportItem = new SendReportItem
            {
                Pracownicy = SelectedPrac
            };

            foreach (var wydruk in chooseWydruk.Wydruki)
            {
                // Each chosen printout gets an entry with an empty list, so a printout that asks
                // for no payroll lists is still sent.
                reportItem.Wydruk.Add(wydruk, new List<ListaPlacItem>());

                // Only printouts of type DowolneDokumenty ask for payroll lists. If that dialog is
                // cancelled, the entry keeps its empty list.
                if (wydruk.WydrukTyp == WydrukTyp.DowolneDokumenty)
                {
                    var dialog = new ChooseListaPlacDialog(program, wydruk) { Context = Context };

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        reportItem.Wydruk[wydruk].AddRange(dialog.SelectedListyPlac);
                    }
                }
            }

            // Runs even when the user chose no printouts, passing reportItem with no entries.
            using (var progressDialog = new ProgressWithLogDialog(Kadry.GenerowanieWydrukow,
            "Generowanie wydruków", kadrySender.SendReports, reportItem))
            {
                progressDialog.ShowDialog();
            }
        }

        private void PobierzDokumenty_ItemClick(object sender, ItemClickEventArgs e)
        {
            var dialog = new DateRangeDialog();

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            

            // Takes the date range from the dialog and the client record from login, and does not
            // use the grid selection.
            var downloadItem = new DownloadKadryFilesParam()
            {
                Start = dialog.DateRange.Start,
                End = dialog.DateRange.End,
                Klient = login_knt
            };

            using (var progressDialog = new ProgressWithLogDialog(Kadry.GenerowanieWydrukow,
           "Pobieranie dokumentów", kadrySender.DownloadFiles, downloadItem))
            {
                progressDialog.ShowDialog();
            }
        }

        private void ListaPobranychDokumentow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Lists the downloaded documents for the logged-in client.
            var dialog = new PobraneDokDialog(login_knt) { Context = Context };

            dialog.ShowDialog();
        }

        #region Designer Code

        /// <summary>
        /// Detail view placed under each employee row by the UmowyZlecenie relation in
        /// InitializeComponent. It shows contract number, start and end dates and title.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colNrUmowy;
        private DevExpress.XtraGrid.Columns.GridColumn colDataUmowyOd;
        private DevExpress.XtraGrid.Columns.GridColumn colDataUmowyDo;
        private DevExpress.XtraGrid.Columns.GridColumn colTytulUmowy;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Data source of mainGrid. It is filled in LoginFkSuccess and cleared in LogoutFk. Its
        /// designer type is PracownikItem, so the columns bind by that type's property names.
        /// </summary>
        private System.Windows.Forms.BindingSource pracownikItemBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAkronim;
        private DevExpress.XtraGrid.Columns.GridColumn colImieNazwisko;
        private DevExpress.XtraGrid.Columns.GridColumn colDataZatrudnienia;
        private DevExpress.XtraGrid.Columns.GridColumn colDataZwolnienia;
        private DevExpress.XtraGrid.Columns.GridColumn colWymiar;
        private DevExpress.XtraGrid.Columns.GridColumn colZatrudnienie;
        private DevExpress.XtraGrid.Columns.GridColumn colUrlopWykorzystany;
        private DevExpress.XtraGrid.Columns.GridColumn colUrlopPozostalo;
        private DevExpress.XtraGrid.Columns.GridColumn colTypZatrudnienia;
        /// <summary>
        /// Status bar label that shows the client login after a successful login and the dashed
        /// placeholder otherwise.
        /// </summary>
        private BarStaticItem loginLabel;
        /// <summary>
        /// Added to mainView's columns but never marked visible, so it stays hidden by default.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colStanowisko;

        #endregion

        #region Windows Form Designer generated code


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called with disposing true. The base class
            // releases its own resources in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KadryModuleView));
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNrUmowy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataUmowyOd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataUmowyDo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTytulUmowy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pracownikItemBindingSource = new System.Windows.Forms.BindingSource();
            this.colAkronim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataZatrudnienia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataZwolnienia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWymiar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZatrudnienie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUrlopWykorzystany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUrlopPozostalo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImieNazwisko = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypZatrudnienia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.loginLabel = new DevExpress.XtraBars.BarStaticItem();
            this.colStanowisko = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pracownikItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGrid
            // 
            this.mainGrid.DataSource = this.pracownikItemBindingSource;
            gridLevelNode1.LevelTemplate = this.gridView1;
            gridLevelNode1.RelationName = "UmowyZlecenie";
            this.mainGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.mainGrid.Size = new System.Drawing.Size(1096, 328);
            this.mainGrid.TabIndex = 0;
            this.mainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // mainView
            // 
            this.mainView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.FooterPanel.Options.UseFont = true;
            this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.Appearance.ViewCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.ViewCaption.Options.UseFont = true;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAkronim,
            this.colImieNazwisko,
            this.colDataZatrudnienia,
            this.colDataZwolnienia,
            this.colWymiar,
            this.colZatrudnienie,
            this.colUrlopWykorzystany,
            this.colUrlopPozostalo,
            this.colTypZatrudnienia,
            this.colStanowisko});
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsSelection.CheckBoxSelectorColumnWidth = 35;
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.mainView.OptionsView.ShowAutoFilterRow = true;
            this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Location = new System.Drawing.Point(12, 359);
            this.groupControl1.Size = new System.Drawing.Size(1096, 89);
            this.groupControl1.TabIndex = 1;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.loginLabel);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 625);
            this.ribbonStatusBar.Size = new System.Drawing.Size(1120, 23);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.loginLabel});
            this.ribbon.MaxItemId = 2;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(1120, 165);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.ViewCaption.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridView1.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNrUmowy,
            this.colDataUmowyOd,
            this.colDataUmowyDo,
            this.colTytulUmowy});
            this.gridView1.GridControl = this.mainGrid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colNrUmowy
            // 
            this.colNrUmowy.Caption = "Numer umowy";
            this.colNrUmowy.FieldName = "NumerUmowy";
            this.colNrUmowy.Name = "colNrUmowy";
            this.colNrUmowy.OptionsColumn.AllowEdit = false;
            this.colNrUmowy.OptionsColumn.ReadOnly = true;
            this.colNrUmowy.Visible = true;
            this.colNrUmowy.VisibleIndex = 0;
            // 
            // colDataUmowyOd
            // 
            this.colDataUmowyOd.Caption = "Umowa od";
            this.colDataUmowyOd.FieldName = "DataZawarcia";
            this.colDataUmowyOd.Name = "colDataUmowyOd";
            this.colDataUmowyOd.OptionsColumn.AllowEdit = false;
            this.colDataUmowyOd.OptionsColumn.ReadOnly = true;
            this.colDataUmowyOd.Visible = true;
            this.colDataUmowyOd.VisibleIndex = 1;
            // 
            // colDataUmowyDo
            // 
            this.colDataUmowyDo.Caption = "Umowa do";
            this.colDataUmowyDo.FieldName = "DataRozwiazania";
            this.colDataUmowyDo.Name = "colDataUmowyDo";
            this.colDataUmowyDo.OptionsColumn.AllowEdit = false;
            this.colDataUmowyDo.OptionsColumn.ReadOnly = true;
            this.colDataUmowyDo.Visible = true;
            this.colDataUmowyDo.VisibleIndex = 2;
            // 
            // colTytulUmowy
            // 
            this.colTytulUmowy.Caption = "Tytuł";
            this.colTytulUmowy.FieldName = "TytulUmowy";
            this.colTytulUmowy.Name = "colTytulUmowy";
            this.colTytulUmowy.OptionsColumn.AllowEdit = false;
            this.colTytulUmowy.OptionsColumn.ReadOnly = true;
            this.colTytulUmowy.Visible = true;
            this.colTytulUmowy.VisibleIndex = 3;
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.gridView2.GridControl = this.mainGrid;
            this.gridView2.Name = "gridView2";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // pracownikItemBindingSource
            // 
            this.pracownikItemBindingSource.DataSource = typeof(Meltalix.Data.Items.PracownikItem);
            // 
            // colAkronim
            // 
            this.colAkronim.FieldName = "Akronim";
            this.colAkronim.Name = "colAkronim";
            this.colAkronim.OptionsColumn.AllowEdit = false;
            this.colAkronim.OptionsColumn.ReadOnly = true;
            this.colAkronim.Visible = true;
            this.colAkronim.VisibleIndex = 1;
            this.colAkronim.Width = 106;
            // 
            // colDataZatrudnienia
            // 
            this.colDataZatrudnienia.Caption = "Data zatrudnienia";
            this.colDataZatrudnienia.FieldName = "DataZatrudnienia";
            this.colDataZatrudnienia.Name = "colDataZatrudnienia";
            this.colDataZatrudnienia.OptionsColumn.AllowEdit = false;
            this.colDataZatrudnienia.OptionsColumn.ReadOnly = true;
            this.colDataZatrudnienia.Visible = true;
            this.colDataZatrudnienia.VisibleIndex = 3;
            this.colDataZatrudnienia.Width = 106;
            // 
            // colDataZwolnienia
            // 
            this.colDataZwolnienia.Caption = "Data zwolnienia";
            this.colDataZwolnienia.FieldName = "DataZwolnienia";
            this.colDataZwolnienia.Name = "colDataZwolnienia";
            this.colDataZwolnienia.OptionsColumn.AllowEdit = false;
            this.colDataZwolnienia.OptionsColumn.ReadOnly = true;
            this.colDataZwolnienia.Visible = true;
            this.colDataZwolnienia.VisibleIndex = 4;
            this.colDataZwolnienia.Width = 106;
            // 
            // colWymiar
            // 
            this.colWymiar.FieldName = "Wymiar";
            this.colWymiar.Name = "colWymiar";
            this.colWymiar.OptionsColumn.AllowEdit = false;
            this.colWymiar.OptionsColumn.ReadOnly = true;
            this.colWymiar.Visible = true;
            this.colWymiar.VisibleIndex = 5;
            this.colWymiar.Width = 106;
            // 
            // colZatrudnienie
            // 
            this.colZatrudnienie.FieldName = "Zatrudnienie";
            this.colZatrudnienie.Name = "colZatrudnienie";
            this.colZatrudnienie.OptionsColumn.AllowEdit = false;
            this.colZatrudnienie.OptionsColumn.ReadOnly = true;
            this.colZatrudnienie.Visible = true;
            this.colZatrudnienie.VisibleIndex = 6;
            this.colZatrudnienie.Width = 106;
            // 
            // colUrlopWykorzystany
            // 
            this.colUrlopWykorzystany.Caption = "Urlop wykorzystany";
            this.colUrlopWykorzystany.FieldName = "UrlopWykorzystany";
            this.colUrlopWykorzystany.Name = "colUrlopWykorzystany";
            this.colUrlopWykorzystany.OptionsColumn.AllowEdit = false;
            this.colUrlopWykorzystany.OptionsColumn.ReadOnly = true;
            this.colUrlopWykorzystany.Visible = true;
            this.colUrlopWykorzystany.VisibleIndex = 7;
            this.colUrlopWykorzystany.Width = 106;
            // 
            // colUrlopPozostalo
            // 
            this.colUrlopPozostalo.Caption = "Pozostało urlopu";
            this.colUrlopPozostalo.FieldName = "UrlopPozostalo";
            this.colUrlopPozostalo.Name = "colUrlopPozostalo";
            this.colUrlopPozostalo.OptionsColumn.AllowEdit = false;
            this.colUrlopPozostalo.OptionsColumn.ReadOnly = true;
            this.colUrlopPozostalo.Visible = true;
            this.colUrlopPozostalo.VisibleIndex = 8;
            this.colUrlopPozostalo.Width = 106;
            // 
            // colImieNazwisko
            // 
            this.colImieNazwisko.Caption = "Imię i nazwisko";
            this.colImieNazwisko.FieldName = "ImieNazwisko";
            this.colImieNazwisko.Name = "colImieNazwisko";
            this.colImieNazwisko.OptionsColumn.AllowEdit = false;
            this.colImieNazwisko.OptionsColumn.ReadOnly = true;
            this.colImieNazwisko.Visible = true;
            this.colImieNazwisko.VisibleIndex = 2;
            this.colImieNazwisko.Width = 106;
            // 
            // colTypZatrudnienia
            // 
            this.colTypZatrudnienia.Caption = "Typ zatrudnienia";
            this.colTypZatrudnienia.FieldName = "TypZatrudnienia";
            this.colTypZatrudnienia.Name = "colTypZatrudnienia";
            this.colTypZatrudnienia.OptionsColumn.AllowEdit = false;
            this.colTypZatrudnienia.OptionsColumn.ReadOnly = true;
            this.colTypZatrudnienia.Visible = true;
            this.colTypZatrudnienia.VisibleIndex = 9;
            this.colTypZatrudnienia.Width = 112;
            // 
            // loginLabel
            // 
            this.loginLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Far;
            this.loginLabel.Caption = "[----------]";
            this.loginLabel.Id = 1;
            this.loginLabel.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.White;
            this.loginLabel.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.loginLabel.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.White;
            this.loginLabel.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.loginLabel.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
            this.loginLabel.ItemAppearance.Normal.Options.UseForeColor = true;
            this.loginLabel.ItemAppearance.Pressed.ForeColor = System.Drawing.Color.White;
            this.loginLabel.ItemAppearance.Pressed.Options.UseForeColor = true;
            this.loginLabel.Name = "loginLabel";
            // 
            // colStanowisko
            // 
            this.colStanowisko.Caption = "Stanowisko";
            this.colStanowisko.FieldName = "Stanowisko";
            this.colStanowisko.Name = "colStanowisko";
            this.colStanowisko.OptionsColumn.AllowEdit = false;
            this.colStanowisko.OptionsColumn.ReadOnly = true;
            // 
            // KadryModuleView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 648);
            this.HelpUrl = "https://help.example/wiedza/panel-online-biuro-kadry-praca-z-modulem/";
            this.IconOptions.ShowIcon = false;
            this.Name = "KadryModuleView";
            this.Text = "KadryModuleView";
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pracownikItemBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
