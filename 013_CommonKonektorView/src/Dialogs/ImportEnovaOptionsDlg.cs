using System.Windows.Forms;
using Common.Enova.Logic;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Data.Items;

namespace Common.Konektor.View.Dialogs
{
    /// <summary>
    /// Options of the import of web documents into enova: which rows (all / selected), the
    /// purchase document definition and the deduction text; OK only with a definition chosen.
    /// </summary>
    public class ImportEnovaOptionsDlg : BaseOkDialog
    {
        private readonly EnovaClass enova;
        private RadioGroup radioImportGroup;
        private LookUpEdit definicjaEdit;
        private ComboBoxEdit odliczeniaEdit;

        public ImportEnovaOptionsDlg(EnovaClass enova)
            : base("Importuj")
        {
            this.enova = enova;
            InitializeComponent();
        }

        public int RodzajZanzacznia => radioImportGroup.SelectedIndex;

        public DaneIdKodClass DefDokumentu => definicjaEdit.GetSelectedDataRow() as DaneIdKodClass;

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
            definicjaEdit = new LookUpEdit();
            odliczeniaEdit = new ComboBoxEdit();
            radioImportGroup.Name = "radioImportGroup";
            radioImportGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Importuj wszystkie"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Importuj zaznaczone")});
            radioImportGroup.SelectedIndex = 0;
            radioImportGroup.Dock = DockStyle.Top;
            radioImportGroup.Height = 50;
            definicjaEdit.Name = "definicjaEdit";
            definicjaEdit.Dock = DockStyle.Top;
            definicjaEdit.Properties.DisplayMember = "Kod";
            definicjaEdit.Properties.ValueMember = "ID";
            odliczeniaEdit.Name = "odliczeniaEdit";
            odliczeniaEdit.Dock = DockStyle.Top;
            odliczeniaEdit.Properties.Items.AddRange(new object[] { "Tak", "Nie", "Warunkowo" });
            odliczeniaEdit.SelectedIndex = 0;
            mainPanel.Controls.Add(odliczeniaEdit);
            mainPanel.Controls.Add(definicjaEdit);
            mainPanel.Controls.Add(radioImportGroup);
            ClientSize = new System.Drawing.Size(420, 220);
            Name = "ImportEnovaOptionsDlg";
            Text = "Import dokumentów do enova";
        }
    }
}
