/*
 * Builds the handover protocol as label/value rows: fixed header rows, then one numbered row per
 * document, then the document count. A missing client gives empty name and NIP rows.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace Common.CRM.View.Reports
{
    /// <summary>Protokół przekazania dokumentów: strony, okres i lista dokumentów.</summary>
    public class ProtokolPrzekazDokReport : XtraReport
    {
        public ProtokolPrzekazDokReport(ProtokolPrzekazDokParams p)
        {
            DisplayName = "Protokół przekazania dokumentów";
            Name = nameof(ProtokolPrzekazDokReport);
            var rows = new List<PozycjaRaportu>
            {
                new PozycjaRaportu("Data", p.Data.ToString("dd.MM.yyyy")),
                new PozycjaRaportu("Klient", p.Klient?.Nazwa),
                new PozycjaRaportu("NIP", p.Klient?.NIP),
                new PozycjaRaportu("Okres", p.Okres),
                new PozycjaRaportu("Przekazujący", p.Przekazujacy),
                new PozycjaRaportu("Odbierający", p.Odbierajacy)
            };
            // Numbering starts at 1: the list ["faktury", "umowa"] gives rows "1." faktury and
            // "2." umowa.
            rows.AddRange(p.Dokumenty.Select((d, i) => new PozycjaRaportu((i + 1) + ".", d)));
            // The count row follows the document rows and equals the number of numbered rows above
            // it.
            rows.Add(new PozycjaRaportu("Liczba dokumentów", p.Dokumenty.Count.ToString()));
            DataSource = rows;
        }
    }
}
