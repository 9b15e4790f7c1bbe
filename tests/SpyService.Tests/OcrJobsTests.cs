using Common.Core.Items;
using Meltalix.Business.Wrappers;
using Meltalix.DB;
using Meltalix.DB.Model;
using SpyService.Wrapper;
using SpyService.Wrapper.Property;
using SpyService.Wrapper.Readers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using static SpyService.Tests.SpyFixture;

namespace SpyService.Tests
{
    [Collection("Spy")]
    public class OcrJobsTests
    {
        readonly SpyFixture fx;

        public OcrJobsTests(SpyFixture fx)
        {
            this.fx = fx;
        }

        class Dialog : Common.Core.Interfaces.ILoggerDialog, IProgress<ProgressItem>
        {
            public List<string> Labels { get; } = new List<string>();
            public void SetMaxValue(int max) { }
            public void Report(ProgressItem value) => Labels.Add(value.Label);
        }

        static string[] Pliki(Kontrahenci k, string folder) => Directory.GetFiles(Path.Combine(k.FolderPath, folder), "*", SearchOption.AllDirectories).Where(p => Path.GetFileName(Path.GetDirectoryName(p)) != "OcrResults").ToArray();

        /// <summary>
        /// One invoice alone, then one between a start and a stop sheet: two documents saved, the
        /// sheets not among the pages, the client unlocked, the log in the given folder.
        /// </summary>
        [Fact]
        public void GalmeLixCzytaFolderZakupowKlienta()
        {
            var k = fx.Klient("GALME", false, ("", "skan_1.pdf", Faktura("FV/11/2026")), ("", "skan_2.pdf", Karta("SKANSTART")),
                ("", "skan_3.pdf", Faktura("FV/22/2026")), ("", "skan_4.pdf", Karta("SKANSTOP")));
            string logs = Path.Combine(fx.Dir, "galme-logs");

            typeof(GalmeLix.OcrClientWork).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "-k", k.ID.ToString(), "-c", Db.Database, "-l", logs } });

            var faktury = Faktury(k);
            Assert.Equal(2, faktury.Count);
            Assert.Contains("<NrFaktury>FV/11/2026</NrFaktury>", faktury[0].Xml);
            Assert.Contains("<NrFaktury>FV/22/2026</NrFaktury>", faktury[1].Xml);
            Assert.All(faktury, f => Assert.Equal(Path.Combine(k.FolderPath, "Przetworzone"), Path.GetDirectoryName(f.PdfName)));
            Assert.Equal(faktury.Select(f => f.PdfName).OrderBy(p => p), Pliki(k, "").OrderBy(p => p));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(k.FolderPath, "OcrResults"), "*.xml").Length);
            Assert.False(Odczytaj(k).Zczytuje);
            Assert.Contains("Odblokowano kontrahenta", File.ReadAllText(Path.Combine(logs, $"GALME_{DateTime.Today:yyyy-MM-dd}.log")));
        }

        static void GalmeLix(Kontrahenci k, string logs) =>
            typeof(GalmeLix.OcrClientWork).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "-k", k.ID.ToString(), "-c", Db.Database, "-l", logs } });

        /// <summary>
        /// A scan saved as a picture: turned into a PDF (Magick.NET) and read by Tesseract.
        /// </summary>
        [Fact]
        public void GalmeLixCzytaSkanZObrazu()
        {
            var k = fx.Klient("OBRAZ", false, ("", "skan.png", Obraz("FV/123/2026")));

            GalmeLix(k, Path.Combine(fx.Dir, "galme-logs"));

            Assert.False(Directory.Exists(Path.Combine(k.FolderPath, "Bledne")));
            var f = Faktury(k).Single();
            Assert.Contains("<NrFaktury>FV/123/2026</NrFaktury>", f.Xml);
            Assert.Equal(Path.Combine(k.FolderPath, "Przetworzone"), Path.GetDirectoryName(f.PdfName));
        }

        /// <summary>
        /// Two pages between the sheets, the dates on the first only: the second page keeps the
        /// first's due date, and the OCR results of both pages are kept.
        /// </summary>
        [Fact]
        public void DwieStronyZachowujaTerminZPierwszej()
        {
            DateTime termin = DateTime.Today.AddDays(9);
            var k = fx.Klient("DWIE", false, ("", "skan_1.pdf", Karta("SKANSTART")), ("", "skan_2.pdf", FakturaZTerminem("FV/88/2026", termin)),
                ("", "skan_3.pdf", DrugaStrona), ("", "skan_4.pdf", Karta("SKANSTOP")));

            GalmeLix(k, Path.Combine(fx.Dir, "galme-logs"));

            var f = Faktury(k).Single();
            Assert.Equal(termin.ToString("dd-MM-yyyy"), System.Text.RegularExpressions.Regex.Match(f.Xml, "<Termin>.*?<Name>(.*?)</Name>", System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value);
            var teksty = Directory.GetFiles(Path.Combine(k.FolderPath, "OcrResults"), $"{f.ID}_*.txt").Select(File.ReadAllText).ToList();
            Assert.Contains(teksty, t => t.Contains("FV/88/2026"));
            Assert.Contains(teksty, t => t.Contains("Strona 2/2"));
        }

        /// <summary>
        /// The service under mono-service, stopped with TERM while its job reads files: the
        /// process ends within seconds and its lock file goes. The settings folder is the tests'
        /// one, bound over the program-data folder in a mount namespace of its own (root).
        /// </summary>
        [Fact]
        public void UslugaKonczySiePoZatrzymaniuWTrakcieZadania()
        {
            string login = "STOP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var k = fx.Klient(login, false, Enumerable.Range(1, 4).Select(i => ("", $"skan_{i}.pdf", Skan($"FV/9{i}/2026"))).ToArray());
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string log = Path.Combine(bin, "logs", $"{login}_{DateTime.Today:yyyy-MM-dd}.log");
            string lockFile = Path.Combine(fx.Dir, "SpyService.lock");
            var psi = new System.Diagnostics.ProcessStartInfo("unshare", $"-m --propagation private sh -c 'mkdir -p /usr/share/MELTALIX && mount --bind \"$0\" /usr/share/MELTALIX && exec mono-service --no-daemon -l:\"$1\" SpyService.exe' \"{Meltalix.Business.ContextApp.PROGRAM_DATA_DIR}\" \"{lockFile}\"")
            {
                UseShellExecute = false,
                WorkingDirectory = bin,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var service = System.Diagnostics.Process.Start(psi))
            {
                try
                {
                    // the first run of the job comes a minute after the start
                    var until = DateTime.Now.AddMinutes(3);
                    while (!(File.Exists(log) && File.ReadAllText(log).Contains("Przetwarzanie pliku")) && !service.HasExited && DateTime.Now < until)
                        System.Threading.Thread.Sleep(500);
                    Assert.False(service.HasExited, service.HasExited ? service.StandardError.ReadToEnd() : "");
                    Assert.True(File.Exists(lockFile));
                    Assert.Contains("Przetwarzanie pliku", File.ReadAllText(log));

                    System.Diagnostics.Process.Start("kill", $"-TERM {service.Id}").WaitForExit();

                    Assert.True(service.WaitForExit(10000), "SpyService działa nadal po TERM");
                    Assert.False(File.Exists(lockFile));
                }
                finally
                {
                    if (!service.HasExited)
                        service.Kill();
                }
            }
        }

        /// <summary>
        /// The service's job over the databases in the settings: purchase and sales folders of a
        /// client that scans sales.
        /// </summary>
        [Fact]
        public void OcrJobCzytaKlientowZUstawien()
        {
            var k = fx.Klient("SERWIS", true, ("", "a.pdf", Faktura("FV/33/2026")), ("Sale", "b.pdf", Faktura("FS/44/2026")));

            new OcrJob2().Execute();
            Polacz();

            var faktury = Faktury(k);
            Assert.Equal(new[] { k.FolderPath, Path.Combine(k.FolderPath, "Sale") }, faktury.Select(f => Directory.GetParent(Path.GetDirectoryName(f.PdfName)).FullName));
            Assert.Contains("FS/44/2026", faktury[1].Xml);
            Assert.False(Constants.WORKING);
            Assert.False(Odczytaj(k).Zczytuje);
            Assert.DoesNotContain(k.ID, Functions.actualReadKlients);
        }

        /// <summary>
        /// The lock names this host; another host's lock keeps the files where they are until it
        /// is more than six hours old.
        /// </summary>
        [Fact]
        public void BlokadaKlienta()
        {
            var k = fx.Klient("BLOKADA", false, ("", "a.pdf", Faktura("FV/55/2026")));
            using (var s = DbCore.GetCurrentSession())
            {
                var knt = s.Get<Kontrahenci>(k.ID);
                var reader = new ReadFaktury(s, knt);
                reader.LockKontrahent(true, k.ID);
                Assert.True(Odczytaj(k).Zczytuje);
                Assert.Equal(Common.Functions.Tools.HostName(), Odczytaj(k).OcrHost);

                knt.OcrHost = "INNY-HOST";
                knt.OcrBegin = DateTime.Now.AddHours(-5);
                var gen = new ClientMainPathGenerator(knt).ZakupPath;
                Assert.Empty(reader.GetKlientDocs(gen));
                Assert.True(File.Exists(Path.Combine(k.FolderPath, "a.pdf")));

                knt.OcrBegin = DateTime.Now.AddHours(-7);
                Assert.Single(reader.GetKlientDocs(gen));
                reader.LockKontrahent(false, k.ID);
            }
        }

        /// <summary>
        /// A name already in the done folder: the document is saved beside it with the date added.
        /// </summary>
        [Fact]
        public void TaSamaNazwaWPrzetworzonych()
        {
            var k = fx.Klient("NAZWA", false, ("Tmp", "fv.pdf", Faktura("FV/66/2026")), ("Przetworzone", "fv.pdf", Faktura("FV/65/2026")));
            using (var s = DbCore.GetCurrentSession())
            using (var ocr = new DalreFen.OcrMainClass())
            {
                var knt = s.Get<Kontrahenci>(k.ID);
                var gen = new ClientMainPathGenerator(knt).ZakupPath;
                new ReadFaktury(s, knt).ReadCurrentFolder(new List<string> { Path.Combine(gen.TmpDirFull, "fv.pdf") }, gen, ocr, new DalreFen.Core.OcrParams(false));
            }

            string expected = Path.Combine(k.FolderPath, "Przetworzone", $"fv_{DateTime.Now:yyyyMMdd}.pdf");
            Assert.Equal(expected, Faktury(k).Single().PdfName);
            Assert.True(File.Exists(expected));
        }

        /// <summary>
        /// A statement in the client's statement folder: its period and account saved, the file
        /// moved to the done folder, the text beside it.
        /// </summary>
        [Fact]
        public void OdczytWyciagu()
        {
            var k = fx.Klient("WYCIAG", false, ("Wyciag", "wyciag.pdf", Wyciag));
            var dialog = new Dialog();
            using (var s = DbCore.GetCurrentSession())
                new ScanWyciagWorkManual(s).Start(dialog, new ScanWyciagOcrParam { Klient = s.Get<Kontrahenci>(k.ID) }, dialog);

            DaneWyciag w;
            using (var s = DbCore.GetCurrentSession())
                w = s.Query<DaneWyciag>().Single(d => d.Kontrahent.ID == k.ID);
            Assert.Equal(Meltalix.Lang.MainLang.OcrDocBankCompleted, dialog.Labels.Last());
            Assert.Equal(new DateTime(2026, 11, 1), w.OkresOd);
            Assert.Equal(new DateTime(2026, 11, 30), w.OkresDo);
            Assert.Contains("\"NrKontaWlasciciela\":\"61109010140000071219812874\"", w.WyciagJson);
            Assert.Equal(Path.Combine(k.FolderPath, "Wyciag", "Przetworzone"), Path.GetDirectoryName(w.PdfName));
            Assert.True(File.Exists(w.PdfName));
            Assert.Contains("Saldo końcowe: 11 200,00", File.ReadAllText(Path.Combine(k.FolderPath, "Wyciag", "OcrWyciagResults", $"{w.ID}_0.txt")));
        }
    }
}
