// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraPdfViewer: a control that shows the pages of a PDF file, one under another. The
// pages are drawn by poppler's pdftoppm (Debian's poppler-utils) into pictures.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    public enum PdfZoomMode
    {
        Custom,
        ActualSize,
        PageLevel,
        FitToWidth
    }

    public enum PdfNavigationPaneVisibility
    {
        Default,
        Hidden,
        Collapsed,
        Expanded
    }

    public enum PdfCursorMode
    {
        SelectTool,
        HandTool,
        MarqueeZoom
    }

    /// <summary>Shows the pages of one PDF document, scaled as ZoomMode says.</summary>
    public class PdfViewer : UserControl
    {
        private readonly FlowLayoutPanel pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly List<Image> images = new List<Image>();
        private PdfZoomMode zoomMode = PdfZoomMode.PageLevel;

        public PdfViewer()
        {
            Controls.Add(pages);
            pages.Resize += (s, e) => LayoutPages();
        }

        /// <summary>The file shown, or null.</summary>
        public string DocumentFilePath { get; private set; }

        public int PageCount => images.Count;

        public PdfZoomMode ZoomMode
        {
            get { return zoomMode; }
            set
            {
                zoomMode = value;
                LayoutPages();
            }
        }

        /// <summary>Percent used when ZoomMode is Custom.</summary>
        public float ZoomFactor { get; set; } = 100;

        public PdfNavigationPaneVisibility NavigationPaneInitialVisibility { get; set; }
        public PdfCursorMode CursorMode { get; set; }

        /// <summary>Bytes of drawn pages kept in memory (kept as set).</summary>
        public long ImageCacheSize { get; set; }

        /// <summary>Draws every page of the file and shows them.</summary>
        public void LoadDocument(string path)
        {
            CloseDocument();
            images.AddRange(DevExpress.Pdf.PdfPages.Draw(path, 100, "The PDF file could not be read: " + path));
            DocumentFilePath = path;
            foreach (var image in images)
            {
                pages.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Margin = new Padding(4) });
            }
            LayoutPages();
        }

        public void CloseDocument()
        {
            // The boxes let go of their pictures first: a paint still queued for them must not reach a disposed one.
            foreach (PictureBox box in pages.Controls)
            {
                box.Image = null;
            }
            pages.Controls.Clear();
            foreach (var image in images)
            {
                image.Dispose();
            }
            images.Clear();
            DocumentFilePath = null;
        }

        private void LayoutPages()
        {
            var room = pages.ClientSize;
            foreach (PictureBox box in pages.Controls)
            {
                var size = box.Image.Size;
                float scale;
                switch (zoomMode)
                {
                    case PdfZoomMode.PageLevel:
                        scale = Math.Min((room.Width - 30f) / size.Width, (room.Height - 10f) / size.Height);
                        break;
                    case PdfZoomMode.FitToWidth:
                        scale = (room.Width - 30f) / size.Width;
                        break;
                    case PdfZoomMode.Custom:
                        scale = ZoomFactor / 100f;
                        break;
                    default:
                        scale = 1f;
                        break;
                }
                scale = Math.Max(scale, 0.05f);
                box.Size = new Size((int)(size.Width * scale), (int)(size.Height * scale));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseDocument();
            }
            base.Dispose(disposing);
        }
    }
}
