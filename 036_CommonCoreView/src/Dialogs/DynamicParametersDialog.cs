/*
 * Lets the user pick one entry from a drop-down list filled by Init, which also sets the window
 * title and the field caption. The first entry is preselected. Validation fails only when nothing
 * is selected. SelectedItem returns the chosen object itself.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.UI.Dialogs;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Wybór jednej pozycji z listy (np. szablonu wiadomości); wybrana pozycja jest w SelectedItem.
    /// </summary>
    public class DynamicParametersDialog : BaseOkCancelDialog
    {
        private readonly Label parametrLabel;
        private readonly ComboBox parametrCombo;

        public object SelectedItem => parametrCombo.SelectedItem;

        public DynamicParametersDialog()
        {
            parametrLabel = new Label { Name = "parametrLabel", Location = new Point(12, 15), AutoSize = true };
            // DropDownList style blocks typing free text, so SelectedItem is always one of the
            // supplied objects or null.
            parametrCombo = new ComboBox { Name = "parametrCombo", Location = new Point(100, 12), Width = 260, DropDownStyle = ComboBoxStyle.DropDownList };
            mainPanel.Controls.Add(parametrLabel);
            mainPanel.Controls.Add(parametrCombo);
            ClientSize = new Size(380, 100);
        }

        /// <summary>
        /// Tytuł okna, opis pola i lista pozycji; displayMember to pole pokazywane na liście.
        /// </summary>
        public void Init(string title, string label, List<object> items, string displayMember, string valueMember, string[] columns)
        {
            Text = title;
            parametrLabel.Text = label;
            parametrCombo.DisplayMember = displayMember;
            parametrCombo.ValueMember = valueMember;
            parametrCombo.Items.Clear();
            // Each Init call replaces all earlier entries. The items argument must not be null,
            // because ToArray is called on it.
            parametrCombo.Items.AddRange(items.ToArray());
            // With an empty list nothing is preselected, so OK fails validation until entries
            // exist.
            if (parametrCombo.Items.Count > 0)
                parametrCombo.SelectedIndex = 0;
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (parametrCombo.SelectedItem == null)
                m_ErrorProvider.SetError(parametrCombo, "Wybierz pozycję z listy");
            // The result is derived from the error provider, so the single check above decides it.
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
