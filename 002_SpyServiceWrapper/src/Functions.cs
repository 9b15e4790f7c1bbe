/*
 * Helpers and workers that drive manual OCR of a customer's scanned documents. The two ManualWork
 * subclasses hand a session-bound reader the customer's folders and an OCR engine. They relay the
 * reader's SpyEvent and the engine's OcrEvent into an IProgress and a logger dialog. ScanCuter
 * turns one incoming file into a numbered PDF, and ScanMerger joins flagged PDFs with Ghostscript,
 * then deletes every input. Functions holds the shared list of customers being read, and the
 * routine that moves a bad file aside and records it once in ErrorsLog.
 */
using Common.Core.Items;
using Common.Enums;
using Common.Functions;
using Common.Settings;
using Common.SimpleLogger;
using Ghostscript.NET.Processor;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using DalreFen;
using DalreFen.Core;
using SpyService.Wrapper.Readers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SpyService.Wrapper
{
    public class Functions
    {
        /// <summary>
        /// Ids of customers locked for reading in this process. LockKontrahent adds an id on lock
        /// and removes one occurrence on unlock. Being static, the list is shared by every reader
        /// instance.
        /// </summary>
        public static List<int> actualReadKlients = new List<int>();

        public static string LOGS_DIR = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Moves a file that failed processing into dir_err under the same name, then records it
        /// through AddDbError and in the customer's log. The folder is created on first use. Any
        /// failure, such as a file of that name already in dir_err, is only written to the general
        /// log. Callers therefore never see an exception, and the file may stay where it was.
        /// </summary>
        public static void CopyErrorFile(string dir_err, FileInfo fi, NHibernate.ISession session, string error_text, Kontrahenci knt, OcrErrorType type)
        {
            try
            {
                Directory.CreateDirectory(dir_err);
                string new_file = Path.Combine(dir_err, Path.GetFileName(fi.Name));
                fi.MoveTo(new_file);
                AddDbError(session, new_file, knt.ID, error_text, type);
                LogFile.AddLog2($"Błąd pliku {fi.FullName}. Przeniesiono do {new_file}", knt.OptimaLogin);
            }
            catch (Exception ex)
            {
                LogFile.AddLog($"{ex.Message} : file:{fi.FullName} - [CopyErrorFile]");
            }
        }

        /// <summary>
        /// Stores at most one unchecked ErrorsLog row per type and path: if an unchecked row with
        /// the same type and path exists, nothing is added. The customer is loaded by id inside the
        /// transaction. All exceptions are swallowed.
        /// </summary>
        public static void AddDbError(NHibernate.ISession session, string file_new, int id_knt, string error_text, OcrErrorType type)
        {
            try
            {
                int count = session.Query<ErrorsLog>().Count(w => w.Type == (int)type && file_new == w.FilePath && !w.IsCheck);

                if (count > 0) return;

                using (var transaction = session.BeginTransaction())
                {
                    Kontrahenci knt = session.Get<Kontrahenci>(id_knt);
                    ErrorsLog log = new ErrorsLog()
                    {
                        ErrorDate = DateTime.Now,
                        FilePath = file_new,
                        Kontrahenci = knt ,
                        Message = error_text,
                        Type = (int)type
                    };
                    session.Save(log);
                    transaction.Commit();
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Base for the manual OCR workers. It keeps the session, plus the progress sink and dialog
    /// that a subclass's Start assigns, and a running file counter that the handlers report.
    /// progress and pd must be set before any reader or engine event fires, because the handlers
    /// use them without checks.
    /// </summary>
    public class ManualWork
    {
        protected NHibernate.ISession session;
        protected IProgress<ProgressItem> progress;
        protected Common.Core.Interfaces.ILoggerDialog pd;
        protected int fileIndex = 0;
        protected string app_data = string.Empty;

        public ManualWork(NHibernate.ISession session)
        {
            this.session = session;
            app_data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MELTALIX");
        }

        /// <summary>
        /// SetMax sets the dialog maximum to e.Value, Iteration counts one more file and reports
        /// it, and OnlyMsg reports with the count unchanged. Example: after three Iteration events,
        /// a following OnlyMsg reports Value 3.
        /// </summary>
        protected void Rf_SpyEvent(object sender, SpyEvent e)
        {
            switch(e.Typ)
            {
                case SpyEventType.SetMax:
                    pd.SetMaxValue(e.Value);
                    break;
                case SpyEventType.Iteration:
                    fileIndex++;
                    progress.Report(new ProgressItem { Label = e.Msg, Value = fileIndex});
                    break;
                case SpyEventType.OnlyMsg:
                    progress.Report(new ProgressItem { Label = e.Msg, Value = fileIndex });
                    break;

                default: break;
            }
        }

        protected void Ocr_OcrEvent(object sender, DalreFen.Core.Events.OcrEvent e)
        {
            progress.Report(new ProgressItem { Label = e.Msg, Value = fileIndex });
        }
    }

    /// <summary>
    /// Brings one incoming file into a working folder as a PDF. PDFs are moved; supported images
    /// are converted and the original is deleted.
    /// </summary>
    public class ScanCuter : IDisposable
    {
        private FileInfo file_info;

        public ScanCuter(string file_name)
        {
            file_info = new FileInfo(file_name);
        }

        /// <summary>
        /// Returns true only when a PDF for this file now exists in dir. Empty files return false
        /// before anything moves. index advances once per named output, so files staged in the same
        /// second still get distinct names; e.g. index 4 yields
        /// scan_&lt;date&gt;_&lt;time&gt;_4.pdf and leaves index at 5.
        /// </summary>
        public bool Cut(string dir, ref int index)
        {
            if (file_info.IsReadOnly)
            {
                file_info.IsReadOnly = false;
            }

            if (file_info.Length == 0)
            {
                return false;
            }

            try
            {
                string output_file;
                string file_ext = file_info.Extension.ToLower();

                switch (file_ext)
                {
                    case ".pdf":
                        output_file = Path.Combine(dir, string.Format("scan_{0}_{1}_{2}.pdf", DateTime.Now.ToString("ddMMyyyy"), DateTime.Now.ToString("hhmmss"), index++));
                        file_info.MoveTo(output_file);
                        LogFile.AddLog2(string.Format("Przeniesono plik do {0}", file_info.FullName));
                        return true;
                    case ".jpg":
                    case ".jpeg":
                    case ".bmp":
                    case ".tif":
                    case ".tiff":
                    case ".png":
                        output_file = Path.Combine(dir, string.Format("scan_{0}_{1}_{2}.pdf", DateTime.Now.ToString("ddMMyyyy"), DateTime.Now.ToString("hhmmss"), index++));
                        // The bitmap keeps the image file open, so it is disposed before the
                        // original is deleted on success.
                        System.Drawing.Bitmap bm = new System.Drawing.Bitmap(file_info.FullName);
                        string error = string.Empty;
                        if (Common.PDF.PdfConverter.DoConvert(bm, output_file, ref error))
                        {
                            bm.Dispose();
                            file_info.Delete();
                            return true;
                        }
                        else
                        {
                            LogFile.AddLog2($"Błąd konwersji pliku graficznego {file_info.FullName} na PDF");
                            return false;
                        }
                    default:
                        {
                            LogFile.AddLog2($"Nieobsługiwany format pliku: {file_info.FullName}");
                            return false;
                        }
                }
            }
            catch (Exception ex)
            {
                LogFile.AddLog2("Błąd w pliku [ScanCuter.Cut]: " + file_info.FullName + ".\n" + ex.Message + "\n" + ex.Source);
                return false;
            }
        }

        public void Dispose()
        {
            file_info = null;
        }
    }

    /// <summary>
    /// The dictionary maps a path to whether its pages belong in the output. False entries are left
    /// out of the merge but are still deleted when it completes.
    /// </summary>
    public class ScanMerger : IDisposable
    {
        private Dictionary<string, bool> files;
        public string Message { get; private set; } = string.Empty;

        public ScanMerger(Dictionary<string, bool> files)
        {
            this.files = files;
        }

        public void Dispose()
        {
            Message = null;
            files = null;
        }

        /// <summary>
        /// Builds a pdfwrite command line with batch, no-pause and quiet options, followed by every
        /// path flagged true, in dictionary enumeration order. On a Ghostscript exception it
        /// returns false with the text in Message; otherwise Message holds the page and completion
        /// text gathered by the handlers.
        /// </summary>
        public bool Merge(string output_file)
        {
            try
            {
                using (var processor = new GhostscriptProcessor())
                {
                    processor.Processing += P_Processing;
                    processor.Completed += P_Completed;

                    List<string> arguments = new List<string>()
                {
                    "-dBATCH",
                    "-dNOPAUSE",
                    "-q",
                    "-sDEVICE=pdfwrite",
                    $"-sOutputFile={output_file}"
                };

                    foreach (var item in files)
                    {
                        if (item.Value)
                            arguments.Add(item.Key);
                    }

                    processor.Process(arguments.ToArray());
                }

                return true;
            }
            catch(Exception ex)
            {
                Message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Deletes all input files, flagged or not, so the merged output is the only copy left.
        /// </summary>
        private void P_Completed(object sender, GhostscriptProcessorEventArgs e)
        {
            foreach (var item in files)
            {
                System.IO.File.Delete(item.Key);
            }
            Message += "Scalanie zakończono";
        }

        private void P_Processing(object sender, GhostscriptProcessorProcessingEventArgs e)
        {
            Message += string.Format("Scalono strnę {0} z {1}\n", e.CurrentPage, e.TotalPages);
        }
    }

    public class ScanInvoiceWorkManual : ManualWork
    {
        public ScanInvoiceWorkManual(NHibernate.ISession session) : base(session)
        {         
        }

        /// <summary>
        /// obj must be a ScanInvoiceOcrParams, or the cast throws. A customer already flagged as
        /// being read, or one with a missing folder, is refused with an exception that reaches the
        /// caller, unlike failures inside Start.
        /// </summary>
        public void ScanOCR(IProgress<ProgressItem> progress, object obj, Common.Core.Interfaces.ILoggerDialog pd)
        {
            var p = (Wrapper.Property.ScanInvoiceOcrParams)obj;
            Kontrahenci knt = p.Klient;
            if (knt.Zczytuje)
            {
                //przetwarzane
                throw new Exception(MainLang.customer_doc_ocr);
            }

            if (!Directory.Exists(knt.FolderPath))
            {
                throw new Exception(string.Format(MainLang.no_directory, knt.FolderPath));
            }

            CheckLogPath();
            Start(knt, progress, pd);
        }

        /// <summary>
        /// Points the shared log writer at the MELTALIX folder under application data, creating its
        /// logs subfolder first.
        /// </summary>
        private void CheckLogPath()
        {
            Directory.CreateDirectory(Path.Combine(app_data, "logs"));
            LogFile.LOGS_DIR = app_data;
        }

        /// <summary>
        /// Any exception from the run clears the customer's lock and is reported as a progress
        /// message instead of being rethrown. A completed run reports with Value -1.
        /// </summary>
        protected void Start(Kontrahenci knt, IProgress<ProgressItem> progress, Common.Core.Interfaces.ILoggerDialog pd)
        {
            this.progress = progress;
            this.pd = pd;
            var rf = new ReadFaktury(session, knt);
            rf.SpyEvent += Rf_SpyEvent;
            try
            {
                StartOCR(rf, knt);

                if (progress != null) progress.Report(new ProgressItem { Label = string.Format(MainLang.ocr_customer_completed, knt.Nazwa), Value = -1 });
            }
            catch (Exception ex)
            {
                rf.LockKontrahent(false, knt.ID);
                if (progress != null) progress.Report(new ProgressItem { Label = ex.Message });
            }
        }

        /// <summary>
        /// Reloads the customer so flags such as ScanSale are current, then stages the documents
        /// before locking. The dialog maximum is the total of both lists, matching one Iteration
        /// event per file. The lock covers only the ReadCurrentFolder calls, on one OCR thread;
        /// sales use OcrParams(true). If reading throws, the unlock here is skipped and Start's
        /// catch clears it.
        /// </summary>
        protected virtual void StartOCR(ReadFaktury rf, Kontrahenci knt)
        {
            session.Refresh(knt);
            Meltalix.Business.Wrappers.ClientMainPathGenerator pg = new Meltalix.Business.Wrappers.ClientMainPathGenerator(knt);
            var item = new Wrapper.Items.ClientOcrDocs { Klient = knt };

            item.DocZakup = rf.GetKlientDocs(pg.ZakupPath);

            if (knt.ScanSale)
            {
                item.DocSprzedaz = rf.GetKlientDocs(pg.SprzedazPath);
            }

            pd.SetMaxValue(item.CountAll);

            using (var iOcr = new OcrMainClass() { ThreadCounts = 1 })
            {        
                iOcr.OcrEvent += Ocr_OcrEvent;
                LogFile.AddLog("Wersja DLL: " + iOcr.VersionDll);
                rf.LockKontrahent(true, knt.ID);
                rf.ReadCurrentFolder(item.DocZakup, pg.ZakupPath, iOcr, new OcrParams(false));

                if (item.DocSprzedaz.Count > 0)
                {
                    rf.ReadCurrentFolder(item.DocSprzedaz, pg.SprzedazPath, iOcr, new OcrParams(true));
                }

                rf.LockKontrahent(false, knt.ID);
            }
        }        
    }

    public class ScanWyciagWorkManual : ManualWork
    {
        public ScanWyciagWorkManual(NHibernate.ISession session) : base(session)
        {
        }

        /// <summary>
        /// obj must be a ScanWyciagOcrParam. The customer is refreshed before its statement path is
        /// generated, no customer lock is taken, and failures are reported through progress rather
        /// than thrown.
        /// </summary>
        public void Start(IProgress<ProgressItem> progress, object obj, Common.Core.Interfaces.ILoggerDialog pd)
        {
            this.progress = progress;
            this.pd = pd;
            Wrapper.Property.ScanWyciagOcrParam p = (Wrapper.Property.ScanWyciagOcrParam)obj;
            session.Refresh(p.Klient);
            var rw = new ReadWyciag(session, p.Klient);

            try
            {
                rw.SpyEvent += Rf_SpyEvent;
                StartOCR(rw, p);
                progress.Report(new ProgressItem { Label = MainLang.OcrDocBankCompleted });
            }
            catch (Exception ex)
            {
                progress.Report(new ProgressItem { Label = ex.Message });
            }
        }

        protected void StartOCR(ReadWyciag rw, Wrapper.Property.ScanWyciagOcrParam p)
        {
            using (DalreFen.WyciagBnk.OcrMainClassW iOcr = new DalreFen.WyciagBnk.OcrMainClassW())
            {
                iOcr.OcrEvent += Ocr_OcrEvent;
                LogFile.AddLog("Wersja DLL: " + iOcr.VersionDll);

                Meltalix.Business.Wrappers.ClientMainPathGenerator pg = new Meltalix.Business.Wrappers.ClientMainPathGenerator(p.Klient);
                rw.ReadCurrentFolder(pg.WyciagPath, iOcr);
                iOcr.Dispose();
            }
        }
    }

    /// <summary>
    /// Carries a reader notification: a message, a number that ManualWork uses only for SetMax, and
    /// the kind of event.
    /// </summary>
    public class SpyEvent : EventArgs
    {
        public string Msg { get; } = string.Empty;
        public int Value { get; }

        public SpyEventType Typ { get; set; }

        public SpyEvent(string msg, int value, SpyEventType typ)
        {
            Msg = msg;
            Value = value;
            Typ = typ;
        }
    }
}
