/*
 * Lets the user switch the logged-in FK program to another company. The constructor places a combo
 * on the base panel, LoadForm fills it from one of the program's two company lists and preselects
 * the current company, and IsFormValid demands a choice. OnOkClick passes the chosen name to
 * ZmienFirme with true as the second argument, and DialogResult is set to OK only when that call
 * succeeds.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Meltalix.Data.Interfaces;
using Meltalix.Lang;

namespace Common.FK.Core.Dialogs
{
    /// <summary>
    /// Zmiana firmy w zalogowanym programie FK: lista firm programu, OK przełącza program na wybraną firmę
    /// (ZmienFirme). Nieudane przełączenie zostawia okno otwarte z komunikatem błędu.
    /// </summary>
    public class ChangeFirmDialog : BaseOkCancelDialog
    {
        private readonly IProgramFKClass program;

        /// <summary>
        /// true: lista klientów z EVA (FirmyEva), false: wszyscy aktywni klienci biura (Firmy)
        /// </summary>
        private readonly bool eva;

        private LabelControl firmaLabel;

        private ComboBoxEdit firmaEdit;

        public ChangeFirmDialog(IProgramFKClass program, bool eva)
        {
            this.program = program;
            this.eva = eva;

            firmaLabel = new LabelControl();
            firmaLabel.Name = "firmaLabel";
            firmaLabel.Text = "Firma:";
            firmaLabel.Location = new Point(12, 18);

            firmaEdit = new ComboBoxEdit();
            firmaEdit.Name = "firmaEdit";
            firmaEdit.Location = new Point(70, 14);
            firmaEdit.Size = new Size(300, 24);
            // DisableTextEditor stops typing, so Firma is either empty or one of the listed names.
            firmaEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            mainPanel.Controls.Add(firmaLabel);
            mainPanel.Controls.Add(firmaEdit);

            Text = "Zmiana firmy";
            ClientSize = new Size(390, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        /// <summary>
        /// Wybrana firma
        /// </summary>
        public string Firma => firmaEdit.Text;

        protected override void LoadForm()
        {
            base.LoadForm();

            // A null list leaves the combo empty, and IsFormValid then blocks OK because the text
            // stays empty.
            List<string> firmy = eva ? program.FirmyEva : program.Firmy;
            firmaEdit.Properties.Items.Clear();
            if (firmy != null)
            {
                firmaEdit.Properties.Items.AddRange(firmy);
            }

            // Na starcie wybrana jest firma, do której program jest zalogowany.
            if (program.Firma != null && firmy != null && firmy.Contains(program.Firma.NazwaProgramFK))
            {
                firmaEdit.SelectedItem = program.Firma.NazwaProgramFK;
            }
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrEmpty(firmaEdit.Text))
            {
                m_ErrorProvider.SetError(firmaEdit, "Wybierz firmę");
                return false;
            }
            return true;
        }

        protected override void OnOkClick()
        {
            if (!program.ZmienFirme(firmaEdit.Text, true))
            {
                // The resource text gets the chosen company name as its format argument.
                CommonDialogs.MessageBoxError(string.Format(MainLang.error_login_to_company, firmaEdit.Text));
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
