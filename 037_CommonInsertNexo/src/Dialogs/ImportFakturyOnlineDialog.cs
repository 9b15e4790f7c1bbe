/*
 * Shows the shared row choice above two pickers filled from the Nexo adapter: sales VAT registers
 * and sales transactions. ImportParams reads the choices after OK, and the base gives OK only when
 * IsFormValid passes.
 */
using Common.Core.Items;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;

namespace Common.InsertNexo.Dialogs
{
    /// <summary>
    /// Options of the import of online invoices into nexo: which rows (all new / selected), the
    /// sales VAT register and the sales transaction (KategoriaId); OK only with a register chosen.
    /// </summary>
    public class ImportFakturyOnlineDialog : ImportOptionsDialogBase
    {
        private readonly InsertNexoClass nexo;
        private LookUpEdit rejestrEdit;
        private LookUpEdit transakcjaEdit;

        public ImportFakturyOnlineDialog(IProgramFKClass program)
            : base("Importuj wszystkie nowe")
        {
            // The cast throws InvalidCastException for any program other than InsertNexoClass, so
            // this dialog works only with that adapter.
            nexo = (InsertNexoClass)program;
            InitializeComponent();
        }

        public ImportParams ImportParams
        {
            get
            {
                // A new object is built on each read: RodzajZanzacznia is 0 for all new rows and 1
                // for selected ones, and either ID is null when nothing is picked.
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
            // Only the register is required; the transaction may stay empty.
            if (rejestrEdit.GetSelectedDataRow() == null)
                m_ErrorProvider.SetError(rejestrEdit, "Wybierz rejestr");
            return !m_ErrorProvider.HasErrors;
        }

        private void InitializeComponent()
        {
            rejestrEdit = Lista("rejestrEdit", "Nazwa");
            transakcjaEdit = Lista("transakcjaEdit", "Nazwa");
            DodajPola(rejestrEdit, transakcjaEdit);
            Name = "ImportFakturyOnlineDialog";
            Text = "Import faktur do nexo";
        }
    }
}
