/*
 * Loads the active clients from the program database, sorted by name, into a grid when the form
 * loads. The focused row is the result, read through Client. OK or a double-click on a row closes
 * the dialog with OK.
 */
using Common.UI.Dialogs;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Wybór aktywnego klienta biura z bazy programu.
    /// </summary>
    public class ClientsListDialog : BaseOkCancelDialog
    {
        private readonly GridControl klienciGrid;
        private readonly GridView klienciView;

        public ClientsListDialog()
        {
            Text = "Klienci";
            Width = 560;
            Height = 420;
            klienciGrid = new GridControl { Name = "klienciGrid", Dock = DockStyle.Fill };
            klienciView = new GridView(klienciGrid) { Name = "klienciView" };
            klienciGrid.MainView = klienciView;
            // Closes the dialog by setting DialogResult directly, without going through OnOkClick;
            // with no focused client the double-click does nothing.
            klienciView.DoubleClick += (s, e) => { if (Client != null) DialogResult = DialogResult.OK; };
            mainPanel.Controls.Add(klienciGrid);
        }

        public Kontrahenci Client => klienciView.GetFocusedRow() as Kontrahenci;

        protected override void LoadForm()
        {
            base.LoadForm();
            // ToList runs the NHibernate query once here, so the grid binds to an in-memory list
            // rather than the query.
            klienciGrid.DataSource = Context.DbSession.Query<Kontrahenci>().Where(k => k.Aktywny).OrderBy(k => k.Nazwa).ToList();
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (Client == null)
                m_ErrorProvider.SetError(klienciGrid, "Wybierz klienta");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
