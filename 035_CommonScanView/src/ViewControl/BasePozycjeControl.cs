/*
 * Loads invoice lines from the document's XML into a grid, then copies a register line's category
 * onto the invoice lines read at the same scan position. InitView must run first; before it the
 * list is empty and ChangeCategory changes nothing. Each InitView call replaces the list, so
 * categories copied earlier are dropped with it.
 */
using Common.Optima.Classes;
using Common.Scan.Items;
using DalreFen.DaneFaktury;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.ViewControl
{
    /// <summary>
    /// Pozycje faktury odczytane przez OCR (z XML dokumentu) z kategorią każdej pozycji.
    /// </summary>
    public class BasePozycjeControl : XtraUserControl
    {
        private readonly GridControl pozycjeGrid;
        private readonly GridView pozycjeView;
        /// <summary>
        /// Starts as an empty list, so ChangeCategory can loop over it safely even when InitView
        /// has not run yet.
        /// </summary>
        private List<NrPozycjiClass> pozycje = new List<NrPozycjiClass>();

        public BasePozycjeControl()
        {
            pozycjeGrid = new GridControl { Name = "pozycjeGrid", Dock = DockStyle.Fill };
            pozycjeView = new GridView(pozycjeGrid) { Name = "pozycjeView" };
            pozycjeGrid.MainView = pozycjeView;
            Controls.Add(pozycjeGrid);
            Name = "BasePozycjeControl";
        }

        public ScanViewParams ViewParams { get; private set; }

        /// <summary>
        /// Wczytuje pozycje z XML dokumentu (pusta lista, gdy dokument nie ma XML).
        /// </summary>
        public void InitView(ScanViewParams p)
        {
            ViewParams = p;
            // Reset before parsing, so a document without XML or without invoice lines leaves an
            // empty grid instead of the previous document's lines.
            pozycje = new List<NrPozycjiClass>();
            if (!string.IsNullOrEmpty(p?.DaneFaktury?.Xml))
            {
                var faktura = Faktura.DeserializeXml(p.DaneFaktury.Xml);
                if (faktura?.PozycjeFvat?.PozycjaNr != null)
                    pozycje = faktura.PozycjeFvat.PozycjaNr.Where(q => q != null).ToList();
            }
            pozycjeGrid.DataSource = pozycje;
        }

        /// <summary>
        /// Przenosi kategorię pozycji rejestru na pozycję faktury odczytaną z tego samego miejsca skanu.
        /// </summary>
        public void ChangeCategory(PozycjaClass item)
        {
            if (item?.PositionItem == null)
                return;
            var p = item.PositionItem;
            foreach (var poz in pozycje)
            {
                var q = poz.GetPositionItem();
                // A match needs the same page and exactly equal X and Y. Every invoice line at
                // that spot gets the category, and a line off by any coordinate gets none.
                if (q != null && q.PageNr == p.PageNr && q.X == p.X && q.Y == p.Y)
                {
                    poz.Kategoria = item.Kategoria;
                    poz.KategoriaOpis = item.KategoriaOpis;
                }
            }
            pozycjeView.RefreshData();
        }
    }
}
