/*
 * Finds the newest InsERT Nexo binaries package and unpacks it into a folder, reporting progress
 * through ImportNexoLibsEvent. GetMoriaFile fills File and ImportLibs reads that archive, so File
 * must be set, by GetMoriaFile or directly, before importing.
 */
using Common.Core.Events;
using Common.Enums;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Common.Core.Helpers
{
    public class InsertNexoWrapper
    {
        /// <summary>
        /// Entries whose name matches one of these exactly, case included, still get a Progress
        /// event but are not extracted.
        /// </summary>
        readonly List<string> wykluczenia = new List<string>()
        {
            "log4net.dll",
            "NLog.dll"
        };

        private void OnImportEvent(ImportInsertLibsEvent e)
        {
            this.ImportNexoLibsEvent?.Invoke(e);
        }

        public event ImportInsertLibsDelegate ImportNexoLibsEvent;
        /// <summary>
        /// Plik z którego będzie wykonany import bibliotek
        /// </summary>
        public string File { get; set; } = string.Empty;

        public void GetMoriaFile()
        {
            string p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "InsERT" ,"Packages");
            if(!Directory.Exists(p))
            {
                throw new Exception("Brak katalogu " + p);
            }

            string[] pliki = Directory.GetFiles(p);

            Dictionary<string, int> files = new Dictionary<string, int>();
            foreach(string file in pliki)
            {
                FileInfo fi = new FileInfo(file);
                if(fi.Name.IndexOf("Moria-") >= 0)
                {
                    string[] cz = fi.Name.Replace(fi.Extension, "").Split('-');
                    // Only names of the form Moria-<version> qualify, and dots are dropped before
                    // parsing: Moria-35.1.zip becomes Moria-35.1, splits into two parts and scores
                    // 351.
                    if (cz.Length == 2 && int.TryParse(cz[1].Replace(".",""), out int value))
                    {
                        files.Add(file, value);
                    }
                }
            }
            if(files.Count == 0)
            {
                throw new Exception("Brak pliku z binariami programu Insert Nexo");
            }

            // The largest parsed number wins; files is non-empty here, so FirstOrDefault always
            // finds an entry.
            this.File = files.OrderByDescending(a => a.Value).FirstOrDefault().Key;
        }

        /// <summary>
        /// Every failure, including an empty File, is swallowed and the method simply returns;
        /// callers see the end only through the Stop event, which the finally block always raises.
        /// </summary>
        public void ImportLibs(string path)
        {
            int maxcount = 0;
            try
            {
                if(string.IsNullOrEmpty(this.File))
                {
                    throw new Exception("Brak pliku " + this.File);
                }

                ZipFile zf = ZipFile.Read(this.File);
                this.OnImportEvent(new ImportInsertLibsEvent(zf.Count, 0, ImportInsertLibsEventFlag.Start, ""));
                int n = 0;
                // Kept outside the try so the finally block can report it; it stays 0 when the
                // archive could not be read.
                maxcount = zf.Count;
                foreach (ZipEntry e in zf)
                {
                    // n++ passes the current index and then advances, so the first entry reports
                    // 0.
                    this.OnImportEvent(new ImportInsertLibsEvent(zf.Count, n++, ImportInsertLibsEventFlag.Progress, e.FileName));
                    if (!this.wykluczenia.Any(a=>a == e.FileName))
                    {
                        // Files already in the target folder are replaced without prompting.
                        e.Extract(path, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
                return;
            }
            catch(Exception)
            {
                return;
            }
            finally
            {
                this.OnImportEvent(new ImportInsertLibsEvent(maxcount, maxcount, ImportInsertLibsEventFlag.Stop, ""));
            }
        }
    }
}
