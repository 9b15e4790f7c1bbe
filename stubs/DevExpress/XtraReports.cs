// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraReports.UI: a report over a data source and the tool that previews it; the
// preview prints the report's name and the rows of its data source.
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A report: what it prints comes from DataSource.</summary>
    public class XtraReport : Component
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string DisplayName { get; set; }
        public string Name { get; set; }

        /// <summary>Writes the pages the preview shows into a PDF file, their text as text.</summary>
        public void ExportToPdf(string path)
        {
            new ReportPrintTool(this).ExportToPdf(path);
        }
    }

    /// <summary>Previews or prints one report.</summary>
    public class ReportPrintTool
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
        }

        public void ShowPreview()
        {
            Link().ShowPreview();
        }

        public void Print()
        {
            Link().Print();
        }

        internal void ExportToPdf(string path)
        {
            using (var doc = new PdfSharp.Pdf.PdfDocument())
            {
                Link().ExportToPdf(doc);
                doc.Save(path);
            }
        }

        private PrintableComponentLink Link()
        {
            var source = report.DataSource;
            if (source != null && !string.IsNullOrEmpty(report.DataMember))
            {
                source = System.Windows.Forms.ListBindingHelper.GetList(source, report.DataMember);
            }
            var link = new PrintableComponentLink(new PrintingSystem()) { Component = source };
            link.CreateReportHeaderArea += (s, e) =>
            {
                var title = report.DisplayName ?? report.Name ?? report.GetType().Name;
                var brick = e.Graph.DrawString(title, Color.Black, new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 40), BorderSide.None);
                brick.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
            };
            link.CreateDocument();
            return link;
        }
    }
}
