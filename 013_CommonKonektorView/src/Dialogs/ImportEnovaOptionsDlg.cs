/*
 * Extends the shared import-options form with two fields placed by the base's Lista and DodajPola
 * helpers. LoadForm binds the lookup to the enova purchase definitions, and after OK the caller
 * reads the radio index, the selected definition row and the deduction text.
 */
using Common.Enova.Logic;
using Common.InsertNexo.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Data.Items;

namespace Common.Konektor.View.Dialogs
{
    /// <summary>
    /// Options of the import of web documents into enova: which rows (all / selected), the
    /// purchase document definition and the deduction text; OK only with a definition chosen.
    /// </summary>
    public class ImportEnovaOptionsDlg : ImportOptionsDialogBase
    {
        private readonly EnovaClass enova;
        private LookUpEdit definicjaEdit;
        private ComboBoxEdit odliczeniaEdit;

        public ImportEnovaOptionsDlg(EnovaClass enova)
            : base("Importuj wszystkie")
        {
            this.enova = enova;
            InitializeComponent();
        }

        public int RodzajZanzacznia => radioImportGroup.SelectedIndex;

        /// <summary>
        /// This is null when nothing is selected or the row is not a DaneIdKodClass, and
        /// IsFormValid rejects that case.
        /// </summary>
        public DaneIdKodClass DefDokumentu => definicjaEdit.GetSelectedDataRow() as DaneIdKodClass;

        /// <summary>
        /// Starts as Tak, the first of the three entries.
        /// </summary>
        public string Odliczenia => odliczeniaEdit.Text;

        protected override void LoadForm()
        {
            base.LoadForm();
            definicjaEdit.Properties.DataSource = enova.DefinicjeDokZakup;
            definicjaEdit.Properties.ForceInitialize();
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (DefDokumentu == null)
                m_ErrorProvider.SetError(definicjaEdit, "Wybierz definicję dokumentu");
            return !m_ErrorProvider.HasErrors;
        }

        private void InitializeComponent()
        {
            definicjaEdit = Lista("definicjaEdit", "Kod");
            odliczeniaEdit = new ComboBoxEdit();
            odliczeniaEdit.Name = "odliczeniaEdit";
            odliczeniaEdit.Properties.Items.AddRange(new object[] { "Tak", "Nie", "Warunkowo" });
            odliczeniaEdit.SelectedIndex = 0;
            DodajPola(definicjaEdit, odliczeniaEdit);
            Name = "ImportEnovaOptionsDlg";
            Text = "Import dokumentów do enova";
        }
    }
}
