/*
 * Builds an annex to a client's contract as label/value rows in DataSource. A missing client,
 * office or contract signing date gives empty values, because PozycjaRaportu turns null into an
 * empty string. The parameter object itself must not be null.
 */
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraReports.UI;

namespace Common.CRM.View.Reports
{
    /// <summary>Aneks do umowy: umowa, strony i nowa opłata miesięczna od podanej daty.</summary>
    public class AneksReport : XtraReport
    {
        public AneksReport(AneksParams p)
        {
            DisplayName = "Aneks do umowy";
            Name = nameof(AneksReport);
            DataSource = new List<PozycjaRaportu>
            {
                new PozycjaRaportu("Data", p.Data.ToString("dd.MM.yyyy")),
                new PozycjaRaportu("Umowa z dnia", p.Klient?.DataPodpisaniaUmowy?.ToString("dd.MM.yyyy")),
                new PozycjaRaportu("Biuro", p.Biuro?.Nazwa),
                new PozycjaRaportu("NIP biura", p.Biuro?.NIP),
                new PozycjaRaportu("Klient", p.Klient?.Nazwa),
                new PozycjaRaportu("NIP klienta", p.Klient?.NIP),
                new PozycjaRaportu("Adres klienta", p.Klient?.Adres),
                new PozycjaRaportu("Obowiązuje od", p.DataOd.ToString("dd.MM.yyyy")),
                new PozycjaRaportu("Opłata miesięczna", p.Kwota.ToString("N2", CultureInfo.GetCultureInfo("pl-PL")) + " zł"),
                new PozycjaRaportu("Pozostałe postanowienia", "bez zmian"),
                new PozycjaRaportu("Podpis biura", "........................................"),
                new PozycjaRaportu("Podpis klienta", "........................................")
            };
        }
    }
}
