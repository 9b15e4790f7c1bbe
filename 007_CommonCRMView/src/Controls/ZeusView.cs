/*
 * ZUS tab of the client form: the constructor adds four fields bound to Kontrahenci properties,
 * three Zeus settings for sending and for SMS or e-mail notices, plus the KEDU folder.
 */
namespace Common.CRM.View.Controls
{
    /// <summary>
    /// Zakładka formularza klienta: ZUS.
    /// </summary>
    public class ZeusView : BaseView
    {
        public override string ViewName => "ZUS";

        public ZeusView()
        {
            Pole("Wysyłka ZUS", nameof(Meltalix.DB.Model.Kontrahenci.ZeusEnable));
            Pole("Powiadomienia SMS", nameof(Meltalix.DB.Model.Kontrahenci.ZeusWysylajSMS));
            Pole("Powiadomienia e-mail", nameof(Meltalix.DB.Model.Kontrahenci.ZeusWysylajEmail));
            Pole("Folder KEDU", nameof(Meltalix.DB.Model.Kontrahenci.KeduFolder));
        }
    }
}
