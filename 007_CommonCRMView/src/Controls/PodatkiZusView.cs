/*
 * Taxes and ZUS tab with five client fields as BaseView rows. None is required, and BaseView
 * loads, checks and saves them. TempDateTime is only stored here; this tab's own code never reads
 * it, and it is hidden from designer serialization, so the form sets it at run time.
 */
using System;
using System.ComponentModel;

namespace Common.CRM.View.Controls
{
    /// <summary>
    /// Zakładka formularza klienta: podatki i ZUS.
    /// </summary>
    public class PodatkiZusView : BaseView
    {
        public override string ViewName => "Podatki i ZUS";

        /// <summary>Okres, dla którego zakładka pokazuje dane (ustawia formularz).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime TempDateTime { get; set; }

        public PodatkiZusView()
        {
            Pole("Zwolniony z VAT", nameof(Meltalix.DB.Model.Kontrahenci.ZwolnionyZVAT));
            Pole("JPK w innym programie", nameof(Meltalix.DB.Model.Kontrahenci.JpkInnyProgram));
            Pole("Płatność miesięczna", nameof(Meltalix.DB.Model.Kontrahenci.PlatnoscMs));
            Pole("Wystawiaj faktury automatycznie", nameof(Meltalix.DB.Model.Kontrahenci.WystawiajFakturyAuto));
            Pole("Definicja dokumentu faktury", nameof(Meltalix.DB.Model.Kontrahenci.DefDokumentuAutoFaktury));
        }
    }
}
