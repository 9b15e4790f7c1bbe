// Stand-in for the Optima host program's printouts (Optima.Common.Logic.Wydruki) and their
// renderer: a printout definition is a text file; printing writes a PDF (PDFsharp) that holds the
// definition's name, its parameters (the dynamic variables) and the definition's lines.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Optima.Common.Logic.DynamicParametersLanguage;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Optima.Common.Logic.Wydruki
{
    public enum RodzajWydruku { Crystal, DLL, GenRap }

    public enum UrzadzenieWydrukuFormatEksportu { PDF, MLP }

    public enum UrzadzenieWydrukuTypKataloguEksp { Temp, Wskazany }

    public enum UrzadzenieWydrukuTyp { Drukarka, PlikEksportowy }

    public class UrzadzenieWydrukuParametryPlikuEksp
    {
        public UrzadzenieWydrukuFormatEksportu Format { get; set; }
        public UrzadzenieWydrukuTypKataloguEksp TypKatalogu { get; set; }
        public string NazwaPliku { get; set; }
        public string Katalog { get; set; }
    }

    public class UrzadzenieWydrukuParametry
    {
        public UrzadzenieWydrukuParametryPlikuEksp PlikEksportowy { get; }

        public UrzadzenieWydrukuParametry(UrzadzenieWydrukuParametryPlikuEksp plik)
        {
            PlikEksportowy = plik;
        }
    }

    public class UrzadzenieWydruku
    {
        public UrzadzenieWydrukuTyp Typ { get; }
        public UrzadzenieWydrukuParametry Parametry { get; }

        public UrzadzenieWydruku(UrzadzenieWydrukuTyp typ, UrzadzenieWydrukuParametry parametry)
        {
            Typ = typ;
            Parametry = parametry;
        }
    }

    public class Wydruk
    {
        private string definicjaPlik;
        private List<string> definicja = new List<string>();

        public RodzajWydruku Rodzaj { get; set; }

        /// <summary>The printout's dynamic variables after the last run (CDN_PLIKDOCELOWY: the file made).</summary>
        public IDictionary<string, DynamicVariable> ZmienneDynamiczneWydruku { get; } = new Dictionary<string, DynamicVariable>(StringComparer.OrdinalIgnoreCase);

        public void ImportujDefinicjeZPliku(string plik)
        {
            definicja = File.ReadAllLines(plik).ToList();
            definicjaPlik = plik;
        }

        /// <summary>
        /// The format argument is ignored in this stub. Every export is written as the same plain
        /// PDF, holding the definition's name, the variables and the definition's lines. The host
        /// instead renders the printout's own layout in the chosen format.
        /// </summary>
        public void EksportujDoPliku(UrzadzenieWydrukuFormatEksportu format, string plik)
        {
            Renderuj(plik, ZmienneDynamiczneWydruku);
        }

        public void Wykonaj(UrzadzenieWydruku urzadzenie, IDictionary<string, DynamicVariable> zmienne)
        {
            // This stub handles only export-file devices, and a printer device throws. The host
            // can also send a printout to a printer.
            if (urzadzenie.Typ != UrzadzenieWydrukuTyp.PlikEksportowy)
                throw new NotSupportedException("Tu wydruk trafia tylko do pliku.");
            var p = urzadzenie.Parametry.PlikEksportowy;
            string katalog = p.TypKatalogu == UrzadzenieWydrukuTypKataloguEksp.Temp || string.IsNullOrEmpty(p.Katalog) ? Path.GetTempPath() : p.Katalog;
            string nazwa = string.IsNullOrEmpty(p.NazwaPliku) ? Path.GetFileNameWithoutExtension(definicjaPlik) : p.NazwaPliku;
            string plik = Path.Combine(katalog, Path.GetExtension(nazwa).Equals(".pdf", StringComparison.OrdinalIgnoreCase) ? nazwa : nazwa + ".pdf");
            ZmienneDynamiczneWydruku.Clear();
            if (zmienne != null)
                foreach (var kv in zmienne)
                    ZmienneDynamiczneWydruku[kv.Key] = kv.Value;
            Renderuj(plik, ZmienneDynamiczneWydruku);
            ZmienneDynamiczneWydruku["CDN_PLIKDOCELOWY"] = new DynamicVariable("CDN_PLIKDOCELOWY", plik);
        }

        private static readonly object FontLock = new object();

        private void Renderuj(string plik, IDictionary<string, DynamicVariable> zmienne)
        {
            if (definicjaPlik == null)
                throw new InvalidOperationException("Nie wczytano definicji wydruku.");
            lock (FontLock)
            {
                if (GlobalFontSettings.FallbackFontResolver == null)
                    GlobalFontSettings.FallbackFontResolver = new FontFileResolver();
            }
            var lines = new List<string> { Path.GetFileNameWithoutExtension(definicjaPlik), string.Empty };
            lines.AddRange(zmienne.Where(z => z.Key != "CDN_PLIKDOCELOWY").Select(z => z.Key + ": " + z.Value?.Value));
            lines.Add(string.Empty);
            lines.AddRange(definicja);
            using (var doc = new PdfDocument())
            {
                var font = new XFont("DejaVu Sans", 10);
                PdfPage page = null;
                XGraphics g = null;
                double y = 0;
                foreach (string l in lines)
                {
                    if (page == null || y > page.Height.Point - 40)
                    {
                        g?.Dispose();
                        page = doc.AddPage();
                        g = XGraphics.FromPdfPage(page);
                        y = 40;
                    }
                    g.DrawString(l, font, XBrushes.Black, new XPoint(40, y));
                    y += 14;
                }
                g?.Dispose();
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(plik)));
                doc.Save(plik);
            }
        }

        private class FontFileResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                string file = null;
                try
                {
                    var start = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + familyName.Replace("\"", "") + ":fontformat=TrueType\"")
                    { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true };
                    using (var p = Process.Start(start))
                    {
                        file = p.StandardOutput.ReadToEnd().Trim();
                        p.WaitForExit();
                    }
                }
                catch (Exception) { }
                if ((file == null || !File.Exists(file)) && Directory.Exists("/usr/share/fonts"))
                    file = Directory.GetFiles("/usr/share/fonts", "DejaVuSans*.ttf", SearchOption.AllDirectories).OrderBy(f => f.Length).FirstOrDefault();
                return file == null ? null : new FontResolverInfo(file);
            }

            public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);
        }
    }
}

namespace Optima.Common.Logic.DynamicParametersLanguage
{
    public class DynamicVariable
    {
        public DynamicVariable(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; set; }
    }
}
