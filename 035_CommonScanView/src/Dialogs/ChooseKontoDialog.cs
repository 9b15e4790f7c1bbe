/*
 * Shows the given account numbers in a list and preselects the first. On OK the selected number is
 * returned through NrKonta, and a missing selection is flagged as an error on the list.
 */
using Common.UI.Dialogs;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Wybór rachunku bankowego z listy (wyciąg z kilku rachunków).
    /// </summary>
    public class ChooseKontoDialog : BaseOkCancelDialog
    {
        private readonly ListBox kontaList;

        public ChooseKontoDialog(List<string> konta)
        {
            Text = "Wybierz rachunek";
            Width = 420;
            Height = 260;
            kontaList = new ListBox { Name = "kontaList", Dock = DockStyle.Fill };
            foreach (var k in konta)
                kontaList.Items.Add(k);
            // Preselecting the first account means OK works straight away when there is only one
            // account.
            if (kontaList.Items.Count > 0)
                kontaList.SelectedIndex = 0;
            mainPanel.Controls.Add(kontaList);
        }

        /// <summary>
        /// Null when nothing is selected, which is the case when the list passed in was empty.
        /// </summary>
        public string NrKonta => kontaList.SelectedItem as string;

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (NrKonta == null)
                m_ErrorProvider.SetError(kontaList, "Wybierz rachunek");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
