/*
 * Shows PlikKedu records in a grid bound to plikKeduBindingSource and lets the user delete
 * selected rows. CreateMenu creates the controller, adds the delete button and then loads data;
 * LoadItems does nothing until that controller exists. Deletion takes the checked rows, or the
 * focused row when none are checked, removes them in one database transaction and reloads the
 * grid.
 */
using Zeus.Utils;
using Common.UI;
using Common.Functions;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Common.Core.View.Views;
using Common.Enums;
using Meltalix.DB.Model;

namespace Zeus.View.Modules
{
    public partial class PlikiKeduModule : BaseGridModuleView
    {        
        PlikiKeduController plikiKeduController;

        public PlikiKeduModule() : base()
        {
            InitializeComponent();
            ShowFilterPanel(false);
        }

        public override void CreateMenu(string name)
        {
            // The controller must exist before LoadItems runs, because LoadItems returns early
            // while it is null.
            plikiKeduController = new PlikiKeduController(Context, plikKeduBindingSource);
            base.CreateMenu(name);
            RibbonPageGroup group = CreateGroup("Opcje");
            CreateButtonItem("Usuń plik", group, 5, UsunPlik_ItemClick);
            LoadItems();
        }

        void LoadItems()
        {
            if (plikiKeduController == null)
                return;
            Context.ShowWaiter("Pobieranie danych", "Proszę czekać");
            plikiKeduController.LoadDataSource();
            Context.CloseWaiter();
        }


        private List<PlikKedu> GetSelectedPlikiKedu()
        {
            List<PlikKedu> list = new List<PlikKedu>();
            // Checked rows take priority; the focused row is used only when nothing is checked and
            // its handle is non-negative.
            if (mainView.GetSelectedRows().Length != 0)
            {
                foreach (int i in mainView.GetSelectedRows())
                {
                    list.Add(mainView.GetRow(i) as PlikKedu);
                }
                return list;
            }
            else if (mainView.FocusedRowHandle >= 0)
            {
                list.Add(mainView.GetRow(mainView.FocusedRowHandle) as PlikKedu);
            }

            return list;
        }


        void UsunPlik_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                List<PlikKedu> list = GetSelectedPlikiKedu();
                if (list.Count == 0)
                    return;
                // Only an explicit No cancels; any other dialog result goes on to delete.
                if (CommonDialogs.MessageBoxYesNo($"Czy chcesz usunąc zaznaczone wpisy?\nZaznaczonych wspisów:{list.Count}") == DialogResult.No)
                    return;
                // All deletes share one transaction, so if any Delete throws, Commit is skipped
                // and the exception reaches the error box below.
                using (var t = Context.DbSession.BeginTransaction())
                {
                    foreach(PlikKedu pk in list)
                        Context.DbSession.Delete(pk);
                    t.Commit();
                }
                // Reloading drops the deleted rows from the grid.
                LoadItems();
                CommonDialogs.MessageBoxInfo("Dane zostały usunięte");
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }


        private void MainView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == colKeduStatus && e.CellValue != null)
            {
                // Only the displayed text changes; the cell keeps its KeduStatusDb value.
                e.DisplayText = ((KeduStatusDb)e.CellValue).DescriptionAttr();
            }
        }
    }
}
