/*
 * Biuro tab with eight client fields as BaseView rows. Each property's type decides its editor,
 * and BaseView handles load, validation and save. No field is marked required, so ValidateForm
 * reports no errors for this tab.
 */
namespace Common.CRM.View.Controls
{
    /// <summary>
    /// Zakładka formularza klienta: Biuro.
    /// </summary>
    public class BiuroView : BaseView
    {
        public override string ViewName => "Biuro";

        public BiuroView()
        {
            Pole("Nazwa firmy w programie FK", nameof(Meltalix.DB.Model.Kontrahenci.OptimaLogin));
            Pole("Folder dokumentów", nameof(Meltalix.DB.Model.Kontrahenci.FolderDokumentow));
            Pole("Kod w bazie biura", nameof(Meltalix.DB.Model.Kontrahenci.BazaBiuraKod));
            Pole("Dzień dostarczenia dokumentów", nameof(Meltalix.DB.Model.Kontrahenci.DzienDostarczeniaDok));
            Pole("Data podpisania umowy", nameof(Meltalix.DB.Model.Kontrahenci.DataPodpisaniaUmowy));
            Pole("Aktywny", nameof(Meltalix.DB.Model.Kontrahenci.Aktywny));
            Pole("Skanuje sprzedaż", nameof(Meltalix.DB.Model.Kontrahenci.ScanSale));
            Pole("EVA", nameof(Meltalix.DB.Model.Kontrahenci.EvaEnable));
        }
    }
}
