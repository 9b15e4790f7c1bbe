using System.Linq;
using System.Windows.Forms;
using Common.Core.Items;
using Common.Symfonia;
using Common.Symfonia.Classes;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace Common.Konektor.View.Dialogs
{
    /// <summary>
    /// Options of the import of online invoices into Symfonia: the document type (a key of the
    /// company's document definitions) and the sales VAT register; OK only with both chosen.
    /// </summary>
    public class ImportSageOptionsDlg : BaseOkDialog
    {
        private readonly SageFiKClass sage;
        private RadioGroup radioImportGroup;
        private ComboBoxEdit typEdit;
        private LookUpEdit rejestrEdit;

        public ImportSageOptionsDlg(SageFiKClass sage)
            : base("Importuj")
        {
            this.sage = sage;
            InitializeComponent();
        }

        public ImportParams ImportParams
        {
            get
            {
                return new ImportParams()
                {
                    RodzajZanzacznia = radioImportGroup.SelectedIndex,
                    Typ = typEdit.Text,
                    RejestrId = (rejestrEdit.GetSelectedDataRow() as Rejestr)?.ID
                };
            }
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            typEdit.Properties.Items.AddRange(sage.DictDefDocument.Keys.ToArray());
            rejestrEdit.Properties.DataSource = sage.RejestrySprzedaz;
            rejestrEdit.Properties.ForceInitialize();
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrEmpty(typEdit.Text))
                m_ErrorProvider.SetError(typEdit, "Wybierz typ dokumentu");
            if (rejestrEdit.GetSelectedDataRow() == null)
                m_ErrorProvider.SetError(rejestrEdit, "Wybierz rejestr");
            return !m_ErrorProvider.HasErrors;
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

        private void InitializeComponent()
        {
            radioImportGroup = new RadioGroup();
            typEdit = new ComboBoxEdit();
            rejestrEdit = new LookUpEdit();
            radioImportGroup.Name = "radioImportGroup";
            radioImportGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Importuj wszystkie nowe"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Importuj zaznaczone")});
            radioImportGroup.SelectedIndex = 0;
            radioImportGroup.Dock = DockStyle.Top;
            radioImportGroup.Height = 50;
            typEdit.Name = "typEdit";
            typEdit.Dock = DockStyle.Top;
            rejestrEdit.Name = "rejestrEdit";
            rejestrEdit.Dock = DockStyle.Top;
            rejestrEdit.Properties.DisplayMember = "Nazwa";
            rejestrEdit.Properties.ValueMember = "ID";
            mainPanel.Controls.Add(rejestrEdit);
            mainPanel.Controls.Add(typEdit);
            mainPanel.Controls.Add(radioImportGroup);
            ClientSize = new System.Drawing.Size(420, 220);
            Name = "ImportSageOptionsDlg";
            Text = "Import faktur do Symfonii";
        }
    }
}
