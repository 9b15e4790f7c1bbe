using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace Common.InsertNexo.Dialogs
{
    /// <summary>
    /// Wspólna część okien opcji importu dokumentów do programu FK: które wiersze (wszystkie /
    /// zaznaczone) i pola programu pod nimi; OK tylko przy poprawnym formularzu (IsFormValid).
    /// </summary>
    public class ImportOptionsDialogBase : BaseOkDialog
    {
        protected RadioGroup radioImportGroup;

        protected ImportOptionsDialogBase(string wszystkie)
            : base("Importuj")
        {
            radioImportGroup = new RadioGroup();
            radioImportGroup.Name = "radioImportGroup";
            radioImportGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, wszystkie),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Importuj zaznaczone")});
            radioImportGroup.SelectedIndex = 0;
            radioImportGroup.Dock = DockStyle.Top;
            radioImportGroup.Height = 50;
            ClientSize = new System.Drawing.Size(420, 220);
        }

        /// <summary>
        /// Pola okna pod wyborem wierszy, od góry
        /// </summary>
        protected void DodajPola(params Control[] pola)
        {
            for (int i = pola.Length - 1; i >= 0; i--)
            {
                pola[i].Dock = DockStyle.Top;
                mainPanel.Controls.Add(pola[i]);
            }
            mainPanel.Controls.Add(radioImportGroup);
        }

        /// <summary>
        /// Lista wyboru pozycji programu (ID, pokazana nazwa)
        /// </summary>
        protected static LookUpEdit Lista(string name, string displayMember)
        {
            LookUpEdit edit = new LookUpEdit();
            edit.Name = name;
            edit.Properties.DisplayMember = displayMember;
            edit.Properties.ValueMember = "ID";
            return edit;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            if (!IsFormValid())
            {
                CommonDialogs.MessageBoxError("Formularz zawiera błędy");
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
