/*
 * Utility tab of the client form: its constructor adds seven fields bound to Kontrahenci
 * properties holding e-ZLA, PFRON and KSeF access data and the collection e-mail address, using
 * the same Pole helper as the other client tabs.
 */
namespace Common.CRM.View.Controls
{
    /// <summary>
    /// Zakładka formularza klienta: Użytkowe.
    /// </summary>
    public class UzytkoweView : BaseView
    {
        public override string ViewName => "Użytkowe";

        public UzytkoweView()
        {
            Pole("Login e-ZLA", nameof(Meltalix.DB.Model.Kontrahenci.LoginEZLA));
            Pole("Hasło e-ZLA", nameof(Meltalix.DB.Model.Kontrahenci.HasloELZA));
            Pole("Hasło ZIP e-ZLA", nameof(Meltalix.DB.Model.Kontrahenci.HasloZipELZA));
            Pole("Login PFRON", nameof(Meltalix.DB.Model.Kontrahenci.LoginPFRON));
            Pole("Hasło PFRON", nameof(Meltalix.DB.Model.Kontrahenci.HasloPFRON));
            Pole("Token KSeF", nameof(Meltalix.DB.Model.Kontrahenci.KsefToken));
            Pole("E-mail windykacji", nameof(Meltalix.DB.Model.Kontrahenci.WindykacjaEmail));
        }
    }
}
