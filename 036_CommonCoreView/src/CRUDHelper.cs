/*
 * Deletes the grid's focused row from the database and from the bound BindingSource, after
 * checking the row is of type T and asking the user to confirm. A row of another type, or no
 * focused row (null fails the is test), only shows a prompt to select a row.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Meltalix.Lang;
using Common.UI;
using NHibernate;

namespace Common.Core.View
{
    public class CRUDHelper
    {
        public static void DeleteItemByType<T>(BindingSource source,
            ISession session, DevExpress.XtraGrid.Views.Grid.GridView mainView)
        {
            T item;
            object interface_item = mainView.GetFocusedRow();
            if (interface_item is T)
            {
                item = (T)interface_item;
            }
            else
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_row_delete);
                return;
            }


            if (CommonDialogs.MessageBoxYesNo(String.Format(MainLang.delete_row_quest)) == DialogResult.No)
                return;

            using (var tr = session.BeginTransaction())
            {
                session.Delete(item);
                tr.Commit();
                // The row leaves the BindingSource only after Commit returns, so if the delete or
                // commit throws, the grid still shows it.
                source.Remove(item);
            }
        }
    }

}
