/*
 * Flattens debtors and delay totals into one list of printable rows and hands it to the report.
 * Setting DataSource stores the debtors, and setting objectDataSource2's data source stores the
 * delay totals. Each of these triggers Wiersze, which rebuilds all rows from both, so the two can
 * be set in either order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using TelteVia.Reports.Items;

namespace TelteVia.Reports
{
    /// <summary>
    /// Raport "Lista dłużników": dłużnicy z ich pozycjami (DataSource) i sumy brutto według
    /// zwłoki do wykresu (objectDataSource2). Drukuje faktury dłużnika (daty, dni po terminie,
    /// kwota) z jego danymi i sumę dłużnika, na końcu sumy według zwłoki i razem.
    /// </summary>
    public class DluznicyReport : XtraReport
    {
        /// <summary>
        /// Public so the caller can assign the chart's delay totals; a data source that is not
        /// ChartItem items counts as no totals.
        /// </summary>
        public BindingSource objectDataSource2;
        private IEnumerable<DluznikItem> dluznicy;

        public DluznicyReport()
        {
            objectDataSource2 = new BindingSource();
            objectDataSource2.DataSourceChanged += (s, e) => Wiersze();
            Name = "DluznicyReport";
            DisplayName = "Lista dłużników";
        }

        /// <summary>Dłużnicy (DluznikItem) z pozycjami; drukowane są ich wiersze.</summary>
        public new object DataSource
        {
            get { return dluznicy; }
            set
            {
                // Anything that is not an IEnumerable of DluznikItem becomes null and prints no
                // debtor rows.
                dluznicy = value as IEnumerable<DluznikItem>;
                Wiersze();
            }
        }

        private void Wiersze()
        {
            // Rows are rebuilt from scratch on every call, so nothing from an earlier data source
            // remains.
            var wiersze = new List<WierszDluznika>();
            foreach (var d in dluznicy ?? Enumerable.Empty<DluznikItem>())
            {
                wiersze.AddRange(d.Pozycje.Select(p => new WierszDluznika
                {
                    Dluznik = d.NazwaKnt,
                    Nip = d.NipKnt,
                    Opiekun = d.Opiekun,
                    Faktura = p.NumerFaktury,
                    DataWystawienia = p.DataWystawienia,
                    TerminPlatnosci = p.TerminPlatnosci,
                    DniPoTerminie = p.DniPoTerminie.ToString(),
                    Brutto = p.Brutto.ToString("N2")
                }));
                // A debtor's total follows that debtor's invoices. For invoices of 100.00 and
                // 250.50 this row reads "Razem" with 350.50 and leaves the other columns empty; N2
                // formats with the current culture.
                wiersze.Add(new WierszDluznika { Dluznik = d.NazwaKnt, Faktura = "Razem", Brutto = d.Pozycje.Sum(p => p.Brutto).ToString("N2") });
            }
            var sumy = (objectDataSource2.DataSource as IEnumerable<ChartItem>)?.ToList() ?? new List<ChartItem>();
            // Each delay bucket adds a row labelled "Zwłoka " plus its Label, and a grand total
            // follows only when at least one bucket exists.
            wiersze.AddRange(sumy.Select(c => new WierszDluznika { Dluznik = "Zwłoka " + c.Label, Brutto = c.RazemBrutto.ToString("N2") }));
            if (sumy.Count > 0)
                wiersze.Add(new WierszDluznika { Dluznik = "Razem", Brutto = sumy.Sum(c => c.RazemBrutto).ToString("N2") });
            // The rows go to the base report's DataSource, which the new DataSource property
            // hides, so reading DataSource returns the debtors, not these rows.
            base.DataSource = wiersze;
        }

        /// <summary>Wiersz wydruku: faktura dłużnika, suma dłużnika albo suma zwłoki.</summary>
        public class WierszDluznika
        {
            /// <summary>
            /// DisplayName supplies the column captions; all values are preformatted strings.
            /// </summary>
            [DisplayName("Dłużnik")]
            public string Dluznik { get; set; } = string.Empty;

            [DisplayName("NIP")]
            public string Nip { get; set; } = string.Empty;

            public string Opiekun { get; set; } = string.Empty;

            [DisplayName("Faktura")]
            public string Faktura { get; set; } = string.Empty;

            [DisplayName("Wystawiona")]
            public string DataWystawienia { get; set; } = string.Empty;

            [DisplayName("Termin")]
            public string TerminPlatnosci { get; set; } = string.Empty;

            [DisplayName("Dni po terminie")]
            public string DniPoTerminie { get; set; } = string.Empty;

            [DisplayName("Brutto")]
            public string Brutto { get; set; } = string.Empty;
        }
    }
}
