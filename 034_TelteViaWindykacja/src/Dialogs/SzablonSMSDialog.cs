/*
 * Edits an SMS template in the shared template dialog, showing and saving only the plain Tresc.
 */
using System.Collections.Generic;
using Common.Enums;
using Meltalix.DB.Model;

namespace TelteVia.Windykacja.Dialogs
{
    /// <summary>Szablon wiadomości SMS: zwykła treść (tak ją wysyła etap SMS).</summary>
    public class SzablonSMSDialog : SzablonWindykacjiBaseDialog
    {
        public SzablonSMSDialog(SzablonWindykacji szablon, List<string> szablon_values)
            : base(TypDzialania.SMS, szablon, szablon_values)
        {
            Text = "Szablon wiadomości SMS";
        }

        protected override string Tresc(SzablonWindykacji szablon)
        {
            return szablon.Tresc;
        }

        protected override void ZapiszTresc(SzablonWindykacji szablon)
        {
            // The HTML body and footer are left untouched, so an edited template keeps whatever
            // they held.
            szablon.Tresc = trescEdit.Text;
        }
    }
}
