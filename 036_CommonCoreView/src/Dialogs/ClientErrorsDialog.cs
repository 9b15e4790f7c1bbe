/*
 * Lists a client's unchecked document-processing errors in a read-only grid and, on OK, passes
 * that same list to ClientErrorsItem to be marked checked. The errors are fetched once, lazily,
 * and cached, so Show_Form, LoadForm and OK all work on one list. The ClientErrorsItem is also
 * created on first use with the current Context. Without a client the list is empty and no item is
 * created.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Common.Scan;
using Common.UI.Dialogs;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.DB.Model;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Niesprawdzone błędy przetwarzania dokumentów klienta (ErrorsLog). Show_Form mówi, czy są błędy do pokazania;
    /// OK oznacza wszystkie pokazane błędy jako sprawdzone przez zalogowanego użytkownika.
    /// Kontekst (Context) musi być ustawiony przed odczytem Show_Form.
    /// </summary>
    public class ClientErrorsDialog : BaseOkCancelDialog
    {
        private readonly Kontrahenci knt;

        private ClientErrorsItem errors_item;

        private List<Meltalix.DB.Model.ErrorsLog> errors;

        private GridControl errorsGrid;

        private GridView errorsView;

        public ClientErrorsDialog(Kontrahenci knt) : base("Oznacz jako sprawdzone")
        {
            this.knt = knt;

            errorsGrid = new GridControl();
            errorsView = new GridView();
            errorsGrid.Name = "errorsGrid";
            errorsGrid.Dock = DockStyle.Fill;
            errorsGrid.MainView = errorsView;
            errorsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { errorsView });
            errorsView.Name = "errorsView";
            errorsView.GridControl = errorsGrid;
            // The grid is read-only and has no group panel. Its columns bind by field name to the
            // ErrorsLog properties ErrorDate, FilePath and Message.
            errorsView.OptionsBehavior.Editable = false;
            errorsView.OptionsView.ShowGroupPanel = false;
            errorsView.Columns.AddRange(new GridColumn[]
            {
                new GridColumn { Caption = "Data", FieldName = "ErrorDate", Name = "colErrorDate", Visible = true, VisibleIndex = 0 },
                new GridColumn { Caption = "Plik", FieldName = "FilePath", Name = "colFilePath", Visible = true, VisibleIndex = 1 },
                new GridColumn { Caption = "Błąd", FieldName = "Message", Name = "colMessage", Visible = true, VisibleIndex = 2 }
            });
            mainPanel.Controls.Add(errorsGrid);

            // With a null client the title simply ends without a name.
            Text = "Błędy przetwarzania dokumentów klienta " + (knt != null ? knt.Nazwa : string.Empty);
            ClientSize = new Size(760, 380);
        }

        /// <summary>
        /// Niesprawdzone błędy klienta
        /// </summary>
        public List<Meltalix.DB.Model.ErrorsLog> Errors
        {
            get
            {
                if (errors == null)
                {
                    // Loaded on first access only. Later reads reuse this list, so the grid and
                    // the OK action cover exactly the errors that were shown. A null client gives
                    // an empty list without touching ErrorsItem.
                    errors = knt == null ? new List<Meltalix.DB.Model.ErrorsLog>() : ErrorsItem.GetErrors();
                }
                return errors;
            }
        }

        /// <summary>
        /// Czy klient ma niesprawdzone błędy (okno jest do pokazania)
        /// </summary>
        public bool Show_Form => Errors.Count > 0;

        private ClientErrorsItem ErrorsItem
        {
            get
            {
                if (errors_item == null)
                {
                    // Context is read once, here, at first use. Whatever it held at that moment
                    // stays with this item.
                    errors_item = new ClientErrorsItem(knt, Context);
                }
                return errors_item;
            }
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            errorsGrid.DataSource = Errors;
        }

        protected override void OnOkClick()
        {
            // Marks every error in the cached list, not only the selected grid rows.
            ErrorsItem.CheckErrors(Errors);
            DialogResult = DialogResult.OK;
        }
    }
}
