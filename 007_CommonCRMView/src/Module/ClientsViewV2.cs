/*
 * Hosts a TeczkiKlientowView client-folder control inside a ribbon module view and maps ribbon
 * buttons, the document drop-down and F12 onto that control's operations. CreateMenu first hands
 * the control the shared Context, then builds the Ogolne, Opcje and Eksport groups, and calls
 * GetData on the control before the export group and the drop-down are added. The drop-down reuses
 * the popup menu built in the designer, whose five items each call one document-generation method.
 * The grid layout is restored after the base data load and saved after the base close step, so
 * column settings persist between openings.
 */
using Common.CRM.Langs;
using Common.CRM.View.Controls;
using Common.Core.View.Views;
using Common.Functions;
using Common.Settings;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Meltalix.Lang;
using Meltalix.Utils;
using System;
using System.Data;
using System.Windows.Forms;

namespace Common.CRM.View.Module
{
    using CRM = Common.CRM.Langs.CRM;

    public partial class ClientsViewV2 : BaseModuleView
    {
        public ClientsViewV2() : base()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the designer-built controls already exist when the
            // base view sees this value.
            view_version = 2;
        }
        public override void CreateMenu(string name)
        {
            base.CreateMenu(name);
            teczkiKlientowView.Init(Context);

            var groupMain1 = CreateGroup(CRM.Ogolne);
            CreateButtonItem(CRM.DodajKlienta, groupMain1, 16, AddKontrahent_ItemClick);

            var groupMain = CreateGroup(CRM.Opcje);
            CreateButtonItem(CRM.Aktualizujklienta, groupMain, 17, AktualizaujKontrahentaToolStripMenuItem_Click);
            CreateButtonItem(CRM.AktualizujWybranychKlientow, groupMain, 18, UpdateKontrahenciItem_Click);
            CreateButtonItem(CRM.PrzypiszUzytkownika, groupMain, 19, PrzypiszUzytkownikaToolStripMenuItem_Click);
            // Delete, FK login, document folder and scan folder buttons are created only for
            // administrators, so other users never see them.
            if (Context.IsAdmin)
            {
                CreateButtonItem(CRM.UsunKlienta, groupMain, 21, UsunKontrahentaToolStripMenuItem_Click);
                CreateButtonItem(CRM.AktualizujLoginzFk, groupMain, 22, UpdateNazwaFK);
                CreateButtonItem(CRM.AktualizujFolderDokumentow, groupMain, 23, UpdateFolderDocuments);
                CreateButtonItem(CRM.ZmienFolderSkanow, groupMain, 24, ZmienFolderSkanowToolStripMenuItem_Click);
                // The link to an office client needs both admin rights and a non-null
                // BiuroRachunkowe.
                if (Context.BiuroRachunkowe != null)
                    CreateButtonItem(CRM.PowiazZKlientemBiura, groupMain, 71, PowiazKlientaBiuraItem_Click);
            }
            CreateButtonItem("Pobierz dane z GUS", groupMain, 65, PobierzDaneZGUSMenuItem_Click);
            teczkiKlientowView.GetData();
            var exportGroup = CreateGroup("Eksport");
            CreateButtonItem("CSV", exportGroup, 43, ExportExcelMenuItem_Click);

            // The main click goes to GenerujAneksMenuItem_Click, while the arrow part opens
            // docsGenerateMenu with the items wired in the designer.
            var generateDocsBtn = CreateButtonItem("Generuj dokumenty", groupMain, 0, GenerujAneksMenuItem_Click);
            generateDocsBtn.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            generateDocsBtn.DropDownControl = docsGenerateMenu;
        }
        protected override void LoadData()
        {
            base.LoadData();

            // Runs after base.LoadData, so the saved layout is applied to the grid once the base
            // load has finished.
            LoadGridLayout(teczkiKlientowView.GridView);
        }

        protected override void OnCloseView()
        {
            base.OnCloseView();

            // Saved after base.OnCloseView, which captures the grid's columns, sorting and widths
            // as they are at close.
            SaveGridLayout(teczkiKlientowView.GridView);
        }

        /// <summary>
        /// The handlers from here to GenerujAneksMenuItem_Click ignore sender and event args, and
        /// each calls at most one teczkiKlientowView method.
        /// </summary>
        private void AddKontrahent_ItemClick(object sender, ItemClickEventArgs e)
        {
            teczkiKlientowView.AddKontrahent();
        }

        private void AktualizaujKontrahentaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            teczkiKlientowView.AktualizaujKontrahenta();
        }
        private void UsunKontrahentaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            teczkiKlientowView.UsunKontrahenta();
        }

        private void UpdateNazwaFK(object sender, EventArgs e)
        {
            teczkiKlientowView.UpdateNazwaFK();
        }

        private void UpdateFolderDocuments(object sender, EventArgs e)
        {
            teczkiKlientowView.UpdateFolderDocuments();
        }

        private void ZmienFolderSkanowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            teczkiKlientowView.ZmienFolderSkanow();
        }

        private void PowiazKlientaBiuraItem_Click(object sender, EventArgs e)
        {
            teczkiKlientowView.PowiazKlientaBiuraItem();
        }

        private void UpdateKontrahenciItem_Click(object sender, EventArgs e)
        {
            teczkiKlientowView.UpdateKontrahenciItem();
        }

        private void PrzypiszUzytkownikaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            teczkiKlientowView.PrzypiszUzytkownika();
        }


        private void ExportExcelMenuItem_Click(object sender, EventArgs e)
        {
            teczkiKlientowView.ExportExcel();
        }

        private void PobierzDaneZGUSMenuItem_Click(object sender, EventArgs e)
        {
            teczkiKlientowView.PobierzZGus();
        }

        private void GenerujAneksMenuItem_Click(object sender, EventArgs e)
        {
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData carries modifier flags, so only plain F12 matches; Ctrl+F12 is Keys.F12 |
            // Keys.Control and skips this branch.
            if(keyData == Keys.F12)
            {
               teczkiKlientowView.GenerujAneks();
            }
            // The base result is still returned after F12, so the key is not marked as handled
            // here and normal processing goes on.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs the same annex generation as F12.
        /// </summary>
        private void AndeksItemBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            teczkiKlientowView.GenerujAneks();
        }

        private void ProtPrzekazDokItemBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            teczkiKlientowView.GenerujProtokolPrzekazaniaDok();
        }

        /// <summary>
        /// barButtonItem1 to barButtonItem3 are the JPK, PIT and VAT UE items of docsGenerateMenu.
        /// </summary>
        private void BarButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            teczkiKlientowView.GenerujCzynnyZalJpk();
        }

        private void BarButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            teczkiKlientowView.GenerujCzynnyZalPit();
        }

        private void BarButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            teczkiKlientowView.GenerujCzynnyZalVatUe();
        }
    }
}
