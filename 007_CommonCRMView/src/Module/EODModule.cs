/*
 * Shows EOD documents as kanban tiles grouped by status, with a PDF preview of the focused
 * document beside the tiles. Documents come in by scanning, copying files or reading e-mail. Each
 * of these paths creates them through the shared controller and then offers to assign an
 * acceptance scheme. Double-clicking a tile moves it along: a new document gets a scheme, and a
 * document awaiting acceptance opens the approval dialog. The controller is only created in
 * CreateMenu, so that must run before AfterLoad and before any handler. The date range and the
 * "assigned to me" check both reload the binding source through LoadEODSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Core.View.Views;
using Common.Core.View.Controls;
using Common.Core.View.Dialogs;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Columns;

using Common.CRM.Controllers;
using Common.UI.Dialogs;
using Meltalix.Business;
using Common.CRM.View.Dialogs;
using Common.UI;
using Meltalix.DB.Model;
using Common.Types.Events;
using Common.Core.Items;
using Common.Scaning;
using DevExpress.XtraGrid.Views.Base;
using Common.Functions;
using System.IO;
using Meltalix.DB;
using DevExpress.Spreadsheet;
using Common.IOHelper;
using Common.CRM.View.Properties;
using Common.IOHelper.Events;
using DevExpress.Data.Filtering;

namespace Common.CRM.View.Module
{
    public class EODModule : BaseModuleView
    {
        /// <summary>
        /// Null until CreateMenu runs; AfterLoad, the loaders and every dialog opened here use this
        /// same instance.
        /// </summary>
        EODModuleController controller;


        /// <summary>
        /// The ribbon groups are kept as fields so ModuleOff can disable "Opcje" and "Czynności"
        /// afterwards; the export group is not touched there.
        /// </summary>
        private RibbonPageGroup g1;
        private RibbonPageGroup gCzynnosci;
        private RibbonPageGroup eksport_group;
        private IContainer components;
        private BarButtonItem ksefZakupButtonItem;
        private BarButtonItem ksefSprzedazButtonItem;
        private PopupMenu ksefMenu;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Preview pane that follows the focused tile; UsunItem_Click closes it before deleting the
        /// file it is showing.
        /// </summary>
        private ScanViewer scanViewer1;
        private DevExpress.XtraGrid.GridControl eodGrid;
        private TileView eodView;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Holds the loaded EODDocument list; the controller refills it in LoadSource, and the
        /// grid, delete and export all read or change it.
        /// </summary>
        private System.Windows.Forms.BindingSource eODDocumentBindingSource;
        private TileViewColumn colKlient;
        private TileViewColumn colDataUtworzenia;
        private TileViewColumn colFilePath;
        private TileViewColumn colStatusEOD;
        private TileViewColumn colDataAkceptacji;
        private TileViewColumn colOpis;
        private TileViewColumn colZrodlo;
        private TileViewColumn colDoAkceptacji;
        private TileViewColumn colID;
        private TileViewColumn colNazwa;
        private PopupMenu skanMenu;
        private BarButtonItem zakupButtonItem;
        private BarButtonItem sprzedazButtonItem;
        private BarButtonItem copyFileJednButtonItem;
        private BarButtonItem copyFileWielozButtonItem;
        private PopupMenu copyFileMenu;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private Common.Types.DataOdDoControl dataOdDoControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        /// <summary>
        /// Set to checked in the designer, so the first load already passes true to the
        /// controller's "assigned to me" filter.
        /// </summary>
        private CheckEdit przypisaneDoMnieCheck;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private TileViewColumn colCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        /// <summary>
        /// InitKanban has to run after InitializeComponent, because eodView and its kanban options
        /// are only created there.
        /// </summary>
        public EODModule() : base()
        {
            InitializeComponent();
            this.ribbon.Merge += new RibbonMergeEventHandler(Ribbon_Merge);
            this.ribbon.UnMerge += new RibbonMergeEventHandler(Ribbon_UnMerge);
            InitKanban();
        }

        /// <summary>
        /// When the module's ribbon is unmerged from its owner, the first group of the owner's
        /// "EOD" page is shown again; Ribbon_Merge hides it while merged.
        /// </summary>
        private void Ribbon_UnMerge(object sender, RibbonMergeEventArgs e)
        {
            e.MergeOwner.Pages["EOD"].Groups[0].Visible = true;
        }

        private void Ribbon_Merge(object sender, RibbonMergeEventArgs e)
        {
            e.MergeOwner.Pages["EOD"].Groups[0].Visible = false;
        }

        /// <summary>
        /// Builds the ribbon and creates the controller. The groups appear in the order CreateGroup
        /// is called, with base.CreateMenu placed between "Opcje" and "Czynności". The default
        /// filter range is also set here.
        /// </summary>
        public override void CreateMenu(string module_name)
        {
            controller = new EODModuleController(Context);
            g1 = CreateGroup("Opcje", -1);
            var nowyItem = CreateButtonItem("Pobierz z KSeF", g1, 13, PobierzZKsefItem_Click, false, 70, -1);
            // ActAsDropDown makes a click on the button open its popup menu, so the actual work is
            // done by the menu items' ItemClick handlers, not by the click handler passed in.
            nowyItem.ButtonStyle = BarButtonStyle.DropDown;
            nowyItem.DropDownControl = ksefMenu;
            nowyItem.ActAsDropDown = true;
            nowyItem.Enabled = false;

            var boeItem = CreateButtonItem("Skan", g1, 9, PobierzSkanItem_Click, false, 70, -1);
            boeItem.ButtonStyle = BarButtonStyle.DropDown;
            boeItem.DropDownControl = skanMenu;
            boeItem.ActAsDropDown = true;

            var fileItem = CreateButtonItem("Plik", g1, 6, CopyFileItem_ItemClick, false, 70, -1);
            fileItem.ButtonStyle = BarButtonStyle.DropDown;
            fileItem.DropDownControl = copyFileMenu;
            fileItem.ActAsDropDown = true;

            CreateButtonItem("E-mail", g1, 31, EmailItem_ItemClick, false, 70, -1);

            base.CreateMenu(module_name);

            // Default range: from one month before today until now, e.g. on 15 March it is 15
            // February 00:00 to the current time.
            dataOdDoControl1.DataOd = DateTime.Today.AddMonths(-1);
            dataOdDoControl1.DataDo = DateTime.Now;

            gCzynnosci = CreateGroup("Czynności", -1);
            CreateButtonItem("Usuń", gCzynnosci, 21, UsunItem_Click, false, 70, -1);
            CreateButtonItem("Przypisz schemat", gCzynnosci, 3, PrzypiszSchematItem_Click, false, 0, -1);            
            CreateButtonItem("Zatwierdź dokument", gCzynnosci, 68, ZatwierdzDokItem_Click, false, 0, -1);
            
            eksport_group = CreateGroup("Eksport", -1);
            CreateButtonItem("Excel", eksport_group, 43, ExportExcel2_ItemClick, false, 70, -1);
        }

        private void PobierzZKsefItem_Click(object sender, EventArgs e)
        {

        }

        private void PobierzSkanItem_Click(object sender, EventArgs e)
        {

        }

        private void CopyFileItem_ItemClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The e-mail settings are loaded before the dialog opens. Documents the dialog created are
        /// collected in dialog.EODDocuments. The scheme prompt and the refresh only happen if that
        /// list is not empty. Any exception is shown in an error box.
        /// </summary>
        private void EmailItem_ItemClick(object sender, EventArgs e)
        {
            if (!CanAddEOD())
                return;

            try
            {
                controller.LoadEmailSettings();
                EODImapMailsDialog dialog = new EODImapMailsDialog(controller);
                dialog.Context = Context;
                dialog.ShowDialog();

                if (dialog.EODDocuments.Count > 0)
                {
                    PrzypiszSchematAll(dialog.EODDocuments);
                    eodView.RefreshData();
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Deletes the focused document, but only one with status Nowy, and only after the user
        /// confirms by name. Nothing happens when the focused row is not an EODDocument.
        /// </summary>
        private void UsunItem_Click(object sender, EventArgs e)
        {
            if (!CanAddEOD())
                return;

            if (!(eodView.GetFocusedRow() is EODDocument doc)) return;
            if (doc.StatusEOD != EODStatus.Nowy)
            {
                CommonDialogs.MessageBoxInfo("Usunąć można tylko dokumenty które są nowe");
                return;
            }

            if (CommonDialogs.MessageBoxYesNo("Czy chcesz usunąć dokument " + doc.Nazwa + "?") == DialogResult.No)
                return;

            try
            {
                // If the preview is showing this file, the PDF is closed before the controller
                // deletes the item, so the viewer is not left on a removed document.
                if (scanViewer1.FilePath == doc.FilePath)
                {
                    scanViewer1.ClosePdf();
                }

                controller.DeleteItem(doc);
                // The document is also removed from the binding source, so the tile disappears
                // without reloading the whole date range.
                eODDocumentBindingSource.Remove(doc);
                eodView.RefreshData();
            }
            catch(Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
            
        }

        /// <summary>
        /// Assigns a scheme to every selected tile in one dialog, without the confirmation
        /// question. The permission check happens inside PrzypiszSchematAll.
        /// </summary>
        private void PrzypiszSchematItem_Click(object sender, EventArgs e)
        {
            int[] selectedRows = eodView.GetSelectedRows();
            if (selectedRows.Length == 0)
                return;

            var docs = selectedRows.Select(a => eodView.GetRow(a) as EODDocument).ToList();
            PrzypiszSchematAll(docs, false);
            eodView.RefreshData();
        }

        private void ZatwierdzDokItem_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to approve.
            if (eodView.FocusedRowHandle < 0)
                return;

            var doc = eodView.GetFocusedRow() as EODDocument;
            ZatwierdzDokument(doc);
            eodView.RefreshData();
        }

        private void ExportExcel2_ItemClick(object sender, EventArgs e)
        {
            ExportToExcel();
        }

        /// <summary>
        /// The source is loaded before the company check. If the main company settings are missing,
        /// the "Opcje" and "Czynności" groups are disabled, but loaded tiles and export still work.
        /// </summary>
        public override void AfterLoad()
        {
            base.AfterLoad();
            LoadEODSource(dataOdDoControl1.DataOd, dataOdDoControl1.DataDo);
            if(!controller.IsFirma)
            {
                ModuleOff();
                CommonDialogs.MessageBoxInfo("Brak ustawień firmy głównej.\nPrzejdź do konfiguracji programu i usupełnij ustawienia.");
            }
        }

        private void ModuleOff()
        {
            g1.Enabled = false;
            gCzynnosci.Enabled = false;
        }

        private void KsefButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            
        }

        /// <summary>
        /// Adds one kanban column per status: Nowy in red, DoAkceptacji in blue, Zaakceptowany in
        /// green. The designer sets colStatusEOD as the group column, so each tile lands in the
        /// column whose GroupValue equals its StatusEOD.
        /// </summary>
        private void InitKanban()
        {                      
            eodView.OptionsKanban.ShowGroupBackground = DefaultBoolean.True;
            var kanbanGroup1 = new KanbanGroup { GroupValue = EODStatus.Nowy, Caption = EODStatus.Nowy.DescriptionAttr() };
            
            kanbanGroup1.Appearance.BackColor = Color.FromArgb(247, 33, 33);
            eodView.OptionsKanban.Groups.Add(kanbanGroup1);

            kanbanGroup1 = new KanbanGroup { GroupValue = EODStatus.DoAkceptacji, Caption = EODStatus.DoAkceptacji.DescriptionAttr() };
            kanbanGroup1.Appearance.BackColor = Color.FromArgb(3, 109, 182);
            eodView.OptionsKanban.Groups.Add(kanbanGroup1);

            kanbanGroup1 = new KanbanGroup { GroupValue = EODStatus.Zaakceptowany, Caption = EODStatus.Zaakceptowany.DescriptionAttr() };
            kanbanGroup1.Appearance.BackColor = Color.FromArgb(114, 190, 68);

            eodView.OptionsKanban.Groups.Add(kanbanGroup1);
        }

        /// <summary>
        /// The Tag on the scan menu items comes from the designer: false for "Zakup", true for
        /// "Sprzedaż"; it becomes the sale flag. Files are scanned into the company's EOD folder.
        /// Each file becomes a document with source Skan, the file name as its name and an empty
        /// fourth argument. A scan that returns no files ends here without a prompt.
        /// </summary>
        private void SkanButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CanAddEOD())
                return;

            bool sale = Convert.ToBoolean(e.Item.Tag);
            List<string> filePaths = MainScanning.ScanToDir(controller.Firma.GetEODPath(), Context, true);
            if (filePaths.Count == 0)
                return;

            try
            {
                List<EODDocument> eodDocuments = new List<EODDocument>();
                foreach (string item in filePaths)
                {
                    FileInfo fileInfo = new FileInfo(item);
                    var doc = controller.CreateEODDocument(item, EODZrodlo.Skan, fileInfo.Name, "", sale);
                    eodDocuments.Add(doc);
                }

                PrzypiszSchematAll(eodDocuments);
                eodView.RefreshData();
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        private void CopyFileButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CanAddEOD())
                return;

            // A direct cast, so the item's Tag must be a bool, as the designer sets it. False is
            // the "Wiele faktur w jednym pliku" item and true is "Faktury jednoplikowe".
            bool jednplik = (bool)e.Item.Tag;
            FileOptionsDialog dialog = new FileOptionsDialog(true, false);
            dialog.Context = Context;

            // Cancelling the dialog or choosing no files stops here, before the controller copies
            // anything.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
                
            if (dialog.Files.Count == 0)
                return;

            try
            {
                // The dialog's sale flag, file list and delete-originals choice are passed
                // straight to the controller, which returns the created documents for scheme
                // assignment.
                var docs = controller.CopyDocuments(jednplik, dialog.IsSale, dialog.Files, dialog.DeleteFiles);
                PrzypiszSchematAll(docs);
                eodView.RefreshData();
            }
            catch(Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
            
        }

        /// <summary>
        /// Keeps the preview in step with focus; a focus change to anything other than an
        /// EODDocument leaves the current PDF open.
        /// </summary>
        private void EodView_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            if (!(e.Row is EODDocument doc)) return;            
            scanViewer1.LoadPdf(doc.FilePath);
        }

        /// <summary>
        /// The action depends on the tile's status: Nowy opens scheme assignment and DoAkceptacji
        /// opens approval. Zaakceptowany only refreshes the view.
        /// </summary>
        private void EodView_ItemDoubleClick(object sender, TileViewItemClickEventArgs e)
        {
            var doc = eodView.GetRow(e.Item.RowHandle) as EODDocument;
            switch (doc.StatusEOD)
            {
                case EODStatus.Nowy:
                    PrzypiszSchemat(doc);
                    break;
                case EODStatus.DoAkceptacji:
                   ZatwierdzDokument(doc);
                    break;
            }
            
            eodView.RefreshData();
        }

        private void PrzypiszSchemat(EODDocument d)
        {
            if (!CanAddEOD())
                return;

            EODPrzypiszCheckListDialog checkListDialog = new EODPrzypiszCheckListDialog(controller, new List<EODDocument>() { d });
            checkListDialog.Context = Context;
            checkListDialog.ShowDialog();
        }

        /// <summary>
        /// Opens approval only if the logged-in user has an entry in DoAkceptacji that is not yet
        /// accepted; in any other case it returns without a message.
        /// </summary>
        private void ZatwierdzDokument(EODDocument d)
        {
            if (!d.DoAkceptacji.Any(a => a.Uzytkownik.ID == Context.LoginUser.ID && !a.IsAccept))
                return;

            EODZatwierdzDialog dialog = new EODZatwierdzDialog(controller, d);
            dialog.Context = Context;
            dialog.ShowDialog();            
        }

        /// <summary>
        /// Fills the "progressLabel" tile element from the designer's template. For example, 3
        /// approvers with 1 accepted shows "Akceptacja: 1/3". Zaakceptowany shows the count over
        /// itself, e.g. "3/3", without checking the flags, and Nowy hides the image.
        /// </summary>
        private void EodView_ItemCustomize(object sender, TileViewItemCustomizeEventArgs e)
        {
            var doc = eodView.GetRow(e.RowHandle) as EODDocument;
            if (doc == null) return;

            var progressLabel = e.Item.GetElementByName("progressLabel");
            switch (doc.StatusEOD)
            {
                case EODStatus.Nowy:
                    progressLabel.Text = $"Brak schematu";
                    progressLabel.ImageVisible = false;
                    break;
                case EODStatus.DoAkceptacji:
                    progressLabel.Text = $"Akceptacja: {doc.DoAkceptacji.Count(x => x.IsAccept)}/{doc.DoAkceptacji.Count}";
                    progressLabel.ImageVisible = true;
                    break;
                case EODStatus.Zaakceptowany:
                    progressLabel.Text = $"Akceptacja: {doc.DoAkceptacji.Count}/{doc.DoAkceptacji.Count}";
                    progressLabel.ImageVisible = true;
                    break;
            }            
        }

        private void DataOdDoControl1_DateChangeClickHandler(DateRangeEvent e)
        {
            LoadEODSource(e.DataOd, e.DataDo);
        }

        /// <summary>
        /// Every reload goes through here, so the date range and the "assigned to me" state are
        /// always sent together.
        /// </summary>
        private void LoadEODSource(DateTime dataOd, DateTime dataDo)
        {
            controller.LoadSource(eODDocumentBindingSource, dataOd, dataDo, przypisaneDoMnieCheck.Checked);
            eodView.RefreshData();
        }

        /// <summary>
        /// Builds a tooltip for the "info" image on a tile, listing who has not yet accepted and
        /// who has. Only the image bounds of a TileViewItemElement count as a hit, so hovering
        /// elsewhere on the tile shows nothing.
        /// </summary>
        private void ToolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != eodGrid)
                return;

            TileViewHitInfo info = eodView.CalcHitInfo(e.ControlMousePosition);
            if (info.HitTest != DevExpress.XtraEditors.TileControlHitTest.Item)
                return;

            foreach (TileViewElementInfo elementV in info.ItemInfo.Elements)
            {
                if (elementV.Element.GetType() != typeof(TileViewItemElement))
                    continue;

                TileViewItemElement element = (TileViewItemElement)elementV.Element;

                if (!elementV.ImageBounds.Contains(e.ControlMousePosition))
                    continue;

                if (element.Name != "info")
                    continue;

                var doc = eodView.GetRow(info.RowHandle) as EODDocument;
                if (doc == null)
                    return;

                var zaakceptowalni = doc.DoAkceptacji.Where(x => x.IsAccept).ToList();
                var niezaakceptowalni = doc.DoAkceptacji.Where(x => !x.IsAccept).ToList();

                string tresc = String.Empty;
                
                // Users who have not accepted come first; the accepted block starts with two
                // newlines to separate it from that list.
                if(niezaakceptowalni.Count > 0)
                {
                    tresc += $"Nie zaakceptowali:\n-> {String.Join("\n-> ", niezaakceptowalni.Select(x => x.Uzytkownik.Name))}";
                }

                if (zaakceptowalni.Count > 0)
                {
                    tresc += $"\n\nZaakceptowali:\n-> {String.Join("\n-> ", zaakceptowalni.Select(x => x.Uzytkownik.Name))}";
                }

                // Trimming removes those leading newlines when nobody is still pending. For
                // example, with all accepted the text starts at "Zaakceptowali:". With no
                // approvers at all, the text is empty.
                tresc = tresc.Trim('\n');
                e.Info = new DevExpress.Utils.ToolTipControlInfo(elementV, tresc);
                return;
            }
        }

        private void PrzypisaneDoMnieCheck_CheckedChanged(object sender, EventArgs e)
        {
            LoadEODSource(dataOdDoControl1.DataOd, dataOdDoControl1.DataDo);
        }

        /// <summary>
        /// Admins or users with CanEODAdd pass. Anyone else gets the message once here, and the
        /// callers simply return.
        /// </summary>
        private bool CanAddEOD()
        {
            if (Context.LoginUser.IsAdmin() || Context.LoginUser.CanEODAdd)
                return true;

            CommonDialogs.MessageBoxInfo("Nie masz uprawnień do dodawania/usuwania dokumentów");
            return false;
        }

        /// <summary>
        /// Sets up the note button ("contextButton1") for each tile. Status decides visibility
        /// first: visible for Nowy, hidden otherwise. After that, an empty Opis sets it to visible.
        /// A non-empty Opis only supplies the tooltip title and text and keeps the visibility
        /// chosen by status.
        /// </summary>
        private void EodView_ContextButtonCustomize(object sender, TileViewContextButtonCustomizeEventArgs e)
        {
            var doc = eodView.GetRow(e.RowHandle) as EODDocument;
            if (doc == null)
                return;

            if(e.Item.Name != "contextButton1")
                return;

            e.Item.Visibility = doc.StatusEOD == EODStatus.Nowy ? ContextItemVisibility.Visible : ContextItemVisibility.Hidden;

            if(String.IsNullOrEmpty(doc.Opis))
            {
                e.Item.Visibility = ContextItemVisibility.Visible;
            }
            else
            {
                e.Item.ToolTipTitle = "Notatka";
                e.Item.ToolTip = doc.Opis;
            }
        }

        /// <summary>
        /// The q flag asks for confirmation first; it is on by default for the add paths and passed
        /// as false for the ribbon's explicit assign action.
        /// </summary>
        private void PrzypiszSchematAll(List<EODDocument> docs, bool q = true)
        {
            if (!CanAddEOD())
                return;

            if (q)
            {
                if (CommonDialogs.MessageBoxYesNo("Czy chcesz przypisać schemat akceptacji?") == DialogResult.No)
                    return;
            }
            
            EODPrzypiszCheckListDialog checkListDialog = new EODPrzypiszCheckListDialog(controller, docs);
            checkListDialog.Context = Context;
            checkListDialog.ShowDialog();
        }

        /// <summary>
        /// Exports every document in the binding source, meaning the loaded date range and filter,
        /// not just the selected tiles. Nothing happens when the list is empty.
        /// </summary>
        private void ExportToExcel()
        {
            var docs = eODDocumentBindingSource.List.Cast<EODDocument>().ToList();
            if (docs.Count == 0)
                return;

            SaveFileHelper fh = new SaveFileHelper("eod.xlsx");
            fh.SaveFileOkEvent += SaveFile_SaveFileOkEvent;
            fh.AddFilter("Plik Excel", new string[] { "xlsx" });
            // The list passed here comes back as e.Item in SaveFile_SaveFileOkEvent, which casts
            // it back to List<EODDocument>, so the two must stay the same type.
            fh.Save(docs);
        }
        
        /// <summary>
        /// Row 0 holds the headers and documents start at row 1. Status and source are written as
        /// their description texts, and approvers as a comma-separated list of names. The workbook
        /// is saved in xlsx format under the name chosen in the save dialog.
        /// </summary>
        private void SaveFile_SaveFileOkEvent(SaveFileOkEvent e)
        {            
            using (Workbook workbook = new Workbook())
            {
                Worksheet worksheet = workbook.Worksheets[0];

                worksheet.Name = "EOD";
                workbook.BeginUpdate();
                worksheet.Rows[0][0].Value = "Nazwa pliku";
                worksheet.Rows[0][1].Value = "Status";
                worksheet.Rows[0][2].Value = "Data uworzenia";
                worksheet.Rows[0][3].Value = "Źrodło";
                worksheet.Rows[0][4].Value = "Akceptanci";

                int nr = 1;
                foreach (var item in (List<EODDocument>)(object)e.Item)
                {
                    worksheet.Rows[nr][0].Value = item.Nazwa;
                    worksheet.Rows[nr][1].Value = item.StatusEOD.DescriptionAttr();
                    worksheet.Rows[nr][2].Value = Converters.DateToString(item.DataUtworzenia);
                    worksheet.Rows[nr][3].Value = item.Zrodlo.DescriptionAttr();
                    worksheet.Rows[nr][4].Value = String.Join(", ", item.DoAkceptacji.Select(a => a.Uzytkownik.Name).ToList());
                    nr++;
                }

                workbook.EndUpdate();
                workbook.SaveDocument(e.FileName, DocumentFormat.Xlsx);
            }            
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the popup menus, binding source
        /// and tooltip controller, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            Common.Core.Items.ScanViewerSettings scanViewerSettings1 = new Common.Core.Items.ScanViewerSettings();
            DevExpress.Utils.ContextButton contextButton1 = new DevExpress.Utils.ContextButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EODModule));
            DevExpress.Utils.SimpleCheckContextButton simpleCheckContextButton1 = new DevExpress.Utils.SimpleCheckContextButton();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition3 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition4 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition3 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition4 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan2 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan3 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan4 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan5 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan6 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement2 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement3 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement4 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement5 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement6 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement7 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            this.colDataUtworzenia = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colNazwa = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colZrodlo = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colCheck = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ksefMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ksefZakupButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ksefSprzedazButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.przypisaneDoMnieCheck = new DevExpress.XtraEditors.CheckEdit();
            this.dataOdDoControl1 = new Common.Types.DataOdDoControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.scanViewer1 = new Common.Core.View.Controls.ScanViewer();
            this.eodGrid = new DevExpress.XtraGrid.GridControl();
            this.eODDocumentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.eodView = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.colKlient = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colFilePath = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colStatusEOD = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colDataAkceptacji = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colOpis = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colDoAkceptacji = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colID = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.skanMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.zakupButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.sprzedazButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyFileMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.copyFileJednButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyFileWielozButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ksefMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.przypisaneDoMnieCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eodGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eODDocumentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eodView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skanMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyFileMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 620);
            this.ribbonStatusBar.Size = new System.Drawing.Size(1745, 24);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ksefZakupButtonItem,
            this.ksefSprzedazButtonItem,
            this.zakupButtonItem,
            this.sprzedazButtonItem,
            this.copyFileJednButtonItem,
            this.copyFileWielozButtonItem});
            this.ribbon.MaxItemId = 7;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(1745, 168);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // colDataUtworzenia
            // 
            this.colDataUtworzenia.FieldName = "DataUtworzenia";
            this.colDataUtworzenia.Name = "colDataUtworzenia";
            this.colDataUtworzenia.Visible = true;
            this.colDataUtworzenia.VisibleIndex = 1;
            // 
            // colNazwa
            // 
            this.colNazwa.Caption = "Nazwa";
            this.colNazwa.FieldName = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.Visible = true;
            this.colNazwa.VisibleIndex = 9;
            // 
            // colZrodlo
            // 
            this.colZrodlo.FieldName = "Zrodlo";
            this.colZrodlo.Name = "colZrodlo";
            this.colZrodlo.Visible = true;
            this.colZrodlo.VisibleIndex = 6;
            // 
            // colCheck
            // 
            this.colCheck.Caption = "Wybierz";
            this.colCheck.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colCheck.Name = "colCheck";
            this.colCheck.Visible = true;
            this.colCheck.VisibleIndex = 10;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // ksefMenu
            // 
            this.ksefMenu.ItemLinks.Add(this.ksefZakupButtonItem);
            this.ksefMenu.ItemLinks.Add(this.ksefSprzedazButtonItem);
            this.ksefMenu.Name = "ksefMenu";
            this.ksefMenu.Ribbon = this.ribbon;
            // 
            // ksefZakupButtonItem
            // 
            this.ksefZakupButtonItem.Caption = "Zakup";
            this.ksefZakupButtonItem.Id = 1;
            this.ksefZakupButtonItem.Name = "ksefZakupButtonItem";
            this.ksefZakupButtonItem.Tag = "0";
            this.ksefZakupButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KsefButtonItem_ItemClick);
            // 
            // ksefSprzedazButtonItem
            // 
            this.ksefSprzedazButtonItem.Caption = "Sprzedaż";
            this.ksefSprzedazButtonItem.Id = 2;
            this.ksefSprzedazButtonItem.Name = "ksefSprzedazButtonItem";
            this.ksefSprzedazButtonItem.Tag = "1";
            this.ksefSprzedazButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KsefButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.groupControl1);
            this.layoutControl1.Controls.Add(this.scanViewer1);
            this.layoutControl1.Controls.Add(this.eodGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 168);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1745, 452);
            this.layoutControl1.TabIndex = 6;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.layoutControl2);
            this.groupControl1.Location = new System.Drawing.Point(12, 365);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(858, 75);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "Filtry";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoScroll = false;
            this.layoutControl2.Controls.Add(this.przypisaneDoMnieCheck);
            this.layoutControl2.Controls.Add(this.dataOdDoControl1);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 23);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(854, 50);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // przypisaneDoMnieCheck
            // 
            this.przypisaneDoMnieCheck.EditValue = true;
            this.przypisaneDoMnieCheck.Location = new System.Drawing.Point(558, 10);
            this.przypisaneDoMnieCheck.MenuManager = this.ribbon;
            this.przypisaneDoMnieCheck.Name = "przypisaneDoMnieCheck";
            this.przypisaneDoMnieCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.przypisaneDoMnieCheck.Properties.Appearance.Options.UseFont = true;
            this.przypisaneDoMnieCheck.Properties.Caption = "Przypisane do mnie";
            this.przypisaneDoMnieCheck.Size = new System.Drawing.Size(142, 21);
            this.przypisaneDoMnieCheck.StyleController = this.layoutControl2;
            this.przypisaneDoMnieCheck.TabIndex = 5;
            this.przypisaneDoMnieCheck.CheckedChanged += PrzypisaneDoMnieCheck_CheckedChanged;
            // 
            // dataOdDoControl1
            // 
            this.dataOdDoControl1.DataDo = new System.DateTime(((long)(0)));
            this.dataOdDoControl1.DataDo2 = null;
            this.dataOdDoControl1.DataOd = new System.DateTime(((long)(0)));
            this.dataOdDoControl1.Location = new System.Drawing.Point(163, 7);
            this.dataOdDoControl1.Name = "dataOdDoControl1";
            this.dataOdDoControl1.ReadOnly = false;
            this.dataOdDoControl1.Size = new System.Drawing.Size(391, 28);
            this.dataOdDoControl1.TabIndex = 4;
            this.dataOdDoControl1.DateChangeClickHandler += new Common.Types.Events.DateRangeChangeDelegate(this.DataOdDoControl1_DateChangeClickHandler);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem5});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(854, 52);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dataOdDoControl1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(551, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(551, 32);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(551, 32);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Zakres zaakceptowanych:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(153, 18);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(697, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(147, 32);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 32);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(844, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem5.Control = this.przypisaneDoMnieCheck;
            this.layoutControlItem5.Location = new System.Drawing.Point(551, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(146, 32);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // scanViewer1
            // 
            this.scanViewer1.EditControl = null;
            this.scanViewer1.ImageCacheSize = ((long)(1));
            this.scanViewer1.Location = new System.Drawing.Point(874, 12);
            this.scanViewer1.Name = "scanViewer1";
            this.scanViewer1.NavigationPaneInitialVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Hidden;
            this.scanViewer1.OcrClass = null;
            scanViewerSettings1.RotationAngle = 0;
            scanViewerSettings1.ZoomFactor = 500F;
            this.scanViewer1.ScanViewerSettings = scanViewerSettings1;
            this.scanViewer1.ShowSaveBtn = true;
            this.scanViewer1.Size = new System.Drawing.Size(859, 428);
            this.scanViewer1.TabIndex = 5;
            this.scanViewer1.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.PageLevel;
            // 
            // eodGrid
            // 
            this.eodGrid.DataSource = this.eODDocumentBindingSource;
            this.eodGrid.Location = new System.Drawing.Point(12, 12);
            this.eodGrid.MainView = this.eodView;
            this.eodGrid.MenuManager = this.ribbon;
            this.eodGrid.Name = "eodGrid";
            this.eodGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.eodGrid.Size = new System.Drawing.Size(858, 349);
            this.eodGrid.TabIndex = 4;
            this.eodGrid.ToolTipController = this.toolTipController1;
            this.eodGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.eodView});
            // 
            // eODDocumentBindingSource
            // 
            this.eODDocumentBindingSource.DataSource = typeof(Meltalix.DB.Model.EODDocument);
            // 
            // eodView
            // 
            this.eodView.Appearance.ItemFocused.BackColor = System.Drawing.Color.Silver;
            this.eodView.Appearance.ItemFocused.BackColor2 = System.Drawing.Color.Silver;
            this.eodView.Appearance.ItemFocused.Options.UseBackColor = true;
            this.eodView.Appearance.ItemSelected.BackColor = System.Drawing.Color.Silver;
            this.eodView.Appearance.ItemSelected.BackColor2 = System.Drawing.Color.Silver;
            this.eodView.Appearance.ItemSelected.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.eodView.Appearance.ItemSelected.Options.UseBackColor = true;
            this.eodView.Appearance.ItemSelected.Options.UseBorderColor = true;
            this.eodView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKlient,
            this.colDataUtworzenia,
            this.colFilePath,
            this.colStatusEOD,
            this.colDataAkceptacji,
            this.colOpis,
            this.colZrodlo,
            this.colDoAkceptacji,
            this.colID,
            this.colNazwa,
            this.colCheck});
            this.eodView.ColumnSet.GroupColumn = this.colStatusEOD;
            this.eodView.ContextButtonOptions.NearPanelColor = System.Drawing.Color.Gray;
            this.eodView.ContextButtonOptions.NormalStateOpacity = 1F;
            contextButton1.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Near;
            contextButton1.AnchorAlignment = DevExpress.Utils.AnchorAlignment.Bottom;
            contextButton1.Id = new System.Guid("d29abe93-6cfd-429c-adb3-2205eb25cc83");
            contextButton1.ImageOptionsCollection.ItemNormal.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            contextButton1.Name = "contextButton1";
            contextButton1.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            contextButton1.Visibility = DevExpress.Utils.ContextItemVisibility.Hidden;
            this.eodView.ContextButtons.Add(contextButton1);
            this.eodView.GridControl = this.eodGrid;
            this.eodView.Name = "eodView";
            simpleCheckContextButton1.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Near;
            simpleCheckContextButton1.AnchorAlignment = DevExpress.Utils.AnchorAlignment.Top;
            simpleCheckContextButton1.Caption = null;
            simpleCheckContextButton1.Id = new System.Guid("18b36557-589b-4e21-aaf8-d386bab7a9de");
            simpleCheckContextButton1.Name = "simpleCheckContextButton1";
            this.eodView.OptionsKanban.GroupHeaderContextButtons.Add(simpleCheckContextButton1);
            this.eodView.OptionsKanban.ShowGroupBackground = DevExpress.Utils.DefaultBoolean.True;
            this.eodView.OptionsSelection.MultiSelect = true;
            this.eodView.OptionsTiles.HighlightFocusedTileStyle = DevExpress.XtraGrid.Views.Tile.HighlightFocusedTileStyle.Flat;
            this.eodView.OptionsTiles.IndentBetweenGroups = 20;
            this.eodView.OptionsTiles.ItemPadding = new System.Windows.Forms.Padding(8);
            this.eodView.OptionsTiles.ItemSize = new System.Drawing.Size(248, 132);
            this.eodView.OptionsTiles.LayoutMode = DevExpress.XtraGrid.Views.Tile.TileViewLayoutMode.Table;
            this.eodView.OptionsTiles.Padding = new System.Windows.Forms.Padding(3);
            this.eodView.OptionsTiles.RowCount = 0;
            this.eodView.OptionsTiles.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            this.eodView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colStatusEOD, DevExpress.Data.ColumnSortOrder.Ascending)});
            tableColumnDefinition1.Length.Value = 24D;
            tableColumnDefinition2.Length.Value = 79D;
            tableColumnDefinition3.Length.Value = 71D;
            tableColumnDefinition4.Length.Value = 58D;
            this.eodView.TileColumns.Add(tableColumnDefinition1);
            this.eodView.TileColumns.Add(tableColumnDefinition2);
            this.eodView.TileColumns.Add(tableColumnDefinition3);
            this.eodView.TileColumns.Add(tableColumnDefinition4);
            tableRowDefinition1.Length.Value = 44D;
            tableRowDefinition2.Length.Value = 33D;
            tableRowDefinition3.Length.Value = 39D;
            tableRowDefinition4.Length.Value = 40D;
            this.eodView.TileRows.Add(tableRowDefinition1);
            this.eodView.TileRows.Add(tableRowDefinition2);
            this.eodView.TileRows.Add(tableRowDefinition3);
            this.eodView.TileRows.Add(tableRowDefinition4);
            tableSpan1.ColumnSpan = 2;
            tableSpan1.RowIndex = 1;
            tableSpan2.ColumnIndex = 2;
            tableSpan2.ColumnSpan = 2;
            tableSpan2.RowIndex = 1;
            tableSpan3.ColumnSpan = 2;
            tableSpan3.RowIndex = 2;
            tableSpan4.ColumnIndex = 2;
            tableSpan4.ColumnSpan = 2;
            tableSpan4.RowIndex = 2;
            tableSpan5.ColumnSpan = 3;
            tableSpan5.RowIndex = 3;
            tableSpan6.ColumnSpan = 4;
            this.eodView.TileSpans.Add(tableSpan1);
            this.eodView.TileSpans.Add(tableSpan2);
            this.eodView.TileSpans.Add(tableSpan3);
            this.eodView.TileSpans.Add(tableSpan4);
            this.eodView.TileSpans.Add(tableSpan5);
            this.eodView.TileSpans.Add(tableSpan6);
            tileViewItemElement1.Appearance.Normal.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            tileViewItemElement1.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement1.ColumnIndex = 1;
            tileViewItemElement1.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.wyslany;
            tileViewItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElement1.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Stretch;
            tileViewItemElement1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Right;
            tileViewItemElement1.ImageOptions.SvgImageSize = new System.Drawing.Size(10, 10);
            tileViewItemElement1.Name = "progressLabel";
            tileViewItemElement1.RowIndex = 3;
            tileViewItemElement1.Text = "Akceptacja: 10/10";
            tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement2.Appearance.Normal.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            tileViewItemElement2.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement2.Column = this.colDataUtworzenia;
            tileViewItemElement2.ColumnIndex = 3;
            tileViewItemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement2.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileViewItemElement2.RowIndex = 1;
            tileViewItemElement2.Text = "colDataUtworzenia";
            tileViewItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElement3.Appearance.Normal.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            tileViewItemElement3.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement3.ColumnIndex = 1;
            tileViewItemElement3.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement3.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileViewItemElement3.RowIndex = 1;
            tileViewItemElement3.Text = "Data utworzenia:";
            tileViewItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElement4.Appearance.Normal.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            tileViewItemElement4.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement4.Column = this.colNazwa;
            tileViewItemElement4.ColumnIndex = 2;
            tileViewItemElement4.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement4.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileViewItemElement4.Text = "colNazwa";
            tileViewItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement5.Appearance.Normal.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            tileViewItemElement5.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement5.ColumnIndex = 1;
            tileViewItemElement5.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement5.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileViewItemElement5.RowIndex = 2;
            tileViewItemElement5.Text = "Źródło:";
            tileViewItemElement5.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElement6.Appearance.Normal.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            tileViewItemElement6.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement6.Column = this.colZrodlo;
            tileViewItemElement6.ColumnIndex = 2;
            tileViewItemElement6.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement6.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileViewItemElement6.RowIndex = 2;
            tileViewItemElement6.Text = "colZrodlo";
            tileViewItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElement7.ColumnIndex = 3;
            tileViewItemElement7.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.i_16x16_1;
            tileViewItemElement7.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement7.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Stretch;
            tileViewItemElement7.Name = "info";
            tileViewItemElement7.RowIndex = 3;
            tileViewItemElement7.Text = "";
            tileViewItemElement7.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.eodView.TileTemplate.Add(tileViewItemElement1);
            this.eodView.TileTemplate.Add(tileViewItemElement2);
            this.eodView.TileTemplate.Add(tileViewItemElement3);
            this.eodView.TileTemplate.Add(tileViewItemElement4);
            this.eodView.TileTemplate.Add(tileViewItemElement5);
            this.eodView.TileTemplate.Add(tileViewItemElement6);
            this.eodView.TileTemplate.Add(tileViewItemElement7);
            this.eodView.ItemDoubleClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.EodView_ItemDoubleClick);
            this.eodView.ContextButtonCustomize += new DevExpress.XtraGrid.Views.Tile.TileViewContextButtonCustomizeEventHandler(this.EodView_ContextButtonCustomize);
            this.eodView.ItemCustomize += new DevExpress.XtraGrid.Views.Tile.TileViewItemCustomizeEventHandler(this.EodView_ItemCustomize);
            this.eodView.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.EodView_FocusedRowObjectChanged);
            // 
            // colKlient
            // 
            this.colKlient.FieldName = "Klient";
            this.colKlient.Name = "colKlient";
            this.colKlient.Visible = true;
            this.colKlient.VisibleIndex = 0;
            // 
            // colFilePath
            // 
            this.colFilePath.FieldName = "FilePath";
            this.colFilePath.Name = "colFilePath";
            this.colFilePath.Visible = true;
            this.colFilePath.VisibleIndex = 2;
            // 
            // colStatusEOD
            // 
            this.colStatusEOD.FieldName = "StatusEOD";
            this.colStatusEOD.Name = "colStatusEOD";
            this.colStatusEOD.Visible = true;
            this.colStatusEOD.VisibleIndex = 3;
            // 
            // colDataAkceptacji
            // 
            this.colDataAkceptacji.FieldName = "DataAkceptacji";
            this.colDataAkceptacji.Name = "colDataAkceptacji";
            this.colDataAkceptacji.Visible = true;
            this.colDataAkceptacji.VisibleIndex = 4;
            // 
            // colOpis
            // 
            this.colOpis.FieldName = "Opis";
            this.colOpis.Name = "colOpis";
            this.colOpis.Visible = true;
            this.colOpis.VisibleIndex = 5;
            // 
            // colDoAkceptacji
            // 
            this.colDoAkceptacji.FieldName = "DoAkceptacji";
            this.colDoAkceptacji.Name = "colDoAkceptacji";
            this.colDoAkceptacji.Visible = true;
            this.colDoAkceptacji.VisibleIndex = 7;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.Visible = true;
            this.colID.VisibleIndex = 8;
            // 
            // toolTipController1
            // 
            this.toolTipController1.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolTipController1.Appearance.Options.UseFont = true;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.ToolTipController1_GetActiveObjectInfo);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1745, 452);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.eodGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(862, 353);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.scanViewer1;
            this.layoutControlItem2.Location = new System.Drawing.Point(862, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(863, 432);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.groupControl1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 353);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 79);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(5, 79);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(862, 79);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // skanMenu
            // 
            this.skanMenu.ItemLinks.Add(this.zakupButtonItem);
            this.skanMenu.ItemLinks.Add(this.sprzedazButtonItem);
            this.skanMenu.Name = "skanMenu";
            this.skanMenu.Ribbon = this.ribbon;
            // 
            // zakupButtonItem
            // 
            this.zakupButtonItem.Caption = "Zakup";
            this.zakupButtonItem.Id = 3;
            this.zakupButtonItem.Name = "zakupButtonItem";
            this.zakupButtonItem.Tag = false;
            this.zakupButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SkanButtonItem_ItemClick);
            // 
            // sprzedazButtonItem
            // 
            this.sprzedazButtonItem.Caption = "Sprzedaż";
            this.sprzedazButtonItem.Id = 4;
            this.sprzedazButtonItem.Name = "sprzedazButtonItem";
            this.sprzedazButtonItem.Tag = true;
            this.sprzedazButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SkanButtonItem_ItemClick);
            // 
            // copyFileMenu
            // 
            this.copyFileMenu.ItemLinks.Add(this.copyFileJednButtonItem);
            this.copyFileMenu.ItemLinks.Add(this.copyFileWielozButtonItem);
            this.copyFileMenu.Name = "copyFileMenu";
            this.copyFileMenu.Ribbon = this.ribbon;
            // 
            // copyFileJednButtonItem
            // 
            this.copyFileJednButtonItem.Caption = "Wiele faktur w jednym pliku";
            this.copyFileJednButtonItem.Id = 5;
            this.copyFileJednButtonItem.Name = "copyFileJednButtonItem";
            this.copyFileJednButtonItem.Tag = false;
            this.copyFileJednButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyFileButtonItem_ItemClick);
            // 
            // copyFileWielozButtonItem
            // 
            this.copyFileWielozButtonItem.Caption = "Faktury jednoplikowe";
            this.copyFileWielozButtonItem.Id = 6;
            this.copyFileWielozButtonItem.Name = "copyFileWielozButtonItem";
            this.copyFileWielozButtonItem.Tag = true;
            this.copyFileWielozButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyFileButtonItem_ItemClick);
            // 
            // EODModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1745, 644);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.ShowIcon = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "EODModule";
            this.Text = "EODModule";
            this.Controls.SetChildIndex(this.ribbon, 0);
            this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ksefMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.przypisaneDoMnieCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eodGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eODDocumentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eodView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skanMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyFileMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        
    }
    #endregion
}
