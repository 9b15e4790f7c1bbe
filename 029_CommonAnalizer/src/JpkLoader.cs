/*
 * Collects the JPK declarations for one client and one period from the client's subfolder of the
 * configured JPK folder. Load checks the folder, the subfolder and the client, then reimports each
 * XML file created after dataOd and registers any file not yet in the database. For the period it
 * keeps every correction, plus only the newest non-correction by file creation date, which is
 * added last. JpkItems is never cleared, so repeated Load calls append, and any error on a file is
 * rethrown wrapped with that file's path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Enums;
using Meltalix.Business.JPKV7;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;

namespace Common.Analizer
{
    public class JpkLoader
    {
        public List<JpkItem> JpkItems { get; private set; }

        private readonly ISession session;
        
        public JpkLoader(ISession session)
        {
            this.session = session;
            this.JpkItems = new List<JpkItem>();
        }

        public void Load(string loginFK, DateTime dataOd, DateTime okres)
        {
            var catalog = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.JpkFolder, session);
            if (string.IsNullOrEmpty(catalog))
            {
                throw new Exception("Brak katalogu JPK");
            }

            if (!Directory.Exists(catalog))
            {
                throw new Exception("Brak katalogu " + catalog);
            }

            // The subfolder is named by the client's login, the same value used below to find the
            // client.
            var floder = Path.Combine(catalog, loginFK);

            if (!Directory.Exists(floder))
            {
                throw new Exception("Brak katalogu klienta " + floder);
            }

            var catalogInfo = new DirectoryInfo(floder);
            var allfles = catalogInfo.GetFiles("*.xml");
            // The comparison is strict, so a file created exactly at dataOd is left out. Files are
            // picked by filesystem creation time, not by the period they declare.
            var plikiKlienta = allfles.Where(x => x.CreationTime > dataOd).ToArray();

            var client = session.Query<Kontrahenci>()
                                .FirstOrDefault(z => z.OptimaLogin == loginFK);
            if (client == null)
            {
                throw new Exception("Brak klienta z login FK " + loginFK);
            }

            JpkItem lastJpk = null;

            foreach (var file in plikiKlienta)
            {
                try
                {
                    var dbJpkFile = this.GetFromDB(client, file.FullName);
                    if (dbJpkFile != null)
                    {
                        // A known file is skipped only when both its month and its year differ
                        // from the period. For example, with period 2024-03, a stored 2024-05 file
                        // shares the year, so it is still imported and then dropped by the period
                        // check below.
                        if (dbJpkFile.Miesiac != okres.Month && dbJpkFile.Rok != okres.Year)
                        {
                            continue;
                        }
                    }
                    var jpkImport = new JpkImport();
                    var jpkItem = jpkImport.ImportJpk(file.FullName);

                    // A file seen for the first time is stored even when its period differs, so
                    // later loads find it through GetFromDB.
                    if (dbJpkFile == null)
                    {
                        dbJpkFile = this.AddToDb(file.FullName, client, jpkItem.Rok, jpkItem.Miesiac, jpkItem.CelZlozenia, jpkItem.DataUtworzeniaPliku);
                    }

                    if (jpkItem.Miesiac == okres.Month && jpkItem.Rok == okres.Year)
                    {
                        jpkItem.JpkFile = dbJpkFile;

                        // Corrections are all kept, each as its own entry in JpkItems.
                        if (jpkItem.CelZlozenia == JpkCelZlozenia.Korekta)
                        {
                            this.JpkItems.Add(jpkItem);
                        }
                        else
                        {
                            // Among non-corrections, the latest creation date wins. On a tie, the
                            // file enumerated first stays.
                            if (lastJpk == null)
                            {
                                lastJpk = jpkItem;
                            }
                            else
                            {
                                if (jpkItem.DataUtworzeniaPliku > lastJpk.DataUtworzeniaPliku)
                                {
                                    lastJpk = jpkItem;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Błąd wczytywania pliku JPK " + file.FullName, ex);
                }
            }

            // The chosen non-correction goes in after all corrections, and only once.
            if (lastJpk != null)
            {
                this.JpkItems.Add(lastJpk);
            }
        }

        /// <summary>
        /// Commits each new record in its own transaction, so records for files processed before a
        /// later failure stay saved.
        /// </summary>
        private JpkFile AddToDb(string filePath, Kontrahenci client, int rok, int miesiac, JpkCelZlozenia celZlozenia, DateTime dataUtworzeniaPliki)
        {
            using (var transaction = session.BeginTransaction())
            {
                var jpk = new JpkFile()
                {
                    FilePath = filePath,
                    ImportDate = DateTime.Now,
                    Klient = client,
                    Miesiac = miesiac,
                    Rok = rok,
                    CelZlozenia = celZlozenia,
                    DataUtworzeniaPliku = dataUtworzeniaPliki
                };
                session.Save(jpk);
                transaction.Commit();

                return jpk;
            }
        }

        /// <summary>
        /// A file is identified by client plus full path, so a renamed or moved file is registered
        /// again.
        /// </summary>
        private JpkFile GetFromDB(Kontrahenci client, string filePath)
        {
            return session.Query<JpkFile>()
                .FirstOrDefault(a => a.Klient.ID == client.ID && a.FilePath == filePath);
        }

        


    }
}
