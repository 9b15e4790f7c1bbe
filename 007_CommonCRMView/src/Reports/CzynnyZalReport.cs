/*
 * Builds the label/value rows of a notice about a declaration not filed on time. Each subclass
 * passes the declaration's name in the form that fits inside the sentence in the "Treść" row. The
 * report text uses that argument, not p.Deklaracja. Name is the runtime type name, so each
 * subclass gets its own report name.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace Common.CRM.View.Reports
{
    /// <summary>
    /// Zawiadomienie o czynnym żalu (art. 16 KKS) za niezłożoną w terminie deklarację.
    /// </summary>
    public abstract class CzynnyZalReport : XtraReport
    {
        protected CzynnyZalReport(CzynnyZalParam p, string deklaracja)
        {
            DisplayName = "Czynny żal - " + deklaracja;
            Name = GetType().Name;
            var k = p.Klient;
            DataSource = new List<PozycjaRaportu>
            {
                new PozycjaRaportu("Miejscowość, data", p.Miejscowosc + ", " + p.DataPisma.ToString("dd.MM.yyyy")),
                new PozycjaRaportu("Podatnik", k?.Nazwa),
                new PozycjaRaportu("NIP", k?.NIP),
                new PozycjaRaportu("Adres", k?.Adres),
                new PozycjaRaportu("Urząd skarbowy", p.UrzadSkarbowy),
                new PozycjaRaportu("Treść", "Na podstawie art. 16 Kodeksu karnego skarbowego zawiadamiam o niezłożeniu w terminie " +
                                            deklaracja + " za okres " + p.Okres.ToString("MM.yyyy") + "."),
                new PozycjaRaportu("Przyczyna", p.Przyczyna),
                new PozycjaRaportu("Deklaracja złożona", p.DataZlozenia.ToString("dd.MM.yyyy")),
                new PozycjaRaportu("Podpis", "........................................")
            };
        }
    }

    public class CzynnyZalJpkReport : CzynnyZalReport
    {
        public CzynnyZalJpkReport(CzynnyZalParam p) : base(p, "pliku JPK_V7")
        {
        }
    }

    public class CzynnyZalPit36Report : CzynnyZalReport
    {
        public CzynnyZalPit36Report(CzynnyZalParam p) : base(p, "zeznania PIT-36")
        {
        }
    }

    public class CzynnyZalVatEuReport : CzynnyZalReport
    {
        public CzynnyZalVatEuReport(CzynnyZalParam p) : base(p, "informacji podsumowującej VAT-UE")
        {
        }
    }
}
