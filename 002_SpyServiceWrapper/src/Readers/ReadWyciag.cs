/*
 * Runs OCR on one client's PDF statements in two passes. First, every file in the client's
 * document folder is split by CutPdfs into a temp folder. Then each file in that temp folder is
 * checked and passed to StartRecognize. StartRecognize validates the file, runs WyciagOCR, copies
 * the file into the done folder, saves a DaneWyciag row and then writes one text file and one
 * OcrResults row for each result column. Files that fail are copied to the error folder with an
 * OcrErrorType reason.
 */
using Common.Enums;
using Common.Functions;
using Common.PDF;
using Common.SimpleLogger;
using Meltalix.Business.Wrappers;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using DalreFen.WyciagBnk;
using DalreFen.WyciagBnk.Classes;
using NHibernate;
using NHibernate.SqlCommand;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SpyService.Wrapper.Readers
{
    public class ReadWyciag : ReadBase
    {

        public ReadWyciag(ISession session, Kontrahenci knt):base(session, knt) {}


        /// <summary>
        /// Any exception is logged here rather than thrown, so one bad file does not stop the loop
        /// in ReadCurrentFolder. The counter goes up only when the merge succeeds, but the
        /// DaneWyciag row is saved either way.
        /// </summary>
        protected void StartRecognize(OcrMainClassW ocr, FileInfo file, ClientPathGenerator gen, ref int ilosc_wprowadzonych)
        {
            try
            {
                string err;
                if (!IsPDFHeader(file.FullName, out err))
                {
                    Functions.CopyErrorFile(gen.ErrorDirFull, file, session, "Plik: " + file.FullName + " nie jest PDF'em\n" + err, gen.Kontrahent, OcrErrorType.BladPliku);
                    return;
                }

                if (!ocr.WyciagOCR(file.FullName))
                {
                    string erlog = "Błąd: " + ocr.Error + " w pliku" + file;
                    LogFile.AddLog(erlog);
                    Functions.CopyErrorFile(gen.ErrorDirFull, file, session, erlog, gen.Kontrahent, OcrErrorType.BladPliku);
                    return;
                }
                string objSer = WyciagBankowy.SerializeObject(ocr.Wyciag);

                var copyFileToPath = Path.Combine(gen.DoneDirFull, file.Name);
                // If a file of that name is already in the done folder, a date suffix is added, so
                // "a.pdf" becomes "a_yyyyMMdd.pdf". The extension is always ".pdf".
                if(File.Exists(copyFileToPath))
                {
                    copyFileToPath = Path.Combine(gen.DoneDirFull, $"{Path.GetFileNameWithoutExtension(copyFileToPath)}_{DateTime.Now:yyyyMMdd}.pdf");
                }
                // A one-entry dictionary maps the source path to true, so the PDF is written to
                // copyFileToPath alone.
                if (MergePdfs(gen.DoneDirFull, copyFileToPath, new Dictionary<string, bool>() {{ file.FullName, true } }))
                {
                    ilosc_wprowadzonych++;
                }
                var row = Savers.AddDaneWyciag(session, gen.Kontrahent, copyFileToPath, objSer, ocr.Wyciag.Okres.OkresOd, ocr.Wyciag.Okres.OkresDo);

                if(row!=null)
                    SaveOcrResult(gen, ocr, row);

            }
            catch (Exception ex)
            {
                var err = string.Format("Dla dokumentu {0} wystąpił błąd: {1}\n{2}", file, ex.Message, ex.StackTrace);
                AddEvent(err, SpyEventType.OnlyMsg);
                LogFile.AddLog(err);
            }
        }

        /// <summary>
        /// Joins the OCR text column by column. Each ResultTxt entry is sorted by Item1 in
        /// descending order, and its v-th text is appended to datas[v]. For example, entries
        /// [(2,"b"),(1,"a")] and [(2,"d"),(1,"c")] give datas ["bd","ac"]. ResultTxt must not be
        /// empty, and no entry may be longer than the first one.
        /// </summary>
        private void SaveOcrResult(ClientPathGenerator gen, OcrMainClassW ocr, DaneWyciag dw)
        {
            try
            {
                DirectoryInfo curDir = new DirectoryInfo(Path.Combine(gen.DocumentPath, "OcrWyciagResults"));
                if (!curDir.Exists)
                    curDir.Create();



                using (var trans = session.BeginTransaction())
                {
                    List<string> datas = new List<string>();
                    for (int d = 0; d < ocr.ResultTxt.First().Value.Count; d++)
                        datas.Add("");

                    foreach (var el in ocr.ResultTxt)
                    {
                        var values = el.Value
                            .OrderByDescending(x => x.Item1)
                            .ToList();
                        for (int v = 0; v < values.Count(); v++)
                            datas[v] +=  values[v].Item2;
                    }

                    for (int i=0; i < datas.Count; i++)
                    {
                        var str = datas[i];

                        // Each column is stored as "{ID}_{i}.txt", for example 42_0.txt and
                        // 42_1.txt, and ThreadNr records the column index i.
                        string sciezka = Path.Combine(curDir.FullName, string.Format("{0}_{1}.txt", dw.ID, i));
                        File.WriteAllText(sciezka, str);
                        var odr = new OcrResults()
                        {
                            DaneFakturyID = dw.ID,
                            Result = "",
                            ResultTxt = sciezka,
                            ThreadNr = i,
                        };
                        session.Save(odr);
                    }


                    trans.Commit();
                }
            }
            catch(Exception)
            {
                // The transaction is disposed without a commit, so it rolls back. Clearing the
                // session drops the pending OcrResults so the shared session can still be used;
                // the rethrow is caught in StartRecognize.
                session.Clear();
                throw;
            }
        }

        public void ReadCurrentFolder(ClientPathGenerator gen, OcrMainClassW ocr)
        {
            string[] allfiles;
            // If the client has no document folder, the method only logs this and processes
            // nothing.
            if (Directory.Exists(gen.DocumentPath))
                allfiles = GetFiles(gen.DocumentPath, files_ext, SearchOption.TopDirectoryOnly);
            else
            {
                LogFile.AddLog("Brak katalogu " + gen.DocumentPath + " dla klienta " + gen.Kontrahent.OptimaLogin);
                return;
            }

            if (!Directory.Exists(gen.TmpDirFull))
            {
                Directory.CreateDirectory(gen.TmpDirFull);
            }
            int bad_files_cnt = 0;
            // SetMax reports the number of source files to the progress listener.
            AddEvent("", SpyEventType.SetMax, allfiles.Length);
            for (int i = 0; i < allfiles.Length; i++)
            {
                var f = new FileInfo(allfiles[i]);
                // Locked files are skipped and stay in the document folder.
                if (Common.Functions.FileFunctions.IsLocked(f))
                {
                    LogFile.AddLog("Plik " + f.FullName + " jest w użyciu przez inny proces");
                    continue;
                }

                // A file that CutPdfs cannot split is copied to the error folder; bad_files_cnt is
                // updated by CutPdfs.
                if (!CutPdfs(allfiles[i], gen.TmpDirFull, ref bad_files_cnt))
                {
                    Functions.CopyErrorFile(gen.ErrorDirFull, f, session, string.Format(MainLang.FileErrorByOCR, allfiles[i]), gen.Kontrahent, Common.Enums.OcrErrorType.BladPliku);
                }
            }
            // The second pass lists whatever is in TmpDirFull at this point, not the source files
            // themselves.
            allfiles = GetFiles(gen.TmpDirFull, files_ext, SearchOption.TopDirectoryOnly);

            if (allfiles.Length == 0)
                return;

            int ilosc_wprowadzonych = 0;
            LogFile.AddLog("OCR rozpoznaje dokumenty kontrahenta " + gen.Kontrahent.Nazwa + "(" + gen.Kontrahent.OptimaLogin + "), Liczba plików: " + allfiles.Length);
            for (int i = 0; i < allfiles.Length; i++)
            {
                try
                {
                    var f = new FileInfo(allfiles[i]);
                    // The file may have disappeared since the temp folder was listed.
                    if (!f.Exists)
                    {
                        LogFile.AddLog(string.Format(MainLang.NoFile, allfiles[i]));
                        continue;
                    }


                    if (f.Length == 0)
                    {
                        Functions.CopyErrorFile(gen.ErrorDirFull, f, session, "Zerowy rozmiar pliku " + f.FullName, gen.Kontrahent, Common.Enums.OcrErrorType.BladPliku);

                        LogFile.AddLog("Plik " + f.FullName + " ma zerowy rozmiar");
                        continue;
                    }

                    StartRecognize(ocr, f, gen, ref ilosc_wprowadzonych);
                    f = null;
                }
                catch (Exception ex)
                {
                    // Only the message is logged, and the loop goes on to the next file.
                    LogFile.AddLog(ex.Message);
                }

            }
        }
    }
}
