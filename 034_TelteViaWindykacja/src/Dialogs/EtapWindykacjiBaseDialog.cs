/*
 * Edits one collection stage in memory. LoadForm copies Etap, or a new stage of the dialog's type,
 * into the fields; IsFormValid checks them; OnOkClick writes them back to the same object and
 * calls SaveItem, which subclasses override to add their own fields. The dialog's TypDzialania
 * decides in the constructor which fields are shown, and only the shown fields are read and
 * written.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.Functions;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace TelteVia.Windykacja.Dialogs
{
    /// <summary>
    /// Etap schematu windykacji: kod, nazwa, termin (dni po terminie płatności), szablon wiadomości
    /// (dla e-mail i SMS; inne etapy go ukrywają), temat e-maila i zadanie CRM. Etap zmienia się
    /// dopiero po OK; zapisuje go okno schematu.
    /// </summary>
    public class EtapWindykacjiBaseDialog : BaseOkCancelDialog
    {
        protected PanelControl panelControl1;
        protected TextEdit kodEdit;
        protected TextEdit nazwaEdit;
        protected TextEdit typEdit;
        protected SpinEdit dniPoEdit;
        protected ComboBoxEdit szablonEdit;
        protected TextEdit tematEdit;
        protected CheckEdit zadanieCrmEdit;
        private Label szablonLabel;
        private Label tematLabel;
        private readonly TypDzialania typ;

        public EtapWindykacji Etap { get; set; }

        /// <summary>
        /// Without an argument the dialog is for a Dluznik stage, so the template and subject rows
        /// are hidden.
        /// </summary>
        public EtapWindykacjiBaseDialog() : this(TypDzialania.Dluznik)
        {
        }

        public EtapWindykacjiBaseDialog(TypDzialania typ)
        {
            this.typ = typ;
            panelControl1 = new PanelControl { Name = "panelControl1", Dock = DockStyle.Top, Height = 40 };
            kodEdit = new TextEdit { Name = "kodEdit" };
            nazwaEdit = new TextEdit { Name = "nazwaEdit" };
            typEdit = new TextEdit { Name = "typEdit", ReadOnly = true };
            // Days may be negative, from -365 up to 3650; OnOkClick stores the value as an int.
            dniPoEdit = new SpinEdit { Name = "dniPoEdit", Minimum = -365, Maximum = 3650 };
            szablonEdit = new ComboBoxEdit { Name = "szablonEdit", DisplayMember = "Nazwa" };
            tematEdit = new TextEdit { Name = "tematEdit" };
            zadanieCrmEdit = new CheckEdit { Name = "zadanieCrmEdit", Text = "Utwórz zadanie CRM" };

            panelControl1.Controls.Add(new Label { Text = "Typ etapu", Location = new Point(Uklad.Lewa, 13), AutoSize = true });
            typEdit.Location = new Point(Uklad.Pole, 10);
            typEdit.Width = 200;
            panelControl1.Controls.Add(typEdit);
            mainPanel.Controls.Add(panelControl1);

            Uklad.Wiersz(mainPanel, "Kod", kodEdit, 50, 300);
            Uklad.Wiersz(mainPanel, "Nazwa", nazwaEdit, 80, 400);
            Uklad.Wiersz(mainPanel, "Dni po terminie", dniPoEdit, 110, 80);
            // The labels are kept so these rows can be hidden together with their editors.
            szablonLabel = Uklad.Wiersz(mainPanel, "Szablon wiadomości", szablonEdit, 140, 400);
            tematLabel = Uklad.Wiersz(mainPanel, "Temat wiadomości", tematEdit, 170, 400);
            zadanieCrmEdit.Location = new Point(Uklad.Pole, 200);
            zadanieCrmEdit.AutoSize = true;
            mainPanel.Controls.Add(zadanieCrmEdit);
            ClientSize = new Size(580, 300);
            Text = "Etap windykacji";

            // SMS stages keep the template but lose the subject; every type other than Email and
            // SMS loses both.
            if (typ != TypDzialania.Email && typ != TypDzialania.SMS)
            {
                HideSzablonEdit();
            }
            if (typ != TypDzialania.Email)
            {
                tematLabel.Visible = false;
                tematEdit.Visible = false;
            }
        }

        /// <summary>Etap bez szablonu wiadomości: pole szablonu znika.</summary>
        protected void HideSzablonEdit()
        {
            szablonLabel.Visible = false;
            szablonEdit.Visible = false;
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            if (Etap == null)
            {
                Etap = new EtapWindykacji { Typ = typ };
            }
            // A caption already put in typEdit is kept; otherwise it shows the description of the
            // stage's type.
            if (string.IsNullOrEmpty(typEdit.Text))
            {
                typEdit.Text = Tools.DescriptionAttr(Etap.Typ);
            }
            kodEdit.Text = Etap.Kod;
            nazwaEdit.Text = Etap.Nazwa;
            dniPoEdit.Value = Etap.Termin;
            tematEdit.Text = Etap.Temat;
            zadanieCrmEdit.Checked = Etap.ZadanieCRM;

            if (szablonEdit.Visible && Context != null)
            {
                // Only active templates of the dialog's type are offered. The stage's current
                // template is added when it is missing, for example an inactive one, so it still
                // shows as selected.
                List<SzablonWindykacji> szablony = Context.DbSession.Query<SzablonWindykacji>()
                    .Where(q => q.Typ == typ && !q.Nieaktywny).ToList();
                if (Etap.SzablonWiadomosci != null && !szablony.Contains(Etap.SzablonWiadomosci))
                {
                    szablony.Add(Etap.SzablonWiadomosci);
                }
                szablonEdit.Properties.Items.AddRange(szablony.ToArray());
                szablonEdit.EditValue = Etap.SzablonWiadomosci;
            }
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrWhiteSpace(kodEdit.Text))
                m_ErrorProvider.SetError(kodEdit, "Wpisz kod etapu");
            if (string.IsNullOrWhiteSpace(nazwaEdit.Text))
                m_ErrorProvider.SetError(nazwaEdit, "Wpisz nazwę etapu");
            // All failed checks are marked at once; the template check applies only while its
            // field is shown.
            if (szablonEdit.Visible && !(szablonEdit.EditValue is SzablonWindykacji))
                m_ErrorProvider.SetError(szablonEdit, "Wybierz szablon wiadomości");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            // The same Etap object is changed, so when it came from the caller, the caller sees
            // the new values right away.
            Etap.Kod = kodEdit.Text.Trim();
            Etap.Nazwa = nazwaEdit.Text.Trim();
            Etap.Termin = (int)dniPoEdit.Value;
            Etap.ZadanieCRM = zadanieCrmEdit.Checked;
            // Hidden fields are not written back, so a stage keeps its earlier Temat or template
            // when its type hides them.
            if (tematEdit.Visible)
            {
                Etap.Temat = tematEdit.Text;
            }
            if (szablonEdit.Visible)
            {
                // IsFormValid has already required a SzablonWindykacji here.
                Etap.SzablonWiadomosci = (SzablonWindykacji)szablonEdit.EditValue;
            }
            // Runs after the common fields are written and before the result is set, so overrides
            // see the stage already filled.
            SaveItem();
            DialogResult = DialogResult.OK;
        }

        /// <summary>Ustawia to, co dany rodzaj etapu dodaje; bez nadpisania: typ etapu.</summary>
        protected virtual void SaveItem()
        {
            // Overrides that do not call this leave Typ as LoadForm or the caller set it.
            Etap.Typ = typ;
        }
    }
}
