/*
 * Base dialog for a new schema code. CopySchematDialog asks for the code alone;
 * NewSchematWindDialog adds a name row filled with the given name. The caller reads the trimmed
 * Kod and Nazwa after OK.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace TelteVia.Windykacja.Dialogs
{
    /// <summary>
    /// Kod (i nazwa) schematu windykacji, który ma powstać: kod nie może być pusty ani zajęty,
    /// bo kod schematu jest w bazie unikalny.
    /// </summary>
    public class SchematKodDialog : BaseOkCancelDialog
    {
        private readonly TextEdit kodEdit;
        private readonly TextEdit nazwaEdit;

        public string Kod => kodEdit.Text.Trim();

        public string Nazwa => nazwaEdit.Text.Trim();

        protected SchematKodDialog(string tytul, string nazwa, bool z_nazwa)
        {
            Text = tytul;
            kodEdit = new TextEdit { Name = "kodEdit" };
            // The name editor always exists. With z_nazwa false it is never added to the panel, so
            // its Parent stays null.
            nazwaEdit = new TextEdit { Name = "nazwaEdit", Text = nazwa };
            Uklad.Wiersz(mainPanel, "Kod schematu", kodEdit, 20, 300);
            if (z_nazwa)
            {
                Uklad.Wiersz(mainPanel, "Nazwa schematu", nazwaEdit, 50, 300);
            }
            // The window is 30 pixels taller when the name row is shown.
            ClientSize = new Size(480, z_nazwa ? 160 : 130);
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            string kod = Kod;
            // The code is checked against schemas of every type, not only one type.
            if (string.IsNullOrEmpty(kod))
                m_ErrorProvider.SetError(kodEdit, "Wpisz kod schematu");
            else if (Context.DbSession.Query<SchematWindykacji>().Any(q => q.Kod == kod))
                m_ErrorProvider.SetError(kodEdit, "Schemat o tym kodzie już istnieje");
            // A null Parent marks the name row as absent, so CopySchematDialog never requires a
            // name.
            if (nazwaEdit.Parent != null && string.IsNullOrEmpty(Nazwa))
                m_ErrorProvider.SetError(nazwaEdit, "Wpisz nazwę schematu");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Kod kopii schematu.</summary>
    public class CopySchematDialog : SchematKodDialog
    {
        /// <summary>
        /// The empty name only fills the editor that is never shown.
        /// </summary>
        public CopySchematDialog() : base("Kopiuj schemat windykacji", string.Empty, false)
        {
        }
    }

    /// <summary>Kod i nazwa importowanego schematu, gdy jego kod jest pusty albo zajęty.</summary>
    public class NewSchematWindDialog : SchematKodDialog
    {
        public NewSchematWindDialog(string nazwa) : base("Nowy kod schematu windykacji", nazwa, true)
        {
        }
    }
}
