/*
 * Builds a confirmation that documents were received from a client, as label/value rows. All
 * values come straight from the arguments, except the date, which is today at the moment the
 * report is constructed.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace Common.CRM.View.Reports
{
    /// <summary>Potwierdzenie odbioru dokumentów od klienta (PDF wysyłany klientowi).</summary>
    public class PotwierdzenieOdbioruDokumentow : XtraReport
    {
        public PotwierdzenieOdbioruDokumentow(string okres, string klient, bool kompletne, int ilosc, string operatorNazwa, string uwagi)
        {
            DisplayName = "Potwierdzenie odbioru dokumentów";
            Name = nameof(PotwierdzenieOdbioruDokumentow);
            DataSource = new List<PozycjaRaportu>
            {
                new PozycjaRaportu("Data", DateTime.Today.ToString("dd.MM.yyyy")),
                new PozycjaRaportu("Klient", klient),
                new PozycjaRaportu("Okres", okres),
                new PozycjaRaportu("Liczba dokumentów", ilosc.ToString()),
                new PozycjaRaportu("Dokumenty kompletne", kompletne ? "Tak" : "Nie"),
                new PozycjaRaportu("Uwagi", uwagi),
                new PozycjaRaportu("Przyjął", operatorNazwa)
            };
        }
    }
}
