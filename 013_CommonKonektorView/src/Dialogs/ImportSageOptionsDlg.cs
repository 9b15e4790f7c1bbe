/*
 * Adds a document-type combo and a register lookup to the shared import-options form. LoadForm
 * fills the combo with the keys of the Symfonia document definitions and binds the lookup to the
 * sales registers. After OK the caller reads the three choices packed into one ImportParams
 * object, which is built anew on each read.
 */
using System.Linq;
using Common.Core.Items;
using Common.InsertNexo.Dialogs;
using Common.Symfonia;
using Common.Symfonia.Classes;
using DevExpress.XtraEditors;

namespace Common.Konektor.View.Dialogs
{
    /// <summary>
    /// Options of the import of online invoices into Symfonia: the document type (a key of the
    /// company's document definitions) and the sales VAT register; OK only with both chosen.
    /// </summary>
    public class ImportSageOptionsDlg : ImportOptionsDialogBase
    {
        private readonly SageFiKClass sage;
        private ComboBoxEdit typEdit;
        private LookUpEdit rejestrEdit;

        public ImportSageOptionsDlg(SageFiKClass sage)
            : base("Importuj wszystkie nowe")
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
            // Both checks run, so each empty field gets its own error mark at once.
            if (string.IsNullOrEmpty(typEdit.Text))
                m_ErrorProvider.SetError(typEdit, "Wybierz typ dokumentu");
            if (rejestrEdit.GetSelectedDataRow() == null)
                m_ErrorProvider.SetError(rejestrEdit, "Wybierz rejestr");
            return !m_ErrorProvider.HasErrors;
        }

        private void InitializeComponent()
        {
            typEdit = new ComboBoxEdit();
            typEdit.Name = "typEdit";
            rejestrEdit = Lista("rejestrEdit", "Nazwa");
            DodajPola(typEdit, rejestrEdit);
            Name = "ImportSageOptionsDlg";
            Text = "Import faktur do Symfonii";
        }
    }
}
