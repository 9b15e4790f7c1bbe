/*
 * Imports KEDU files in two stages. DoWork gathers .xml and .kdu files from each active
 * contractor's KeduFolder and from keduPath. ReadOneFile reads each file, matches the payer by
 * NIP, moves the file into keduPath\Tmp under a new name, and records it as a PlikKedu with status
 * Nowy. CreateZestawy then takes every PlikKedu still Nowy, marks those whose file is gone as
 * BrakPliku, and imports the rest into Płatnik through one PlatnikAutomat as Zaimportowany, then
 * sends a report mail. Init must run before DoWork so that keduPath is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Enums;
using Common.SimpleLogger;
using Common.Settings;
using Meltalix.Business.Kedu;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Data;
using NHibernate.Linq;
using Quartz;
using Zeus.Logic;
using Zeus.Logic.Items;
using Zeus.Utils.UI;
using Kontrahenci = Meltalix.DB.Model.Kontrahenci;

namespace Zeus.Utils.Workers
{
    public class ImportKeduWorker : WorkerZeusCore
    {
        public override ZeusWorkerType ZeusWorkerType => ZeusWorkerType.ImportKEDU;

        public ImportKeduOptions ImportOptions { get; set; }

        /// <summary>
        /// Shared folder read from configuration in Init. It is scanned for files, and CopyFile
        /// moves files into its Tmp subfolder.
        /// </summary>
        private string keduPath = String.Empty;

        /// <summary>
        /// Search patterns passed to Directory.GetFiles; each folder is scanned once per pattern.
        /// </summary>
        private readonly List<string> extKedu = new List<string>() { "*.xml", "*.kdu" };
                
        public override void Init(Meltalix.Business.ContextApp context)
        {
            base.Init(context);

            keduPath = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.KeduFolder, context.DbSession);                         
        }

        public override void DoWork(object args)
        {
            base.DoWork(args);

            var files = KeduFiles();

            if (files.Count == 0)
            {
                AddEvent("Brak plików w katalogu");
            }
            else
            {
                AddEvent($"Ilość plików do importu {files.Count}");
           
                // Files are handled one at a time. ReadOneFile catches its own errors, so one bad
                // file does not stop the loop.
                foreach (var f in files)
                {
                    try
                    {
                        ReadOneFile(f);                    
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("DoWork", ex);
                        AddEvent("BŁĄD: " + ex.Message);                    
                    }
                }
            }

            // After the pause, CreateZestawy runs even when no file was found, because it picks up
            // every PlikKedu left in status Nowy, including rows from earlier runs.
            Thread.Sleep(2000);

            CreateZestawy();

            AddEvent("Moduł zakończył działanie");
        }

        /// <summary>
        /// Collects files from every active contractor whose KeduFolder is set and exists, then
        /// from keduPath. Distinct drops repeated path strings, for example when a contractor's
        /// KeduFolder is the same string as keduPath.
        /// </summary>
        private List<string> KeduFiles()
        {
            var klienci = session.Query<Kontrahenci>().Where(x => x.Aktywny).ToList();

            var files = new List<string>();            

            foreach (var k in klienci)
            { 
                if (!String.IsNullOrEmpty(k.KeduFolder) && Directory.Exists(k.KeduFolder))
                {
                    foreach (var ext in extKedu)
                        files.AddRange(Directory.GetFiles(k.KeduFolder, ext));
                }
            }
            
            foreach (var ext in extKedu)
                files.AddRange(Directory.GetFiles(keduPath, ext));            
            
            return files.Distinct().ToList();
        }
        
        /// <summary>
        /// Returns the new PlikKedu, or null when the NIP has no payer, ZEUS is off for the client,
        /// the move fails, or anything else throws. Every failure is reported through AddEvent
        /// rather than rethrown.
        /// </summary>
        public PlikKedu ReadOneFile(string f)
        {
            try
            {
                var keduReader = new KeduReader(f);
                
                keduReader.Read();

                // The payer is matched by the NIP read from the file. The two checks below throw
                // into the catch, before any file is moved.
                var klient = session.Query<KlientPlatnik>().FirstOrDefault(a => a.NIP == keduReader.NIPPlatnika);

                if (klient == null)
                    throw new Exception("Brak klienta z NIP " + keduReader.NIPPlatnika);

                if ( !klient.Klient.ZeusEnable )
                    throw new Exception("Moduł ZEUS wyłączony u klienta " + klient.Klient.Nazwa);               

                // The file is moved only after both checks pass, so rejected files stay in their
                // source folder and are listed again on the next run.
                var newPath = CopyFile(f, keduReader.NIPPlatnika);

                if (String.IsNullOrEmpty(newPath))
                    return null;

                AddEvent("Dodano plik KEDU dla klienta " + klient.PlatnikSkrot);

                var plik = AddToDb(klient, newPath, keduReader.Okres, keduReader.Numer, KeduStatusDb.Nowy);               

                return plik;
            }
            catch (Exception ex)
            {
                Logger.Error("ReadOneFile", ex);
                AddEvent("Błąd wczytywania pliku " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Moves the file with File.Move into keduPath\Tmp as {guid}_{nip}.xml, so names in Tmp
        /// cannot clash. On failure it returns an empty string, which ReadOneFile treats as a skip.
        /// </summary>
        private string CopyFile(string file, string nip)
        {
            try
            {
                var tmpPath = Path.Combine(keduPath, "Tmp");
                Directory.CreateDirectory(tmpPath);

                var newPath = Path.Combine(tmpPath, $"{Guid.NewGuid()}_{nip}.xml");
                File.Move(file, newPath);
                return newPath;
            }
            catch (Exception ex )
            {
                AddEvent("Błąd przenoszenia pliku " + file + " - " +  ex.Message + " ");
                return string.Empty;
            }

        }

        /// <summary>
        /// Upserts by client, Okres and Numer within one transaction. A second file with the same
        /// Okres and Numer overwrites the existing row's date, status and path instead of adding
        /// another row.
        /// </summary>
        private PlikKedu AddToDb(KlientPlatnik klient, string sciezkaPliku, string okres, string numer, KeduStatusDb keduStatus)
        {
            using (var tx = session.BeginTransaction())
            {
                var pk = session.Query<PlikKedu>().FirstOrDefault(z => z.Klient.ID == klient.ID && z.Okres == okres && z.Numer == numer);

                if (pk == null)
                    pk = new PlikKedu() { Klient = klient, Okres = okres, Numer = numer};

                pk.DataDodania = DateTime.Now;
                pk.KeduStatus = keduStatus;
                pk.SciezkaPliku = sciezkaPliku;

                session.SaveOrUpdate(pk);
                tx.Commit();
                return pk;
            }
        }
        
        public void CreateZestawy()
        {
            var files = session.Query<PlikKedu>().Where(z => (int)z.KeduStatus == (int)KeduStatusDb.Nowy).ToList();

            if (files.Count == 0)
                return;

            // Rows whose files have disappeared are switched to BrakPliku and left out before
            // Płatnik is started.
            files = CheckFileExist(files);

            AddEvent($"Ilośc plików do wprowadzenia do Płatnika: {files.Count}");

            // One automation instance serves every file and is closed after the loop.
            var platnikAutomat = new PlatnikAutomat(session, userId, this);

            platnikAutomat.RunPlatnik(RunPlatnikQuestion);

            foreach (var f in files)
            {
                try
                {
                    platnikAutomat.RunPlatnikIfNotExist();

                    AddEvent("Tworzenie zestawu płatnika " + f.Klient.PlatnikSkrot);
                    CreateOneZestaw(f, platnikAutomat);
                    AddEvent("Zaimportowano zestaw " + f.NazwaZestawuPlatnik + " klienta " + f.Klient.PlatnikSkrot);
                }
                catch (Exception ex)
                {
                    Logger.Error("CreateZestawy", ex);
                    AddEvent("Błąd przy tworzeniu zestwu z pliku " + f.SciezkaPliku + " u klineta " + f.Klient.PlatnikSkrot + " - " + ex.Message);
                }
            }

            // This is reached only when the loop finishes. An exception from the constructor or
            // RunPlatnik leaves this method before the close and before SendReportMail.
            platnikAutomat.ClosePlatnik();

            SendReportMail();
        }

        /// <summary>
        /// Marks every item whose file is missing as BrakPliku in one transaction. It changes the
        /// list objects in place and returns only those still Nowy.
        /// </summary>
        private List<PlikKedu> CheckFileExist(List<PlikKedu> list)
        {
            using (var tx = session.BeginTransaction())
            {
                foreach (var item in list)
                {
                    if (!File.Exists(item.SciezkaPliku))
                    {
                        item.KeduStatus = KeduStatusDb.BrakPliku;
                        session.Update(item);
                    }
                }

                tx.Commit();
            }

            return list.Where(x => x.KeduStatus == KeduStatusDb.Nowy).ToList();
        }
        
        /// <summary>
        /// Imports one file into Płatnik and records the outcome. The Okres string, such as 202403,
        /// is parsed with format yyyyMM. The returned set id and the upper-cased FriendlyName are
        /// then saved with status Zaimportowany, and one report item is added.
        /// </summary>
        public void CreateOneZestaw(PlikKedu pk, PlatnikAutomat pa)
        {
            var okresType = new Common.Functions.Types.OkresType(pk.Okres, "yyyyMM");

            // Report items carry the OpiekunKadry e-mail, or an empty string when the client has
            // none.
            var opiekun = pk.Klient.Klient.OpiekunKadry != null ? pk.Klient.Klient.OpiekunKadry.Email : string.Empty;

            if ( File.Exists(pk.SciezkaPliku ))
            {
                AddEvent("Dodanie zestaw klienta " + pk.Klient.PlatnikSkrot);              

                var zestawId = pa.ImportFile(okresType.FriendlyName, pk.Klient, pk.SciezkaPliku, ImportOptions.AktulizacjaPlatnika);

                // The verification list is read before the status update. A non-empty list still
                // leaves the row Zaimportowany, but it makes the report item a failure listing the
                // errors.
                var weryfList = platnikClass.GetWeryfList(zestawId);

                using (var tx = session.BeginTransaction())
                {
                    pk.ZestawPlatnikId = zestawId;
                    pk.KeduStatus = KeduStatusDb.Zaimportowany;
                    pk.NazwaZestawuPlatnik = okresType.FriendlyName.ToUpper();
                    session.Update(pk);

                    tx.Commit();
                }

                if (weryfList.Count > 0)
                {
                    AddReportItem(false, opiekun, pk.Klient.PlatnikSkrot, "", "Błędy weryfikacji zestawu: " + PlatnikErrorsList.GetErrorsMsg(weryfList));
                }
                else
                    AddReportItem(true, opiekun, pk.Klient.PlatnikSkrot, "", "Zaimportowano zestaw " + pk.NazwaZestawuPlatnik + " klienta " + pk.Klient.PlatnikSkrot);
            }
            else
            {
                // The row's status is not changed here, so it stays Nowy and CreateZestawy picks
                // it up again.
                AddReportItem(false, opiekun, pk.Klient.PlatnikSkrot, "","Brak pliku " + pk.SciezkaPliku + " klienta " + pk.Klient.PlatnikSkrot);

                AddEvent("Brak pliku " + pk.SciezkaPliku);
            }
        }
    }
}
