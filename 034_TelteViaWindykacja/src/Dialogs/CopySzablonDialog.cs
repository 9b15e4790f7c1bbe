/*
 * Asks for the name of a template copy and checks it against the database before OK is allowed;
 * the caller reads Nazwa after DialogResult.OK.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace TelteVia.Windykacja.Dialogs
{
    /// <summary>Nazwa kopii szablonu; nazwa nie może być pusta ani zajęta przez szablon tego samego typu.</summary>
    public class CopySzablonDialog : BaseOkCancelDialog
    {
        private readonly TypDzialania typ;
        private readonly TextEdit nazwaEdit;

        public string Nazwa => nazwaEdit.Text.Trim();

        public CopySzablonDialog(TypDzialania typ)
        {
            this.typ = typ;
            Text = "Kopiuj szablon";
            nazwaEdit = new TextEdit { Name = "nazwaEdit" };
            Uklad.Wiersz(mainPanel, "Nazwa nowego szablonu", nazwaEdit, 20, 300);
            ClientSize = new Size(480, 130);
        }

        protected override bool IsFormValid()
        {
            // Errors from an earlier OK attempt are cleared first, so only the current ones decide
            // the result.
            m_ErrorProvider.ClearErrors();
            // The trimmed name is checked only among templates of the same TypDzialania, so the
            // same name under another type passes.
            string nazwa = Nazwa;
            if (string.IsNullOrEmpty(nazwa))
                m_ErrorProvider.SetError(nazwaEdit, "Wpisz nazwę szablonu");
            else if (Context.DbSession.Query<SzablonWindykacji>().Any(q => q.Typ == typ && q.Nazwa == nazwa))
                m_ErrorProvider.SetError(nazwaEdit, "Szablon o tej nazwie już istnieje");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
