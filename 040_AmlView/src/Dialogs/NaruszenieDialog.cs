/*
 * Edits one entry of the personal-data breach register. LoadForm fills the editors from the passed
 * Naruszenie or, when it is null, sets today as the breach date. IsFormValid requires a breach
 * date, a place and, when "reported" is checked, a report date. OnOkClick copies the editors back
 * into the object, creates it with the logged-in user when it is null, and saves it through
 * DialogLayout.Zapisz. After OK the caller reads the saved object from Naruszenie.
 */
using System;
using System.Windows.Forms;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Wpis rejestru naruszeń ochrony danych osobowych. Nowe naruszenie dostaje zalogowanego
    /// użytkownika; zapis do bazy przy OK, edycja zmienia przekazany obiekt.
    /// </summary>
    public class NaruszenieDialog : BaseOkCancelDialog
    {
        private DateEdit dataNaruszeniaEdit;
        private TextEdit miejsceNaruszeniaEdit;
        private SpinEdit liczbaRekordowEdit;
        private MemoEdit kategoriaEdit;
        private MemoEdit charakterEdit;
        private MemoEdit konsekwencjeEdit;
        private MemoEdit zaradzenieEdit;
        private CheckEdit zgloszoneEdit;
        private DateEdit dataZgloszeniaEdit;
        private TextEdit miejsceZgloszeniaEdit;
        private MemoEdit przyczynyEdit;

        /// <summary>
        /// Null means a new entry; after a successful OK it holds the object that was created and
        /// saved.
        /// </summary>
        public Naruszenie Naruszenie { get; private set; }

        public NaruszenieDialog(Naruszenie naruszenie)
        {
            Naruszenie = naruszenie;
            InitializeComponent();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            if (Naruszenie == null)
            {
                dataNaruszeniaEdit.EditValue = DateTime.Today;
                // The report date starts empty, so checking "reported" without picking a date
                // fails validation.
                dataZgloszeniaEdit.EditValue = null;
                return;
            }

            dataNaruszeniaEdit.EditValue = Naruszenie.DataNaruszenia;
            miejsceNaruszeniaEdit.Text = Naruszenie.MiejsceNaruszenia;
            liczbaRekordowEdit.Value = Naruszenie.LiczbaRekordow;
            kategoriaEdit.Text = Naruszenie.Kategoria;
            charakterEdit.Text = Naruszenie.CharakterNaruszenia;
            konsekwencjeEdit.Text = Naruszenie.Konsekwencje;
            zaradzenieEdit.Text = Naruszenie.ZaradzenieNaruszen;
            zgloszoneEdit.Checked = Naruszenie.NaruszenieZgloszone;
            dataZgloszeniaEdit.EditValue = Naruszenie.DataZgloszenia;
            miejsceZgloszeniaEdit.Text = Naruszenie.MiejsceZgloszenia;
            przyczynyEdit.Text = Naruszenie.PrzyczynyOpozZgl;
        }

        protected override bool IsFormValid()
        {
            // Earlier errors are cleared first, and every check runs, so all current problems are
            // marked at once.
            m_ErrorProvider.ClearErrors();
            if (dataNaruszeniaEdit.EditValue == null)
                m_ErrorProvider.SetError(dataNaruszeniaEdit, "Data naruszenia jest wymagana");
            if (String.IsNullOrWhiteSpace(miejsceNaruszeniaEdit.Text))
                m_ErrorProvider.SetError(miejsceNaruszeniaEdit, "Miejsce naruszenia jest wymagane");
            // The report date is required only when the breach is marked as reported.
            if (zgloszoneEdit.Checked && dataZgloszeniaEdit.EditValue == null)
                m_ErrorProvider.SetError(dataZgloszeniaEdit, "Podaj datę zgłoszenia naruszenia");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // DialogResult becomes OK only when Zapisz returns true; otherwise the dialog stays
            // open with the edits still in the editors.
            if (DialogLayout.Zapisz(this, () =>
            {
                if (Naruszenie == null)
                    Naruszenie = new Naruszenie { User = Context.LoginUser };
                Naruszenie.DataNaruszenia = dataNaruszeniaEdit.DateTime;
                Naruszenie.MiejsceNaruszenia = miejsceNaruszeniaEdit.Text.Trim();
                // The cast drops any fractional part the spin editor holds.
                Naruszenie.LiczbaRekordow = (int)liczbaRekordowEdit.Value;
                Naruszenie.Kategoria = kategoriaEdit.Text;
                Naruszenie.CharakterNaruszenia = charakterEdit.Text;
                Naruszenie.Konsekwencje = konsekwencjeEdit.Text;
                Naruszenie.ZaradzenieNaruszen = zaradzenieEdit.Text;
                Naruszenie.NaruszenieZgloszone = zgloszoneEdit.Checked;
                // When "reported" is unchecked, null is stored even if the date editor still shows
                // a date, so no stale report date is kept.
                Naruszenie.DataZgloszenia = zgloszoneEdit.Checked ? (DateTime?)dataZgloszeniaEdit.DateTime : null;
                // Place fields are trimmed, while memo fields are stored exactly as typed.
                Naruszenie.MiejsceZgloszenia = miejsceZgloszeniaEdit.Text.Trim();
                Naruszenie.PrzyczynyOpozZgl = przyczynyEdit.Text;
                Context.DbSession.SaveOrUpdate(Naruszenie);
            }))
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The rows appear in the order they are added here; memo rows get a height of 48 instead
        /// of the default.
        /// </summary>
        private void InitializeComponent()
        {
            var table = DialogLayout.Create(mainPanel);
            dataNaruszeniaEdit = DialogLayout.AddRow(table, "Data naruszenia:", new DateEdit { Name = "dataNaruszeniaEdit" });
            miejsceNaruszeniaEdit = DialogLayout.AddRow(table, "Miejsce naruszenia:", new TextEdit { Name = "miejsceNaruszeniaEdit" });
            liczbaRekordowEdit = DialogLayout.AddRow(table, "Liczba rekordów:", new SpinEdit { Name = "liczbaRekordowEdit" });
            liczbaRekordowEdit.Maximum = int.MaxValue;
            kategoriaEdit = DialogLayout.AddRow(table, "Kategorie danych i osób:", new MemoEdit { Name = "kategoriaEdit" }, 48);
            charakterEdit = DialogLayout.AddRow(table, "Charakter naruszenia:", new MemoEdit { Name = "charakterEdit" }, 48);
            konsekwencjeEdit = DialogLayout.AddRow(table, "Możliwe konsekwencje:", new MemoEdit { Name = "konsekwencjeEdit" }, 48);
            zaradzenieEdit = DialogLayout.AddRow(table, "Środki zaradcze:", new MemoEdit { Name = "zaradzenieEdit" }, 48);
            zgloszoneEdit = DialogLayout.AddRow(table, "Naruszenie zgłoszone:", new CheckEdit { Name = "zgloszoneEdit", Text = "" });
            dataZgloszeniaEdit = DialogLayout.AddRow(table, "Data zgłoszenia:", new DateEdit { Name = "dataZgloszeniaEdit" });
            miejsceZgloszeniaEdit = DialogLayout.AddRow(table, "Miejsce zgłoszenia:", new TextEdit { Name = "miejsceZgloszeniaEdit" });
            przyczynyEdit = DialogLayout.AddRow(table, "Przyczyny opóźnienia zgłoszenia:", new MemoEdit { Name = "przyczynyEdit" }, 48);
            Name = "NaruszenieDialog";
            Text = "Naruszenie ochrony danych osobowych";
            ClientSize = new System.Drawing.Size(640, 620);
        }
    }
}
