/*
 * Converts an amount in a foreign currency to PLN. On "Oblicz" the inputs are validated, the rate
 * for the chosen code and date is fetched from NBPRestApi, and the product is rounded to two
 * places and shown with the rate's date and table number. Kurs and KwotaPln are exposed to the
 * caller; a failure clears KwotaPln and both output fields and shows the error.
 */
using System;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Business.ExternalApiResults;
using Meltalix.Business.RESTApi;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Przelicznik walut: kwota w walucie obcej przeliczona na złote po kursie średnim NBP
    /// (tabela A) z wybranego dnia, a gdy w tym dniu kursu nie ogłoszono, z ostatniego
    /// wcześniejszego dnia (NBPRestApi). Wynik zaokrąglony do grosza.
    /// </summary>
    public class PrzelicznikWalutDialog : BaseDialog
    {
        private SpinEdit kwotaEdit;
        private ComboBoxEdit walutaEdit;
        private DateEdit dataEdit;
        private SimpleButton obliczButton;
        private LabelControl kursLabel;
        private TextEdit wynikEdit;

        public NBPApiResult Kurs { get; private set; }

        public decimal? KwotaPln { get; private set; }

        public PrzelicznikWalutDialog()
        {
            InitializeComponent();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // The combo lists WALUTY, but typed text is accepted too: any three-letter code passes
            // validation.
            walutaEdit.Properties.Items.AddRange(KursyWalutYesNoDialog.WALUTY);
            walutaEdit.EditValue = KursyWalutYesNoDialog.WALUTY[0];
            dataEdit.EditValue = DateTime.Today;
        }

        private void ObliczButton_Click(object sender, EventArgs e)
        {
            m_ErrorProvider.ClearErrors();
            // Input is normalized before validation, e.g. " usd" becomes "USD"; a null Text is
            // treated as empty.
            string waluta = (walutaEdit.Text ?? string.Empty).Trim().ToUpperInvariant();
            if (kwotaEdit.Value <= 0)
                m_ErrorProvider.SetError(kwotaEdit, "Podaj kwotę do przeliczenia");
            if (waluta.Length != 3)
                m_ErrorProvider.SetError(walutaEdit, "Podaj trzyliterowy kod waluty");
            if (dataEdit.EditValue == null)
                m_ErrorProvider.SetError(dataEdit, "Podaj datę kursu");
            // All three checks run first, so every bad field is marked before the method returns.
            if (m_ErrorProvider.HasErrors)
                return;

            try
            {
                using (var api = new NBPRestApi())
                {
                    Kurs = api.GetKursFromDate(waluta, dataEdit.DateTime.Date);
                }
                // For example, 100.00 at 4.0123 gives 401.23; a midpoint such as 12.345 is rounded
                // away from zero to 12.35.
                KwotaPln = Math.Round(kwotaEdit.Value * Kurs.Kurs, 2, MidpointRounding.AwayFromZero);
                kursLabel.Text = $"Kurs {waluta} z dnia {Kurs.Data:yyyy-MM-dd} (tabela {Kurs.NrTabeli}): {Kurs.Kurs:0.0000}";
                wynikEdit.Text = KwotaPln.Value.ToString("N2") + " PLN";
            }
            catch (Exception ex)
            {
                // KwotaPln is cleared so the caller never reads an amount that no longer matches
                // the shown inputs.
                KwotaPln = null;
                kursLabel.Text = string.Empty;
                wynikEdit.Text = string.Empty;
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// The panel is built by hand, unlike the OK/Cancel dialogs; the Oblicz row has a fixed
        /// height of 26 and the result box is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            var panel = new PanelControl { Name = "mainPanel", Dock = DockStyle.Fill };
            var table = DialogLayout.Create(panel);
            kwotaEdit = DialogLayout.AddRow(table, "Kwota:", new SpinEdit { Name = "kwotaEdit", DecimalPlaces = 2, Maximum = 999999999999m });
            walutaEdit = DialogLayout.AddRow(table, "Waluta:", new ComboBoxEdit { Name = "walutaEdit" });
            dataEdit = DialogLayout.AddRow(table, "Data kursu:", new DateEdit { Name = "dataEdit" });
            obliczButton = DialogLayout.AddRow(table, "", new SimpleButton { Name = "obliczButton", Text = "Oblicz" }, 26);
            obliczButton.ImageOptions.Image = Properties.Resources.oblicz__przycisk_Meltalix;
            obliczButton.Click += ObliczButton_Click;
            kursLabel = DialogLayout.AddRow(table, "Kurs NBP:", new LabelControl { Name = "kursLabel", AutoSize = false });
            wynikEdit = DialogLayout.AddRow(table, "Kwota w PLN:", new TextEdit { Name = "wynikEdit", ReadOnly = true });
            Controls.Add(panel);
            panel.BringToFront();
            Name = "PrzelicznikWalutDialog";
            Text = Meltalix.Lang.MainLang.PrzelicznikWalut;
            ClientSize = new System.Drawing.Size(520, 260);
        }
    }
}
