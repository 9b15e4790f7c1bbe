/*
 * Registration-data tab of the client form, built entirely in the constructor. It adds one
 * labelled field per Kontrahenci property through the base Pole helper, in on-screen order: name,
 * tax and register numbers, address parts, phone and e-mail.
 */
namespace Common.CRM.View.Controls
{
    /// <summary>
    /// Zakładka formularza klienta: Dane rejestrowe.
    /// </summary>
    public class RejestryEwidencjeViewControl : BaseView
    {
        public override string ViewName => "Dane rejestrowe";

        public RejestryEwidencjeViewControl()
        {
            // Only the Nazwa field passes true as a third Pole argument, and the rest call Pole
            // with two arguments. Property names come from nameof, so a renamed Kontrahenci
            // property fails the build here.
            Pole("Nazwa", nameof(Meltalix.DB.Model.Kontrahenci.Nazwa), true);
            Pole("NIP", nameof(Meltalix.DB.Model.Kontrahenci.NIP));
            Pole("REGON", nameof(Meltalix.DB.Model.Kontrahenci.Regon));
            Pole("KRS", nameof(Meltalix.DB.Model.Kontrahenci.Krs));
            Pole("Kraj", nameof(Meltalix.DB.Model.Kontrahenci.Kraj));
            Pole("Województwo", nameof(Meltalix.DB.Model.Kontrahenci.Wojewodztwo));
            Pole("Powiat", nameof(Meltalix.DB.Model.Kontrahenci.Powiat));
            Pole("Gmina", nameof(Meltalix.DB.Model.Kontrahenci.Gmina));
            Pole("Miejscowość", nameof(Meltalix.DB.Model.Kontrahenci.Miejscowosc));
            Pole("Ulica", nameof(Meltalix.DB.Model.Kontrahenci.Ulica));
            Pole("Nr domu", nameof(Meltalix.DB.Model.Kontrahenci.NrDomu));
            Pole("Nr lokalu", nameof(Meltalix.DB.Model.Kontrahenci.NrLokalu));
            Pole("Kod pocztowy", nameof(Meltalix.DB.Model.Kontrahenci.KodPocztowy));
            Pole("Poczta", nameof(Meltalix.DB.Model.Kontrahenci.Poczta));
            Pole("Telefon", nameof(Meltalix.DB.Model.Kontrahenci.Telefon));
            Pole("E-mail", nameof(Meltalix.DB.Model.Kontrahenci.Email));
        }
    }
}
