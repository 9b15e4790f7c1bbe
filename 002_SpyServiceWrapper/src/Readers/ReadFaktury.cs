/*
 * Reads one customer's invoice folder. GetKlientDocs stages incoming files as PDFs in a temporary
 * folder, and ReadCurrentFolder passes each staged file to StartRecognize. StartRecognize runs
 * OCR, moves the document to the done folder and stores its data and raw results. With separator
 * sheets enabled, pages after a start sheet are collected in fileToMerge and OCR'd as one invoice,
 * with faktura and multiFileOcr carrying the partial result between calls. LockKontrahent marks
 * the customer as being read, in the shared list and in the database, with this host and time.
 */
using Common.Enums;
using Common.Functions;
using Common.PDF;
using Common.SimpleLogger;
using DalreFen;
using DalreFen.Core;
using System;
using System.Collections.Generic;
using System.IO;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using Meltalix.Business.Wrappers;
using System.Linq;

namespace SpyService.Wrapper.Readers
{
    public class ReadFaktury : ReadBase
    {
        /// <summary>
        /// Staged paths of the document being assembled: true marks pages that go into the merged
        /// PDF, false marks separator sheets that are only deleted.
        /// </summary>
        private readonly Dictionary<string, bool> fileToMerge;

        /// <summary>
        /// Invoice data from the previous page of an open multi-page document, passed to the next
        /// page's FakturaOCR; null when no document is open.
        /// </summary>
        DalreFen.DaneFaktury.Faktura faktura;

        /// <summary>
        /// OCR of the last page of the open multi-page document; its data is saved when the stop
        /// sheet closes the document.
        /// </summary>
        FileOcr multiFileOcr;

