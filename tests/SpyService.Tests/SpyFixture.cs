using Common.Enums;
using Common.Functions;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using Npgsql;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpyService.Tests
{
    /// <summary>
    /// An emptied scratch database, a settings folder pointing at it (the main connection is named
    /// after the database), separator-sheet detection on, and scan files made for the tests.
    /// </summary>
    public class SpyFixture
    {
        public static readonly NpgsqlConnectionStringBuilder Db = Polaczenie();

        static NpgsqlConnectionStringBuilder Polaczenie()
        {
            string spy = Environment.GetEnvironmentVariable("MELTALIX_SPY_TEST_DB");
            var b = new NpgsqlConnectionStringBuilder(spy ?? Environment.GetEnvironmentVariable("MELTALIX_TEST_DB") ?? "Host=127.0.0.1;Port=5432;Username=meltalix;Password=meltalix");
            if (spy == null)
                b.Database = "meltalix_spy_test";
            return b;
        }

        public string Dir { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SpyService.Tests", Guid.NewGuid().ToString("N"))).FullName;

        class DejaVu : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
                => new FontResolverInfo(Directory.GetFiles("/usr/share/fonts", "DejaVuSans.ttf", SearchOption.AllDirectories).First());
            public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);
        }

        public SpyFixture()
        {
            using (var conn = new NpgsqlConnection(Db.ConnectionString))
            {
                conn.Open();
                new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", conn).ExecuteNonQuery();
            }
            ContextApp.PROGRAM_DATA_DIR = Directory.CreateDirectory(Path.Combine(Dir, "MELTALIX")).FullName;
            File.WriteAllText(Path.Combine(ContextApp.PROGRAM_DATA_DIR, "Setting.json"),
                $"{{ \"Server\": \"{Db.Host}:{Db.Port}\", \"Database\": \"{Db.Database}\", \"UserID\": \"{Db.Username}\", \"Password\": \"{Db.Password.Encrypt()}\" }}");
            // the dictionary service of the OCR: a closed port on this machine
            DalreFen.ExtApi.SlownikApi.ApiUrl = "http://127.0.0.1:9/";
            Polacz();
            using (var s = DbCore.GetCurrentSession())
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SeparatorPageActive, true, s);
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new DejaVu();
        }

        /// <summary>
        /// The session factory of the tests (the service's job closes the one it opened).
        /// </summary>
        public static void Polacz()
        {
            Assert.True(new DbCore().CreateDbFactory($"Server={Db.Host}:{Db.Port};Database={Db.Database};User ID={Db.Username};Password={Db.Password}", false, false));
        }

        /// <summary>
        /// An active client whose folder is under Dir, with the given files in its subfolders.
        /// </summary>
        public Kontrahenci Klient(string login, bool scanSale = false, params (string folder, string name, Action<string> make)[] files)
        {
            var k = new Kontrahenci { Nazwa = login + " Sp. z o.o.", NIP = "6770317026", OptimaLogin = login, FolderPath = Path.Combine(Dir, login), Aktywny = true, ScanSale = scanSale };
            using (var s = DbCore.GetCurrentSession())
            using (var t = s.BeginTransaction())
            {
                s.Save(k);
                t.Commit();
            }
            foreach (var (folder, name, make) in files)
                make(Path.Combine(Directory.CreateDirectory(Path.Combine(k.FolderPath, folder)).FullName, name));
            return k;
        }

        static void Pdf(string path, Action<XGraphics> draw)
        {
            var doc = new PdfDocument();
            var page = doc.AddPage();
            page.Width = XUnit.FromPoint(595);
            page.Height = XUnit.FromPoint(842);
            using (var g = XGraphics.FromPdfPage(page))
                draw(g);
            doc.Save(path);
        }

        /// <summary>
        /// Lines top down, columns split by '|', in points from the page's top left corner.
        /// </summary>
        static void Linie(string[] lines, Action<string, int, int> draw)
        {
            for (int i = 0; i < lines.Length; i++)
                foreach (var (col, x) in lines[i].Split('|').Select((c, j) => (c, 40 + 110 * j)))
                    draw(col, x, 60 + 15 * i);
        }

        static void Tekst(string path, params string[] lines)
        {
            Pdf(path, g => Linie(lines, (col, x, y) => g.DrawString(col, new XFont("DejaVu Sans", 9), XBrushes.Black, x, y)));
        }

        /// <summary>
        /// A purchase invoice from ABC Usługi (NIP 525-406-15-16) to the client, 23% VAT, with the
        /// given date line.
        /// </summary>
        static string[] FakturaLinie(string nr, string daty) => new[] {
            "FAKTURA VAT nr " + nr, daty, "Sprzedawca:||Nabywca:",
            "ABC Usługi Sp. z o.o.||Klient Sp. z o.o.", "NIP: 525-406-15-16||NIP: 677-031-70-26", "",
            "Lp|Nazwa|Netto|VAT %|Kwota VAT", "1|Usługa|1 000,00|23%|230,00", "Razem:||1 000,00||230,00", "Do zapłaty: 1 230,00 PLN" };

        static string Wystawiona => $"Data wystawienia: {DateTime.Today.AddDays(-5):dd.MM.yyyy}";

        public static Action<string> Faktura(string nr) => path => Tekst(path, FakturaLinie(nr, Wystawiona));

        /// <summary>
        /// Page 1 of a two-page invoice: issue date and due date on one line.
        /// </summary>
        public static Action<string> FakturaZTerminem(string nr, DateTime termin) => path => Tekst(path,
            FakturaLinie(nr, $"{Wystawiona}   Termin płatności: {termin:dd.MM.yyyy}"));

        /// <summary>
        /// Page 2 of a two-page invoice: no dates.
        /// </summary>
        public static Action<string> DrugaStrona => path => Tekst(path, "Strona 2/2", "Uwagi: usługa wykonana zgodnie z umową.", "Wystawił: Jan Nowak");

        /// <summary>
        /// The invoice as a scanned picture: a PNG at 300 dpi, no text in it.
        /// </summary>
        public static Action<string> Obraz(string nr) => path =>
        {
            using (var bmp = new System.Drawing.Bitmap(2480, 3508))
            {
                bmp.SetResolution(300, 300);
                using (var g = System.Drawing.Graphics.FromImage(bmp))
                using (var font = new System.Drawing.Font("DejaVu Sans", 9))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.PageUnit = System.Drawing.GraphicsUnit.Point;
                    Linie(FakturaLinie(nr, Wystawiona), (col, x, y) => g.DrawString(col, font, System.Drawing.Brushes.Black, x, y));
                }
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
        };

        /// <summary>
        /// The picture of the invoice in a PDF, as a scanner saves it.
        /// </summary>
        public static Action<string> Skan(string nr) => path =>
        {
            Obraz(nr)(path + ".png");
            Pdf(path, g => { using (var img = XImage.FromFile(path + ".png")) g.DrawImage(img, 0, 0, 595, 842); });
            File.Delete(path + ".png");
        };

        /// <summary>
        /// A separator sheet: the QR code of SKANSTART or SKANSTOP, as a scanned image.
        /// </summary>
        public static Action<string> Karta(string kod) => path =>
        {
            var writer = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE, Options = new ZXing.Common.EncodingOptions { Width = 600, Height = 600 } };
            using (var bmp = writer.Write(kod))
                bmp.Save(path + ".png", System.Drawing.Imaging.ImageFormat.Png);
            Pdf(path, g => { using (var img = XImage.FromFile(path + ".png")) g.DrawImage(img, 100, 100, 300, 300); });
            File.Delete(path + ".png");
        };

        /// <summary>
        /// A bank statement for November 2026 (Santander's account number) with two operations.
        /// </summary>
        public static Action<string> Wyciag => path => Tekst(path,
            "Wyciąg bankowy nr 11/2026", "Rachunek: PL61 1090 1014 0000 0712 1981 2874", "Waluta rachunku: PLN",
            "Okres: 01.11.2026 - 30.11.2026", "Saldo początkowe: 10 000,00", "Data operacji|Data księg.|Opis operacji|Kwota|Saldo po operacji",
            "03.11.2026|03.11.2026|Przelew przychodzący|1 500,00|11 500,00", "||Jan Kowalski", "10.11.2026|10.11.2026|Przelew wychodzący|-300,00|11 200,00",
            "||ABC Usługi Sp. z o.o.", "Saldo końcowe: 11 200,00");

        public static List<DaneFaktury> Faktury(Kontrahenci k)
        {
            using (var s = DbCore.GetCurrentSession())
                return s.Query<DaneFaktury>().Where(d => d.Kontrahent.ID == k.ID).OrderBy(d => d.ID).ToList();
        }

        public static Kontrahenci Odczytaj(Kontrahenci k)
        {
            using (var s = DbCore.GetCurrentSession())
                return s.Get<Kontrahenci>(k.ID);
        }
    }

    [CollectionDefinition("Spy")]
    public class SpyCollection : ICollectionFixture<SpyFixture>
    {
    }
}
