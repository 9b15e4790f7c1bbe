/*
 * A grid control that lists stored file records for one program, opens a record's bytes as a PDF,
 * and deletes records from a right-click menu. LoadFiles fills the binding source from the
 * database session and Wyloguj empties it. The constructor builds the menu items once, and
 * PlikiView_PopupMenuShowing adds them to each row menu after focusing the clicked row, which is
 * the row DeleteFile acts on.
 */
using Meltalix.Business;
using NHibernate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.DB.Model;
using Common.UI;
using Common.Functions;
using Meltalix.Data.Interfaces;
using Meltalix.Lang;

namespace Common.Audyt.View.Views
{
    public partial class ListaPlikowView : XtraUserControl
    {
        protected List<DXMenuItem> menu_items;
        private readonly ContextApp context;

        public ListaPlikowView(ContextApp context)
        {
            this.context = context;
            InitializeComponent();

            // Must run after InitializeComponent, because it reads an image from menuIcons.
            CreateMenuItems();
        }

        public void LoadFiles(IProgramFKClass program)
        {
            // Both sides are uppercased, so Baza "abc" matches program name "ABC"; ToList loads
            // the results into a list before binding.
            plikiBindingSource.DataSource = context.DbSession.Query<Pliki>().Where(t => t.Baza.ToUpper() == program.Firma.NazwaProgramFK.ToUpper()).ToList();
        }

        private void PobierzItem_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A button click with no selected rows opens no dialog.
            if (plikiView.SelectedRowsCount == 0)
            {
                return;
            }

            saveFileDialog1.ShowDialog();
        }

        private void ZobaczItem_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (plikiView.SelectedRowsCount == 0)
            {
                return;
            }

            // The focused row, not the selection, picks the record whose bytes are opened.
            var file = plikiView.GetFocusedRow() as Pliki;

            if (file is null)
            {
                return;
            }

            byte[] data = file.Plik;
            // Lowercases the temporary file path and replaces each "tmp" with "pdf", so "x.tmp"
            // becomes "x.pdf".
            string aPath = System.IO.Path.GetTempFileName().ToLower().Replace("tmp", "pdf");

            System.IO.File.WriteAllBytes(aPath, data);

            Tools.OpenPdf(aPath);
        }

        private void SaveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
        }

        public void Wyloguj()
        {
            // Clears the rows so no records stay on screen after Wyloguj.
            plikiBindingSource.Clear();
            plikiView.RefreshData();
        }

        private void PlikiView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Row handles start at zero, so handle 0 shows "1"; negative handles keep their
                // default text.
                if (e.RowHandle > -1)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
        }

        protected virtual void CreateMenuItems()
        {
            // Virtual, so a derived view can supply other items.
            menu_items = new List<DXMenuItem>()
            {
                new DXMenuItem("Usuń plik", DeleteFile, menuIcons.Images[0])
            };
        }

        private void DeleteFile(object sender, EventArgs e)
        {
            var row = plikiView.GetFocusedRow() as Pliki;

            if (row is null)
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_no_rows);
                return;
            }

            if (CommonDialogs.MessageBoxYesNo(MainLang.delete_row_quest) != DialogResult.Yes)
                return;

            try
            {
                // The delete is committed before the row leaves the binding source, so a failure
                // keeps the row in the grid and shows the error.
                using (var tr = context.DbSession.BeginTransaction())
                {
                    context.DbSession.Delete(row);
                    tr.Commit();

                    plikiBindingSource.Remove(row);
                    plikiView.RefreshData();
                }
            }
            catch (Exception exc)
            {
                CommonDialogs.MessageBoxError(exc);
            }
        }

        private void PlikiView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only clicks on a data row get the menu.
            if (!e.HitInfo.InRow) return;

            GridView view = sender as GridView;
            view.FocusedRowHandle = e.HitInfo.RowHandle;

            // The same item instances are added each time the menu opens.
            for (int i = 0; i < menu_items.Count; i++)
            e.Menu.Items.Add(menu_items[i]);
        }
    }
}
