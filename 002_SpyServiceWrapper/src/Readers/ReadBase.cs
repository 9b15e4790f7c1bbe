/*
 * Shared groundwork for the folder readers. Each reader holds the session, the customer and the
 * company configuration loaded at construction. It reports through SpyEvent while logging the same
 * text under the customer's login. Its helpers list supported files in sorted order, stage a file
 * as a PDF through ScanCuter, and combine staged PDFs through ScanMerger. They also look up the
 * scanning user named in a PDF's author field and map a culture code to an OCR language.
 */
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
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using Common.PDF;
using DalreFen.Core.Events;
using System.Linq;

namespace SpyService.Wrapper.Readers
{
    public class ReadBase
    {
        public delegate void SpyEventHandler(object sender, SpyEvent e);
        public event SpyEventHandler SpyEvent;

        protected readonly NHibernate.ISession session;
        protected readonly CompanyConfig firm_config;

        protected Kontrahenci knt;

        /// <summary>
        /// Patterns joined by '|', which GetFiles splits and searches one at a time.
        /// </summary>
        protected readonly string files_ext = "*.pdf|*.jpg|*.jpeg|*.tif|*.tiff|*.bmp|*.png";

        public ReadBase(NHibernate.ISession session, Kontrahenci knt)
        {
            this.session = session;
            this.knt = knt;
            firm_config = FirmaConfig.LoadFirmConfiguration();
        }

        public void OnSpyEvent(SpyEvent e)
        {
            SpyEvent?.Invoke(this, e);
        }

        /// <summary>
        /// The value is read by ManualWork only for SetMax, so most callers leave the default -1.
        /// </summary>
        protected void AddEvent(string msg, SpyEventType t, int v = -1)
        {
            OnSpyEvent(new SpyEvent(msg, v, t));
            LogFile.AddLog2(msg, knt.OptimaLogin);
        }

        /// <summary>        
        /// Zwraca tablice plików z podanego katalogu
        /// </summary>
        /// <param name="SourceFolder">Ścieżka do katalogu źródłowego</param>
        /// <param name="Filter">Filtr plików</param>
        /// <param name="searchOption">TopDirectoryOnly - tylko w bieżącym katalogu lub AllDirectories - również we wszystkich katalogach potomnych</param>
        /// <returns></returns>
        public string[] GetFiles(string SourceFolder, string Filter, SearchOption searchOption)
        {
            // ArrayList will hold all file names
            ArrayList arrFiles = new ArrayList();

            // Loop though multiple file extensions
            foreach (string filter in Filter.Split('|'))
            {
                // Merge returned file names to ArrayList
                arrFiles.AddRange(Directory.GetFiles(SourceFolder, filter, searchOption));
            }

            //natural 
            string[] newfiles = (string[])arrFiles.ToArray(typeof(string));
            // Each pattern is searched separately, so the combined list is sorted with
            // NumericComparer before it is returned.
            Array.Sort(newfiles, new NumericComparer());
            return newfiles;
        }

        /// <summary>
        /// Judges the file by its extension only, case-insensitively, without opening it; error is
        /// empty on success.
        /// </summary>
        public bool IsPDFHeader(string fileName, out string error)
        {
            FileInfo fi = new FileInfo(fileName);

            if (!fi.Extension.ToLower().Equals(".pdf"))
            {
                error = "Plik nie jest w formacie PDF";
                return false;
            }
            else
            {
                error = string.Empty;
                return true;
            }
        }

        /// <summary>
        /// The PDF author text is expected to hold a numeric user id. Null comes back for empty or
        /// non-numeric text, and also when the session finds no user with that id.
        /// </summary>
        protected Users GetOsobaSkanujaca(string s)
        {
            if (string.IsNullOrEmpty(s)) return null;

            if (!int.TryParse(s, out int id_user)) return null;

            return session.Get<Users>(id_user);
        }

        protected bool CutPdfs(string file, string dir, ref int index)
        {
            bool r = false;
            using (ScanCuter sc = new ScanCuter(file))
            {
                r = sc.Cut(dir, ref index);
            }
            return r;
        }

        /// <summary>
        /// Produces new_path from the staged pages. A single entry is simply moved there, whatever
        /// its flag. Two or more go through ScanMerger, which merges the true entries and deletes
        /// every input. An empty dictionary returns true without writing anything, and failures
        /// return false after logging.
        /// </summary>
        protected bool MergePdfs(string dir, string new_path, Dictionary<string, bool> files_to_marge)
        {
            try
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                if (files_to_marge.Count == 1)
                {
                    FileInfo fi = new FileInfo(files_to_marge.First().Key);
                    fi.MoveTo(new_path);
                    fi.Refresh();
                    return true;
                }
                else if (files_to_marge.Count > 1)
                {
                    using (ScanMerger sm = new ScanMerger(files_to_marge))
                    {
                        bool r = sm.Merge(new_path);
                        LogFile.AddLog(sm.Message);

                        if (!r)
                            return false;
                    }
                }

                return true;
            }
            catch(Exception ex)
            {
                LogFile.AddLog2("Błąd łączenia PDF [" + new_path + "]: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// pl-PL and any unlisted code, including null, give Polish.
        /// </summary>
        protected void GetLanguage(string lang, OcrParams ocrSettings)
        {
            switch (lang)
            {
                case "en-EN":
                    ocrSettings.Language = Languages.English;
                    break;
                case "cs-CZ":
                    ocrSettings.Language = Languages.Czech;
                    break;
                case "de-DE":
                    ocrSettings.Language = Languages.German;
                    break;
                case "pl-PL":
                default:
                    ocrSettings.Language = Languages.Polish;
                    break;
            }
        }
    }
}
