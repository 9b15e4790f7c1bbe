/*
 * Builds a PDF with one page per correspondence item, each page holding the recipient's address,
 * and returns the file as bytes. The envelope size chooses the page size, font size and vertical
 * offset. The text is drawn on rotated graphics, so it runs along the envelope's long edge.
 */
using Common.Enums;
using Meltalix.Kancelaria.Items;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DevExpress.Pdf;

namespace Meltalix.Kancelaria
{
	public class EnvelopeCreator
	{
		public byte[] Create(RozmiarKoperty r, List<KorespondencjaItem> items)
		{
			var ms = new MemoryStream();
			var rect = PdfPaperSize.C6Envelope;
			var font = 9;
			var startY = 80;
			// The defaults match C6 except startY. An enum value not listed here keeps font 9, C6
			// paper and startY 80.
			switch (r)
			{
				case RozmiarKoperty.C6:
					rect = PdfPaperSize.C6Envelope;
					startY = -120;
					break;
				case RozmiarKoperty.C5:
					font = 15;
					startY = -200;
					rect = PdfPaperSize.C5Envelope;
					break;
				case RozmiarKoperty.C4:
					font = 20;
					startY = -250;
					rect = PdfPaperSize.C4Envelope;
					break;
				case RozmiarKoperty.DL:
					font = 18;
					startY = -280;
					rect = PdfPaperSize.DLEnvelope;
					break;
			}
			using (PdfDocumentProcessor doc = new PdfDocumentProcessor())
			{
				doc.CreateEmptyDocument();
				foreach (var item in items)
				{
					var k = item.Kontakt;
					var name = item.Kontakt.FriendlyName;
					// The address has three lines: name, street with house number and optional
					// "/flat", then postal code and post office.
					name += "\n" + k.Ulica + " " + k.NrDomu;
					if (!string.IsNullOrEmpty(k.NrLokalu))
						name += "/" + k.NrLokalu;
					name += "\n" + k.KodPocztowy + " " + k.Poczta;

					using (var graphics = doc.CreateGraphics())
					{
						var page = doc.AddNewPage(rect);
						// After a 90-degree rotation, a point (x, y) lands at page (-y, x). That
						// is why the y offsets are negative, to keep the text on the page.
						graphics.RotateTransform(90);
						var envelopeBox = page.CropBox;
						using (var brush = new SolidBrush(Color.FromArgb(255, Color.Black)))
						{
							using (var font1 = new Font("Segoe UI", font, FontStyle.Regular))
							{
								var textSize = graphics.MeasureString(name, font1, PdfStringFormat.GenericTypographic);
								var vert = (envelopeBox.Height - textSize.Height) / 2;
								// The rotated x becomes the page's vertical position. It is
								// centred from the box height, then shifted by 30% of half the
								// page width.
								var rec = new RectangleF((float)vert + (float)(0.3 * (envelopeBox.Width / 2)), startY, 200, -200);
								graphics.DrawString(name, font1, brush, rec, PdfStringFormat.GenericTypographic);
								// At 72 DPI one graphics unit equals one PDF point, so the
								// coordinates above are in page points.
								graphics.AddToPageForeground(page, 72, 72);
							}
						}
					}
				}
				doc.SaveDocument(ms);
			}
			return ms.ToArray();
		}
	}
}
