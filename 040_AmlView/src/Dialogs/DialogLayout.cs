/*
 * Layout and persistence helpers shared by the AML dialogs. Create makes a two-column table that
 * AddRow fills one label-and-editor row at a time. CreateGrid and AddButton build read-only grids
 * and left-docked buttons. Zapisz runs a save inside one transaction, and Usun adds an empty-row
 * check and a confirmation before deleting through Zapisz.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Układ pól okien AML: kolumna etykiet i kolumna edytorów, wiersz pod wierszem.
    /// </summary>
    internal static class DialogLayout
    {
        public static TableLayoutPanel Create(Control parent)
        {
            var table = new TableLayoutPanel
            {
                Name = "fieldsTable",
                Dock = DockStyle.Fill,
                ColumnCount = 2,
                AutoScroll = true,
                Padding = new Padding(8)
            };
            // Labels get a fixed 170-pixel column; the editors take all the remaining width.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            parent.Controls.Add(table);
            return table;
        }

        public static T AddRow<T>(TableLayoutPanel table, string caption, T editor, int height = 24) where T : Control
        {
            // Post-increment returns the old count as the new row's index. For example, an empty
            // table gives row 0 and RowCount becomes 1.
            int row = table.RowCount++;
            // Six pixels are added for spacing, so the default height of 24 gives a 30-pixel row.
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, height + 6));
            var label = new LabelControl { Text = caption, AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(label, 0, row);
            table.Controls.Add(editor, 1, row);
            return editor;
        }

        /// <summary>
        /// Siatka tylko do odczytu z kolumnami (pole, nagłówek), wypełniająca rodzica.
        /// </summary>
        public static GridView CreateGrid(Control parent, string name, params string[] polaINaglowki)
        {
            var grid = new GridControl { Name = name, Dock = DockStyle.Fill };
            var view = new GridView { Name = name + "View", GridControl = grid };
            grid.MainView = view;
            // Arguments come in pairs of field name and caption. An odd last argument has no
            // caption and is ignored, so five strings give two columns.
            for (int i = 0; i + 1 < polaINaglowki.Length; i += 2)
            {
                // i / 2 turns the pair index into a column position: i = 0, 2, 4 gives 0, 1, 2.
                view.Columns.Add(new GridColumn { FieldName = polaINaglowki[i], Caption = polaINaglowki[i + 1], Visible = true, VisibleIndex = i / 2 });
            }
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowGroupPanel = false;
            parent.Controls.Add(grid);
            return view;
        }

        public static SimpleButton AddButton(Control parent, string name, string text, System.EventHandler click)
        {
            var button = new SimpleButton { Name = name, Text = text, Width = 120, Dock = DockStyle.Left };
            button.Click += click;
            parent.Controls.Add(button);
            // BringToFront makes each new button dock to the right of the left-docked controls
            // added before it.
            button.BringToFront();
            return button;
        }

        /// <summary>
        /// Zapis okna w jednej transakcji; błąd pokazuje komunikat. Zwraca, czy zapis się udał.
        /// </summary>
        public static bool Zapisz(BaseDialog dialog, Action zapis)
        {
            try
            {
                using (var tx = dialog.Context.DbSession.BeginTransaction())
                {
                    // If the action or Commit throws, the transaction is disposed without a commit
                    // and the error is shown. The method then returns false instead of rethrowing.
                    zapis();
                    tx.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
                return false;
            }
        }

        /// <summary>
        /// Usunięcie wiersza wybranego w siatce po potwierdzeniu; zwraca, czy usunięto.
        /// </summary>
        public static bool Usun<T>(BaseDialog dialog, T row, string brak, string pytanie, Func<T, object> obiekt) where T : class
        {
            // A null row means nothing is focused in the grid, so the user sees the given hint and
            // nothing is deleted.
            if (row == null)
            {
                CommonDialogs.MessageBoxInfo(brak);
                return false;
            }
            if (CommonDialogs.MessageBoxYesNo(pytanie) == DialogResult.No)
                return false;
            // The selector maps the grid row to the entity to delete, so a row that wraps a record
            // can pass that record.
            return Zapisz(dialog, () => dialog.Context.DbSession.Delete(obiekt(row)));
        }
    }
}
