/*
 * Adds a footer field to the shared template dialog and maps the e-mail template's HTML body and
 * footer to and from the form. The base class does the loading, validation and saving.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.Enums;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace TelteVia.Windykacja.Dialogs
{
    /// <summary>
    /// Szablon wiadomości e-mail: treść HTML i stopka HTML (tak je wysyła etap e-mail); treść
    /// zapisywana jest też jako Tresc, którą pokazuje lista szablonów.
    /// </summary>
    public class SzablonEmailDialog : SzablonWindykacjiBaseDialog
    {
        private readonly MemoEdit stopkaEdit;

        public SzablonEmailDialog(SzablonWindykacji szablon, List<string> szablon_values)
            : base(TypDzialania.Email, szablon, szablon_values)
        {
            Text = "Szablon wiadomości e-mail";
            stopkaEdit = new MemoEdit { Name = "stopkaEdit", Multiline = true, Location = new Point(Uklad.Lewa, 350), Size = new Size(480, 80) };
            mainPanel.Controls.Add(new Label { Text = "Stopka", Location = new Point(Uklad.Lewa, 330), AutoSize = true });
            mainPanel.Controls.Add(stopkaEdit);
            ClientSize = new Size(680, 520);
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // A new template has no Szablon, so the footer starts empty.
            stopkaEdit.Text = Szablon?.StopkaHTML;
        }

        protected override string Tresc(SzablonWindykacji szablon)
        {
            // Falls back to the plain Tresc when TrescHTML is null or empty, so a template that
            // holds only plain text opens with that text.
            return string.IsNullOrEmpty(szablon.TrescHTML) ? szablon.Tresc : szablon.TrescHTML;
        }

        protected override void ZapiszTresc(SzablonWindykacji szablon)
        {
            // The HTML fields and the plain fields receive the same text, so any different plain
            // body or footer is overwritten.
            szablon.TrescHTML = trescEdit.Text;
            szablon.Tresc = trescEdit.Text;
            szablon.StopkaHTML = stopkaEdit.Text;
            szablon.Stopka = stopkaEdit.Text;
        }
    }
}