        public ReadFaktury(NHibernate.ISession session, Kontrahenci knt) : base(session, knt)
        {
            fileToMerge = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Skips the customer when another host holds its lock, unless that lock is more than six
        /// hours old. Each top-level file is moved or converted into TmpDirFull. Files in use are
        /// left in place, and files that cannot be staged go to the error folder. The result is
        /// re-read from TmpDirFull, so it also includes files already waiting there.
        /// </summary>
        public List<string> GetKlientDocs(ClientPathGenerator gen)
        {
            //if knt zczytuję inny proces to wyjdź
            if (CzyZczytujeInnyProcess(gen.Kontrahent) && !IsKlientScan(gen.Kontrahent))
            {
                LogFile.AddLog2("Klient " + gen.Kontrahent.OptimaLogin + " [" + gen.Kontrahent.NIP + "] zczytuj inny proces - " + gen.Kontrahent.OcrHost);
                return new List<string>();
            }

            if (!Directory.Exists(gen.DocumentPath))
            {
                LogFile.AddLog2($"Brak katalogu {gen.DocumentPath} dla klienta {gen.Kontrahent.OptimaLogin}");
                return new List<string>();
            }

            var got_files = GetFiles(gen.DocumentPath, files_ext, SearchOption.TopDirectoryOnly);

            Directory.CreateDirectory(gen.TmpDirFull);

            // Shared counter for staged file names, so files staged within the same second get
            // different names.
            int iter = 0;
            //przeniesienie plików do katalogu tymczasowego, obrazy konwertowane na PDF
            for (int i = 0; i < got_files.Length; i++)
            {
                FileInfo fi = new FileInfo(got_files[i]);

                if (FileFunctions.IsLocked(fi))
                {
                    LogFile.AddLog2("Plik " + fi.FullName + " jest w użyciu przez inny proces", gen.Kontrahent.OptimaLogin);
                    continue;
                }

                if (!CutPdfs(got_files[i], gen.TmpDirFull, ref iter))
                {
                    Functions.CopyErrorFile(gen.ErrorDirFull, fi, session, String.Format(MainLang.FileErrorByOCR, got_files[i]), gen.Kontrahent, OcrErrorType.BladPliku);
                }
            }

            //pobranie ponownie plików jeżeli pociete zostały
            got_files = GetFiles(gen.TmpDirFull, files_ext, SearchOption.TopDirectoryOnly);

            if (got_files.Length == 0)
            {
                return new List<string>();
            }

            return got_files.ToList();
        }

        public void ReadCurrentFolder(List<string> files, ClientPathGenerator gen, IOcrMainClass ocr, OcrParams settings)
        {
            if (files.Count == 0)
            {
                return;
            }

            string nip = gen.Kontrahent.NIP;

            int ilosc_wprowadzonych = 0;

            if (gen.IsSale) AddEvent("---Przetwarzanie dokumentów sprzedażowych---", SpyEventType.OnlyMsg);

            var check_start_stop = ConfiguractionWrapper.GetConfigValue<bool>(KonfiguracjaField.SeparatorPageActive, session, false);
            settings.CheckSkanStartStop = check_start_stop;

            // Carried across iterations by StartRecognize: true while a start sheet has opened a
            // document that is not yet closed.
            bool is_multi_file = false;

            for (int i = 0; i < files.Count; i++)
            {
                try
                {
                    FileInfo file = new FileInfo(files[i]);
                    if (!file.Exists)
                    {
                        AddEvent(string.Format(MainLang.NoFile, files[i]), SpyEventType.Iteration);
                        continue;
                    }

                    if (file.Length == 0)
                    {
                        Functions.CopyErrorFile(gen.ErrorDirFull, file, session, "Zerowy rozmiar pliku " + file.FullName, gen.Kontrahent, OcrErrorType.BladPliku);
                        AddEvent("Plik " + file.FullName + " ma zerowy rozmiar", SpyEventType.Iteration);
                    }
                    else
                    {
                        AddEvent(string.Format("Przetwarzanie pliku {0}, {1}/{2}", file.FullName, i + 1, files.Count), SpyEventType.Iteration);
                        StartRecognize(ocr, nip, file, gen, settings, ref ilosc_wprowadzonych, ref is_multi_file);
                    }

                    // If the last file still leaves a document open, an error without a file path
                    // is recorded. AddDbError keeps only one such unchecked entry.
                    if (is_multi_file && i == files.Count - 1)
                    {
                        Functions.AddDbError(session, "", gen.Kontrahent.ID, "Moduł OCR nie znalazł strony SKANTOP. Sprawdź pliki", 0);
                    }
                    file = null;
                    ocr.CleadTmpDir();
                }
                catch (Exception ex)
                {
                     AddEvent(ex.Message, SpyEventType.Iteration);
                }
            }

            // Recognized documents are reported once per folder to the engine's statistics, with
            // the configured document-or-image setting and the company NIP.
            if (ilosc_wprowadzonych > 0)
            {
                Konfiguracja k = session.Query<Konfiguracja>().FirstOrDefault(b => b.Kod == ((int)KonfiguracjaField.SKAN_DOCS_OR_IMG).ToString());

                if (k != null)
                {
                    ocr.AddStatistic(ilosc_wprowadzonych, k.Wartosc, firm_config.Nip);
                }

                k = null;
            }

            files = null;
        }

        /// <summary>
        /// True when the lock is older than six hours, e.g. OcrBegin seven hours ago gives 7 &gt;
        /// 6, so the lock counts as stale. No start time gives false.
        /// </summary>
        private bool IsKlientScan(Kontrahenci k)
        {
            if (!k.OcrBegin.HasValue) return false;

            double h = (DateTime.Now - k.OcrBegin.Value).TotalHours;

            if (h > 6)
                return true;

            return false;
        }

        /// <summary>
        /// True only when the customer is flagged as being read by a host other than this one.
        /// </summary>
        private bool CzyZczytujeInnyProcess(Kontrahenci k)
        {
            if (!k.Zczytuje)
                    return false;

            if (k.OcrHost == Common.Functions.Tools.HostName())
                return false;
                    
            return true;
        }

        /// <summary>
        /// Non-PDF files go to the error folder. A single page is OCR'd directly. A START or
        /// START_STOP sheet opens a document and is only recorded. A STOP sheet reuses the open
        /// document's last OCR, or is deleted when none is open.
        /// </summary>
        private void StartRecognize(IOcrMainClass iOcr, string nip, FileInfo file, ClientPathGenerator gen, OcrParams settings, ref int ilosc_wprowadzonych, ref bool is_multi)
        {
            try
            {
                OcrMainClass ocr = (OcrMainClass)iOcr;
                string error;
                if (!IsPDFHeader(file.FullName, out error))
                {
                    Functions.CopyErrorFile(gen.ErrorDirFull, file, session, $"Błąd w pliku: {file.FullName}\n{error}", gen.Kontrahent, OcrErrorType.BladPliku);
                    is_multi = false;
                    return;
                }

                var author = PdfTools.GetAuthor(file.FullName);
                Users wprowadzajacy = GetOsobaSkanujaca(author);

                GetLanguage(PdfTools.GetLang(file.FullName), settings);

                TypStrony typ = settings.CheckSkanStartStop ? DalreFen.Tools.IsSkanStartStop(file.FullName, iOcr.TmpDir) : TypStrony.POJEDYNCZA;
                
                FileOcr fileOcr = null;

                if(typ == TypStrony.POJEDYNCZA)
                {
                    fileOcr = new FileOcr(ocr, file.FullName, nip);
                    if (!fileOcr.FakturaOCR(settings, faktura))
                    {
                        string msg = $"Błąd: {fileOcr.Error} w pliku {file}";
                        AddEvent(msg, SpyEventType.OnlyMsg);
                        Functions.CopyErrorFile(gen.ErrorDirFull, file, session, msg, gen.Kontrahent, OcrErrorType.BladPliku);
                        is_multi = false;
                        return;
                    }
                }
                else if(typ == TypStrony.START || typ == TypStrony.START_STOP)
                {
                    is_multi = true;
                    fileToMerge.Add(file.FullName, false);
                    return;
                }
                else if (typ == TypStrony.STOP)
                {
                    // A stop sheet with no page left open (the document already closed after two
                    // pages) is only deleted.
                    fileOcr = multiFileOcr;
                    if (fileOcr == null)
                    {
                        file.Delete();
                        is_multi = false;
                        return;
                    }
                }

                // Example: START, page A, page B gives start=false, A=true, B=true. After B the
                // count of true entries is 2, so the document closes and A and B are merged.
                fileToMerge.Add(file.FullName, typ != TypStrony.STOP);

                if (is_multi)
                {
                    if (typ == TypStrony.STOP)
                    {
                        is_multi = false;
                    }
                    else if(fileToMerge.Count(x => x.Value) == 2)
                    {
                        is_multi = false;
                    }
                }

                // While the document is still open, this page's OCR is kept for the next call and
                // nothing is saved yet.
                if (is_multi)
                {
                    faktura = fileOcr.Faktura;
                    multiFileOcr = fileOcr;
                    return;
                }

                // A name already in the done folder gets the current date appended, e.g.
                // scan_x.pdf becomes scan_x_<yyyyMMdd>.pdf.
                string new_path = Path.Combine(gen.DoneDirFull, file.Name);

                if (File.Exists(new_path))
                {
                    new_path = Path.Combine(gen.DoneDirFull, string.Format("{0}_{1:yyyyMMdd}.pdf", Path.GetFileNameWithoutExtension(new_path), DateTime.Now));
                }

                if (!MergePdfs(gen.DoneDirFull, new_path, fileToMerge))
                {
                    return;
                }

                ilosc_wprowadzonych++;

                // fileOcr is the last content page's OCR, or the stored multiFileOcr when a STOP
                // sheet closed the document.
                DaneFaktury df = Savers.AddDaneFaktury(session, gen.Kontrahent, new_path, fileOcr.FakturaXml, fileOcr.PdfQuality, gen.IsSale, DaneFakturyType.Meltalix, wprowadzajacy);

                // The results of the earlier page go before the last page's.
                if (multiFileOcr != null && multiFileOcr != fileOcr)
                    fileOcr.Results.InsertRange(0, multiFileOcr.Results);

                // The document state is reset before the results are written, so the next file
                // starts with no open document.
                fileToMerge.Clear();
                faktura = null;
                multiFileOcr = null;

                if (df != null)
                {
                     SaveOcrResult(gen, fileOcr, df);                    
                }

                fileOcr = null;
            }
            catch (Exception ex)
            {
                LogFile.AddLog2($"Dla dokumentu {file} wystąpił błąd: {ex.Message}\n{ex.StackTrace.ToString()}", gen.Kontrahent.OptimaLogin);
                is_multi = false;
            }
        }

        /// <summary>
        /// Writes each OCR result as {df.ID}_{i}.txt and .xml in the customer's OcrResults folder,
        /// and saves one OcrResults row per result in one transaction. Example: DaneFaktury 12 with
        /// two results gives 12_0 and 12_1. On failure the session is cleared, dropping unsaved
        /// changes, while files already written stay.
        /// </summary>
        private void SaveOcrResult(ClientPathGenerator gen, FileOcr fileOcr, DaneFaktury df)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(Path.Combine(gen.Kontrahent.FolderPath, "OcrResults"));
                if (!di.Exists)
                {
                    di.Create();
                }

                using (var transaction = session.BeginTransaction())
                {
                    for (var i = 0; i < fileOcr.Results.Count; i++)
                    {
                        string result_txt = Path.Combine(di.FullName, $"{df.ID}_{i}.txt");
                        string result_xml = Path.Combine(di.FullName, $"{df.ID}_{i}.xml");

                        File.WriteAllText(result_txt, fileOcr.Results[i].TxtRazem);
                        File.WriteAllText(result_xml, fileOcr.Results[i].XmlResult);

                        OcrResults or = new OcrResults()
                        {
                            DaneFakturyID = df.ID,
                            Result = result_xml,
                            ResultTxt = result_txt,
                            ThreadNr = i
                        };

                        session.Save(or);                       
                    }

                    transaction.Commit();
                }
            }
            catch
            {
                session.Clear();
            }
        }

