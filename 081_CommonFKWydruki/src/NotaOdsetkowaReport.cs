/*
 * Renders the interest note set by Init into a PDF with PDFsharp. Text is drawn at fixed x
 * positions while a running y coordinate moves down the page. The header, the sender and addressee
 * block, the table of elements with page breaks, and the totals are drawn in that order, then the
 * file is saved and its folder created. A shared fallback font resolver is installed once per
 * process; it asks fontconfig's fc-match and otherwise looks for DejaVu Sans files under
 * /usr/share/fonts.
 */
using Common.FK.Items;
using Common.FK.Items.Attributes;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Common.FK.Wydruki
{
    /// <summary>
    /// Wydruk noty odsetkowej: nadawca, adresat, odsetki od każdego dokumentu i kwoty noty,
    /// zapisywany do PDF.
    /// </summary>
    [WydryAttr(Id = 1, GroupName = "NotaOdsetkowa", WydrukName = "Nota odsetkowa")]
    public class NotaOdsetkowaReport : ICustomReport
    {
        /// <summary>
        /// Guards the check-and-assign of the process-wide GlobalFontSettings.FallbackFontResolver
        /// when several exports run at the same time.
        /// </summary>
        private static readonly object FontLock = new object();
        private static readonly CultureInfo Pl = new CultureInfo("pl-PL");
        private NotaOdsetkItem nota;

        public void Init(NotaOdsetkItem nota)
        {
            this.nota = nota;
        }

        public void ExportToPdfFile(string path)
        {
            // Init must be called before export.
            if (nota == null)
                throw new InvalidOperationException("Nie wczytano noty odsetkowej.");

            lock (FontLock)
            {
                // The resolver is installed only when none is set, so a resolver assigned
                // elsewhere is kept.
                if (GlobalFontSettings.FallbackFontResolver == null)
                    GlobalFontSettings.FallbackFontResolver = new FontFileResolver();
            }

            XFont tytul = new XFont("DejaVu Sans", 14, XFontStyleEx.Bold);
            XFont pogrubiony = new XFont("DejaVu Sans", 9, XFontStyleEx.Bold);
            XFont font = new XFont("DejaVu Sans", 9);

            using (PdfDocument doc = new PdfDocument())
            {
                doc.Info.Title = "Nota odsetkowa " + nota.Numer;
                PdfPage page = doc.AddPage();
                XGraphics g = XGraphics.FromPdfPage(page);
                // y is the text baseline in points from the top of the page; text rows advance 12,
                // the section heading 14 and the title block 24.
                double y = 40;

                g.DrawString("NOTA ODSETKOWA nr " + nota.Numer, tytul, XBrushes.Black, new XPoint(40, y));
                y += 24;
                g.DrawString("Data wystawienia: " + Data(nota.DataDokumentu), font, XBrushes.Black, new XPoint(40, y));
                g.DrawString("Termin płatności: " + Data(nota.Termin), font, XBrushes.Black, new XPoint(300, y));
                y += 24;

                g.DrawString("Nadawca:", pogrubiony, XBrushes.Black, new XPoint(40, y));
                g.DrawString("Adresat:", pogrubiony, XBrushes.Black, new XPoint(300, y));
                y += 14;
                // There are five sender lines against three addressee lines, so the loop runs over
                // the sender array and draws addressee text only in the first three rows. An empty
                // KRS yields a blank line, which keeps the row count fixed.
                string[] nadawca = { nota.NadawcaNazwa, nota.NadawcaAdres1, nota.NadawcaAdres2, "NIP: " + nota.NadawcaNip, string.IsNullOrEmpty(nota.NadawcaKrs) ? "" : "KRS: " + nota.NadawcaKrs };
                string[] adresat = { nota.AdresatNazwa, nota.AdresatAdres1, nota.AdresatAdres2 };
                for (int i = 0; i < nadawca.Length; i++)
                {
                    g.DrawString(nadawca[i] ?? "", font, XBrushes.Black, new XPoint(40, y));
                    if (i < adresat.Length)
                        g.DrawString(adresat[i] ?? "", font, XBrushes.Black, new XPoint(300, y));
                    y += 12;
                }
                y += 12;

                // Column x positions match the header and row arrays index for index; the eight
                // columns end before the rule drawn to x 555.
                double[] x = { 40, 60, 170, 250, 310, 370, 405, 455 };
                string[] naglowek = { "Lp.", "Dokument", "Kwota", "Od", "Do", "Dni", "Stopa %", "Odsetki" };
                for (int i = 0; i < naglowek.Length; i++)
                    g.DrawString(naglowek[i], pogrubiony, XBrushes.Black, new XPoint(x[i], y));
                y += 4;
                g.DrawLine(XPens.Black, 40, y, 555, y);
                y += 12;

                int lp = 1;
                foreach (NotaOdsetkElementItem e in nota.Elementy)
                {
                    // A new page starts when fewer than 120 points remain below y, for example
                    // when y passes 722 on an 842-point page. The new page starts again at y 40,
                    // and the table header is not repeated.
                    if (y > page.Height.Point - 120)
                    {
                        g.Dispose();
                        page = doc.AddPage();
                        g = XGraphics.FromPdfPage(page);
                        y = 40;
                    }
                    // lp keeps counting across pages. The rate goes through the amount format, so
                    // 12.5 prints as "12,50".
                    string[] wiersz = { (lp++).ToString(), e.Numer, Kwota(e.Kwota), Data(e.DataOd), Data(e.DataDo), e.DniZwloki.ToString(), Kwota(e.Stopa), Kwota(e.Odsetki) };
                    for (int i = 0; i < wiersz.Length; i++)
                        g.DrawString(wiersz[i] ?? "", font, XBrushes.Black, new XPoint(x[i], y));
                    y += 12;
                    if (!string.IsNullOrEmpty(e.Opis))
                    {
                        // The description is drawn in gray under the Dokument column on its own
                        // line.
                        g.DrawString(e.Opis, font, XBrushes.Gray, new XPoint(x[1], y));
                        y += 12;
                    }
                }
                g.DrawLine(XPens.Black, 40, y - 8, 555, y - 8);
                y += 12;

                string[,] podsumowanie =
                {
                    { "Razem odsetki:", Kwota(nota.OdsetkiSuma) },
                    { "Kwota noty:", Kwota(nota.Kwota) },
                    { "Zapłacono:", Kwota(nota.Zaplacono) },
                    { "Do zapłaty:", Kwota(nota.DoZaplaty) },
                };
                for (int i = 0; i < podsumowanie.GetLength(0); i++)
                {
                    // Only row 3, "Do zapłaty", is drawn in bold.
                    g.DrawString(podsumowanie[i, 0], i == 3 ? pogrubiony : font, XBrushes.Black, new XPoint(370, y));
                    g.DrawString(podsumowanie[i, 1], i == 3 ? pogrubiony : font, XBrushes.Black, new XPoint(455, y));
                    y += 12;
                }
                y += 12;
                g.DrawString("Forma płatności: " + nota.FormaPlatnosci, font, XBrushes.Black, new XPoint(40, y));
                y += 12;
                g.DrawString("Rachunek: " + nota.KontoBankowe, font, XBrushes.Black, new XPoint(40, y));
                g.Dispose();

                // GetFullPath makes a relative path absolute so that GetDirectoryName yields a
                // folder; CreateDirectory does nothing when the folder exists.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                doc.Save(path);
            }
        }

        private static string Kwota(decimal k)
        {
            // Uses Polish grouping and a decimal comma with two places, so 1234.5 becomes "1
            // 234,50".
            return k.ToString("N2", Pl);
        }

        private static string Data(DateTime d)
        {
            // Day and month are zero-padded to two digits and the year has four digits, separated
            // by dots.
            return d.ToString("dd.MM.yyyy");
        }

        /// <summary>
        /// Pliki czcionek tam, gdzie PDFsharp sam ich nie znajduje (poza Windows): pyta fontconfig,
        /// inaczej bierze DejaVu Sans z /usr/share/fonts.
        /// </summary>
        private class FontFileResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                string file = null;
                try
                {
                    // fc-match prints only the matched file path because of -f "%{file}". Quotes
                    // are removed from the family name so the quoted argument stays intact. Bold
                    // and italic are added as fontconfig styles, and the match is limited to
                    // TrueType.
                    ProcessStartInfo start = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + familyName.Replace("\"", "") + (bold ? ":bold" : "") + (italic ? ":italic" : "") + ":fontformat=TrueType\"")
                    { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true };
                    using (Process p = Process.Start(start))
                    {
                        file = p.StandardOutput.ReadToEnd().Trim();
                        p.WaitForExit();
                    }
                }
                catch (Exception) { }
                // The directory search runs when fc-match failed, could not start or returned a
                // missing path; it ignores italic and takes the first matching file in the tree.
                if ((file == null || !File.Exists(file)) && Directory.Exists("/usr/share/fonts"))
                    file = Directory.GetFiles("/usr/share/fonts", bold ? "DejaVuSans-Bold.ttf" : "DejaVuSans.ttf", SearchOption.AllDirectories).FirstOrDefault();
                // Returning null tells PDFsharp that no face was found for this family.
                return file == null ? null : new FontResolverInfo(file);
            }

            public byte[] GetFont(string faceName)
            {
                // faceName is the file path passed to FontResolverInfo above, so the font bytes
                // are read straight from that file.
                return File.ReadAllBytes(faceName);
            }
        }
    }
}
