/*
 * Lets the user review PDF files as page thumbnails grouped into numbered documents, regroup pages
 * by drag and drop, split or remove them, and hand the final grouping to a merge step on OK. The
 * constructor splits every multi-page input into one-page files beside the source and fills the
 * binding source with PdfItem rows. In those rows PdfGroupGuid identifies a document, PdfNumber
 * gives its displayed order and TmpPageNr gives the page position inside it. Mouse handlers start
 * a drag, the drag handlers find a target item, and MoveRow and RenumeringPages rebuild the
 * numbering from list order. OnOkClick passes the current list and folder to PdfManagerWrapper and
 * exposes its output in PdfFiles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Common.PdfManager.Items;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraGrid.Views.WinExplorer.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraEditors.Controls;
using DevExpress.Pdf;

namespace Common.PdfManager.UI {
    public partial class PdfManagerForm : BaseOkCancelDialog {
        /// <summary>
        /// Set only on a plain left-button press over a valid item; MouseMove uses it as the drag
        /// source and clears it once the drag starts.
        /// </summary>
        private WinExplorerViewHitInfo downHitInfo;

        /// <summary>
        /// Stays an empty list until OnOkClick succeeds and copies the merge result here.
        /// </summary>
        public List<string> PdfFiles { get; private set; }

        /// <summary>
        /// Only passed through to DoMerge; nothing in this form sets it.
        /// </summary>
        public bool DeleteSourcePdf { get; set; }

        /// <summary>
        /// Builds a fresh list in the binding source's current order on each read, so counts and
        /// the merge already see moves and removals.
        /// </summary>
        private List<PdfManager.Items.PdfItem> Pdfs {
            get { return ((System.Collections.IEnumerable)pdfItemBindingSource.List).Cast<PdfManager.Items.PdfItem>().ToList(); }
        }

        private PdfItem SelectedItem {
            get {
                return pdfItemsView.GetFocusedRow() as PdfItem;
            }
        }

        /// <summary>
        /// Files are loaded right away, so an exception from reading any PDF escapes the
        /// constructor; dest_dir only seeds the editable folder text.
        /// </summary>
        public PdfManagerForm(List<string> files,string dest_dir) {
            PdfFiles = new List<string>();

            InitializeComponent();
            LoadThumbnail(files);
            this.openDirButton.Text = dest_dir;
        }

        /// <summary>
        /// Each input file becomes one group with a new GUID and a PdfNumber counting up from 1 in
        /// input order. A single-page file keeps its own path with PageNumber 1. A multi-page file
        /// is written out page by page, e.g. scan.pdf with 3 pages gives scan_0.pdf, scan_1.pdf and
        /// scan_2.pdf with TmpPageNr 0 to 2.
        /// </summary>
        private void LoadThumbnail(List<string> files) {
            List<PdfItem> tmp_items = new List<PdfItem>(); 
            
            int j = 1;
            foreach(var file in files) {
                using (var pdfProcessor = new PdfDocumentProcessor()) {
                    pdfProcessor.LoadDocument(file);
                    var pages_count = pdfProcessor.Document.Pages.Count;
                    if(pages_count == 1) {
                        tmp_items.Add(new PdfItem() { FilePath = file,PdfGroupGuid= Guid.NewGuid().ToString(),PdfNumber = j,PageNumber = 1 });
                    }
                    else {
                        var fi = new FileInfo(file);
                        var guid = Guid.NewGuid().ToString();
                        
                        for(int i = 0;i < pages_count;i++) {
                            var file_name = Path.Combine(fi.DirectoryName, fi.Name.Replace(fi.Extension, "") + "_" + i.ToString() + ".pdf");

                            using (var pdfProcessor2 = new PdfDocumentProcessor()) {
                                pdfProcessor2.CreateEmptyDocument(file_name);

                                // The page comes from the still-open source document, so this
                                // inner processor has to live inside the outer using block.
                                pdfProcessor2.Document.Pages.Add(pdfProcessor.Document.Pages[i]);

                                pdfProcessor2.CloseDocument();
                            }
                            tmp_items.Add(new PdfItem() { FilePath = file_name,PdfGroupGuid = guid,PdfNumber = j,
                                TmpPageNr = i });        
                        }
                    }
                    j++;
                }
            }

            // The whole list is bound at once after every file has been processed.
            pdfItemBindingSource.DataSource = tmp_items;
           
        
           
        }

        /// <summary>
        /// Group header rows give null and are ignored; a page row opens its file in the viewer.
        /// </summary>
        private void WinExplorerView1_FocusedRowChanged(object sender,FocusedRowChangedEventArgs e) {
            var row = pdfItemsView.GetRow(e.FocusedRowHandle) as PdfItem;
            if(row == null)
                return;

            pdfViewer.LoadFile(row.FilePath);
        }

        /// <summary>
        /// Returns the item under the point. Failing that, it looks for a gap between two
        /// horizontally adjacent non-group items on the same row and returns the left one. E.g.
        /// with items spanning X 0–140 and 150–290, a point at X 145 returns the first item.
        /// Otherwise it returns null.
        /// </summary>
        private WinExplorerItemViewInfo GetTargetItem(WinExplorerView view,Point point) {
            WinExplorerViewHitInfo info = view.CalcHitInfo(point);
            if(info.InItem) return info.ItemInfo;
            WinExplorerViewInfo viewInfo = view.GetViewInfo() as WinExplorerViewInfo;
            for(int i = 0; i < viewInfo.VisibleItems.Count - 1; ++i) {
                WinExplorerItemViewInfo current = viewInfo.VisibleItems[i];
                WinExplorerItemViewInfo next = viewInfo.VisibleItems[i + 1];
                if(current.IsGroupItem || next.IsGroupItem)
                    continue;
                if(current.Bounds.Y != next.Bounds.Y)
                    continue;
                if(current.Bounds.Top > point.Y || current.Bounds.Bottom <= point.Y)
                    continue;
                if(current.Bounds.Right > point.X || next.Bounds.Left <= point.X)
                    continue;
                return current;
            }
            return null;
        }

        /// <summary>
        /// Only drags carrying a WinExplorerViewHitInfo, as started by MouseMove, are handled. A
        /// move is allowed only onto a different, valid, non-group item.
        /// </summary>
        private void GridControl1_DragOver(object sender,DragEventArgs e) {
            if(e.Data.GetDataPresent(typeof(WinExplorerViewHitInfo))) {
                WinExplorerViewHitInfo sourceHitInfo = e.Data.GetData(typeof(WinExplorerViewHitInfo)) as WinExplorerViewHitInfo;
                if(sourceHitInfo == null)
                    return;

                DevExpress.XtraGrid.GridControl control = sender as DevExpress.XtraGrid.GridControl;
                WinExplorerView view = control.MainView as WinExplorerView;
                WinExplorerItemViewInfo targetItem = GetTargetItem(view,control.PointToClient(new Point(e.X,e.Y)));
                if(targetItem == null) {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                if(targetItem.Row.RowHandle != sourceHitInfo.RowHandle && targetItem.Row.RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle && !targetItem.IsGroupItem) {
                    e.Effect = DragDropEffects.Move;
                    view.Invalidate();

                }
                else {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// The hit info in the data object is the row where the drag began, and the item under the
        /// drop point is the target.
        /// </summary>
        private void GridControl1_DragDrop(object sender,DragEventArgs e) {
            var control = sender as DevExpress.XtraGrid.GridControl;
            WinExplorerView view = control.MainView as WinExplorerView;

            var targetHitInfo = e.Data.GetData(typeof(WinExplorerViewHitInfo)) as WinExplorerViewHitInfo;
           
            WinExplorerItemViewInfo targetItem = GetTargetItem(view,control.PointToClient(new Point(e.X,e.Y)));
            var sourceRow = targetHitInfo.RowHandle;
            var targetRow = targetItem.Row.RowHandle;
            MoveRow(sourceRow,targetRow);
        }

        /// <summary>
        /// Puts the source page into the target's group right after the target in list order, then
        /// renumbers. E.g. with A[a1,a2] and B[b1], dropping b1 on a1 gives a1,b1,a2, all in group
        /// A with pages 1, 2 and 3, so group B disappears.
        /// </summary>
        private void MoveRow(int sourceRow, int targetRow) {
            var view = pdfItemsView;
            var src_item = view.GetRow(sourceRow) as PdfItem;
            var dst_item = view.GetRow(targetRow) as PdfItem;

            var index = pdfItemBindingSource.IndexOf(dst_item);

            int count = Pdfs.Count(q => q.PdfGroupGuid == dst_item.PdfGroupGuid);
            src_item.PdfNumber = dst_item.PdfNumber;
            src_item.TmpPageNr = count + 1;
            src_item.PdfGroupGuid = dst_item.PdfGroupGuid;
            // Removing the source first makes the insert index correct whether the source sat
            // before or after the target.
            pdfItemBindingSource.Remove(src_item);
            pdfItemBindingSource.Insert(pdfItemBindingSource.IndexOf(dst_item) + 1,src_item);
          

            RenumeringPages();


            view.RefreshData();
        }

        /// <summary>
        /// Walks the list in order. The first time a GUID is seen, its group gets the next
        /// PdfNumber, and pages are numbered from 1 in the order they appear. E.g. GUIDs X,X,Y,X
        /// give PdfNumber 1,1,2,1 and TmpPageNr 1,2,1,3, so a group need not be contiguous.
        /// </summary>
        private void RenumeringPages() {
            var gg = new Dictionary<string,int>();

            var i = 0;

            foreach(PdfItem item in pdfItemBindingSource.List) {
                if(!gg.ContainsKey(item.PdfGroupGuid)) {
                    gg.Add(item.PdfGroupGuid,1);
                    i++;
                }
                item.PdfNumber = i;
                item.TmpPageNr = gg[item.PdfGroupGuid];
                gg[item.PdfGroupGuid]++;
            }
        }

        /// <summary>
        /// A press made while any modifier key is held never starts a drag.
        /// </summary>
        private void WinExplorerView1_MouseDown(object sender,MouseEventArgs e) {
            var control = sender as WinExplorerView;
            downHitInfo = null;
            WinExplorerViewHitInfo info = control.CalcHitInfo(new Point(e.X,e.Y));
            if(ModifierKeys != Keys.None)
                return;
            if(e.Button == MouseButtons.Left && info.InItem && info.RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                downHitInfo = info;
        }

        /// <summary>
        /// The drag begins only after the pointer leaves a SystemInformation.DragSize rectangle
        /// centred on the press point. The pressed state is cleared before DoDragDrop, which
        /// returns only when the drag ends.
        /// </summary>
        private void WinExplorerView1_MouseMove(object sender,MouseEventArgs e) {
            WinExplorerView view = sender as WinExplorerView;
            if(e.Button == MouseButtons.Left && downHitInfo != null) {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2,
                    downHitInfo.HitPoint.Y - dragSize.Height / 2),dragSize);

                if(!dragRect.Contains(new Point(e.X,e.Y))) {
                    (view.GetViewInfo() as WinExplorerViewInfo).PressedInfo = null;
                    view.GridControl.DoDragDrop(downHitInfo,DragDropEffects.All);
                    downHitInfo = null;
                }
            }
        }

        /// <summary>
        /// Paints the header in aqua and replaces the caption with "Faktura nr." plus the group's
        /// PdfNumber; Handled stops the default drawing.
        /// </summary>
        private void WinExplorerView1_CustomDrawGroupItem(object sender,WinExplorerViewCustomDrawGroupItemEventArgs e) {
            e.Cache.FillRectangle(e.Cache.GetSolidBrush(Color.Aqua),e.Bounds);
            var row = pdfItemsView.GetRow(e.RowHandle) as PdfItem;
            if(row != null) {
                e.DisplayText = String.Empty;
                e.Draw();
                var rect = new Rectangle(e.TextBounds.X,e.Bounds.Y,e.Bounds.Width,e.Bounds.Height);
                e.AppearanceText.DrawString(e.Cache,"Faktura nr. " + row.PdfNumber.ToString(),rect);
            }
            e.DrawGroupCaption();
            e.DrawGroupCaptionButton();
            e.DrawGroupCaptionLine();
            e.Handled = true;
        }

        /// <summary>
        /// The Tag picks the action and e.DataItem is converted to a row handle. Nothing happens
        /// while no row is focused.
        /// </summary>
        private void WinExplorerView1_ContextButtonClick(object sender, DevExpress.Utils.ContextItemClickEventArgs e) {

            if(e.Item.Tag == null) {
                return;
            }

            if(SelectedItem == null) {
                return;
            }

            switch(e.Item.Tag.ToString()) {
                case "usun":
                    pdfItemBindingSource.Remove(pdfItemsView.GetRow(Convert.ToInt32(e.DataItem)));
                    pdfItemsView.RefreshData();
                    break;
                case "rozlacz":
                    SplitPdf(Convert.ToInt32(e.DataItem));
                    break;
            }
        }

        /// <summary>
        /// A new GUID detaches the item into its own document, and RenumeringPages then reassigns
        /// every PdfNumber and TmpPageNr from list order. E.g. splitting a2 out of A[a1,a2,a3]
        /// leaves a1 and a3 in document 1 with pages 1 and 2, and a2 becomes document 2.
        /// </summary>
        private void SplitPdf(int row_index) {

            var item = pdfItemsView.GetRow(row_index) as PdfItem;

            if(item == null) {
                return;
            }

            item.PdfGroupGuid = Guid.NewGuid().ToString();
            item.TmpPageNr = 1;

            item.PdfNumber++;

            for(int i = pdfItemBindingSource.IndexOf(item) + 2;i < pdfItemBindingSource.Count;i++) {
                 (pdfItemBindingSource.List[i] as PdfItem).PdfNumber = i;
            }

            RenumeringPages();

            pdfItemsView.RefreshData();

        }

        /// <summary>
        /// The target folder text is used as given. On a merge error the message box is shown, and
        /// PdfFiles and DialogResult stay unchanged.
        /// </summary>
        protected override void OnOkClick() {
            base.OnOkClick();
            try {
                PdfManagerWrapper mgr = new PdfManagerWrapper(this.openDirButton.Text);
                mgr.DoMerge(Pdfs,DeleteSourcePdf);
                PdfFiles = mgr.ResultFiles;


                DialogResult = DialogResult.OK;
            }
            catch(Exception exc) {
                CommonDialogs.MessageBoxError(exc);
            }


        }

        /// <summary>
        /// Cancelling the folder dialog keeps the current folder text.
        /// </summary>
        private void OpenDirButton_ButtonClick(object sender,ButtonPressedEventArgs e) {
            if(xtraFolderBrowserDialog1.ShowDialog() != DialogResult.OK) {
                return;
            }
            openDirButton.Text = xtraFolderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// The split button shows only for pages whose group has more than one page.
        /// </summary>
        private void PdfItemsView_ContextButtonCustomize(object sender,WinExplorerViewContextButtonCustomizeEventArgs e) {
            if(e.Item.Tag == null) {
                return;
            }

            if(e.Item.Tag.ToString() == "rozlacz") {

                object row = pdfItemsView.GetRow(e.RowHandle);
                var item = row as PdfItem;
                if(item == null) {
                    return;
                }

                int count = Pdfs.Count(q => q.PdfGroupGuid == item.PdfGroupGuid);

                e.Item.Visibility = count > 1 ? DevExpress.Utils.ContextItemVisibility.Visible : DevExpress.Utils.ContextItemVisibility.Hidden;
            }

        }

    }
}