        /// <summary>
        /// Locking adds the id to the shared list and stores the flag, the start time and this host
        /// name. Unlocking removes the id and clears those fields. Errors are only logged, and the
        /// list has already changed by then.
        /// </summary>
        public void LockKontrahent(bool zczytuje, int id_knt)
        {
            try
            {
                if (zczytuje) 
                {
                    Functions.actualReadKlients.Add(id_knt);
                }
                else
                {
                    Functions.actualReadKlients.Remove(id_knt);
                }

                using (var transaction = session.BeginTransaction())
                {
                    Kontrahenci k = session.Get<Kontrahenci>(id_knt);
                    k.Zczytuje = zczytuje;

                    if (zczytuje)
                    {
                        k.OcrBegin = DateTime.Now;
                        k.OcrHost = Common.Functions.Tools.HostName();
                    }
                    else
                    {
                        k.OcrBegin = null;
                        k.OcrHost = string.Empty;
                    }

                    session.Update(k);
                    transaction.Commit();

                    if(zczytuje)
                        LogFile.AddLog2("Zablokowano kontrahenta " + k.Nazwa, k.OptimaLogin);
                    else
                        LogFile.AddLog2("Odblokowano kontrahenta " + k.Nazwa, k.OptimaLogin);
                }
            }
            catch (Exception ex)
            {
                LogFile.AddLog2("Błąd blokowania/odblokowania klienta " + ex.ToString());
            }
        }
     }
}
