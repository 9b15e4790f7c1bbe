using System.Windows.Forms;
using Common.Core.Items;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;

namespace Common.InsertNexo.Dialogs
{
    /// <summary>
    /// Options of the import of online invoices into nexo: which rows (all new / selected), the
    /// sales VAT register and the sales transaction (KategoriaId); OK only with a register chosen.
    /// </summary>
    public class ImportFakturyOnlineDialog : BaseOkDialog
    {
        private readonly InsertNexoClass nexo;
        private RadioGroup radioImportGroup;
        private LookUpEdit rejestrEdit;
        private LookUpEdit transakcjaEdit;

        public ImportFakturyOnlineDialog(IProgramFKClass program)
            : base("Importuj")
        {
            nexo = (InsertNexoClass)program;
            InitializeComponent();
        }

        public ImportParams ImportParams
        {
            get
            {
                return new ImportParams()
                {
                    RodzajZanzacznia = radioImportGroup.SelectedIndex,
                    RejestrId = (rejestrEdit.GetSelectedDataRow() as Items.RejestrVatNexoItem)?.ID,
                    KategoriaId = (transakcjaEdit.GetSelectedDataRow() as Items.TransakcjaVatNexoItem)?.ID
                };
            }
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            rejestrEdit.Properties.DataSource = nexo.RejestryVatSprzedazy;
            rejestrEdit.Properties.ForceInitialize();
            transakcjaEdit.Properties.DataSource = nexo.TransakcjeSprzedazy;
            transakcjaEdit.Properties.ForceInitialize();
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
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
            rejestrEdit = new LookUpEdit();
            transakcjaEdit = new LookUpEdit();
            radioImportGroup.Name = "radioImportGroup";
            radioImportGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Importuj wszystkie nowe"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Importuj zaznaczone")});
            radioImportGroup.SelectedIndex = 0;
            radioImportGroup.Dock = DockStyle.Top;
            radioImportGroup.Height = 50;
            rejestrEdit.Name = "rejestrEdit";
            rejestrEdit.Dock = DockStyle.Top;
            rejestrEdit.Properties.DisplayMember = "Nazwa";
            rejestrEdit.Properties.ValueMember = "ID";
            transakcjaEdit.Name = "transakcjaEdit";
            transakcjaEdit.Dock = DockStyle.Top;
            transakcjaEdit.Properties.DisplayMember = "Nazwa";
            transakcjaEdit.Properties.ValueMember = "ID";
            mainPanel.Controls.Add(transakcjaEdit);
            mainPanel.Controls.Add(rejestrEdit);
            mainPanel.Controls.Add(radioImportGroup);
            ClientSize = new System.Drawing.Size(420, 220);
            Name = "ImportFakturyOnlineDialog";
            Text = "Import faktur do nexo";
        }
    }
}
