/*
 * Loads the enova register documents of the given type and period into a grid as soon as the
 * dialog is built. The focused row becomes Document, and the form check flags an error while no
 * document row is focused.
 */
using Common.Enova.Logic;
using Common.Enums;
using Common.UI.Dialogs;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Common.Enova.Logic.Classes;
using System;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Wybór dokumentu enova, który koryguje wprowadzana korekta (dokumenty rejestru z okresu).
    /// </summary>
    public class DocumentsCorrectDialog : BaseOkCancelDialog
    {
        private readonly GridControl dokumentyGrid;
        private readonly GridView dokumentyView;

        public DocumentsCorrectDialog(DateTime okres, EnovaClass enova, TypRejestru typ)
        {
            Text = "Dokument korygowany";
            Width = 620;
            Height = 420;
            dokumentyGrid = new GridControl { Name = "dokumentyGrid", Dock = DockStyle.Fill };
            dokumentyView = new GridView(dokumentyGrid) { Name = "dokumentyView" };
            dokumentyGrid.MainView = dokumentyView;
            // The list is fetched in the constructor, so creating the dialog already calls enova,
            // even if the dialog is never shown.
            dokumentyGrid.DataSource = enova.DocumentsList(typ, okres);
            mainPanel.Controls.Add(dokumentyGrid);
        }

        /// <summary>
        /// Null when the grid is empty or no row is focused.
        /// </summary>
        public RejestrVatEnovaItem Document => dokumentyView.GetFocusedRow() as RejestrVatEnovaItem;

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (Document == null)
                m_ErrorProvider.SetError(dokumentyGrid, "Wybierz dokument");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
