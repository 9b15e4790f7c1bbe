/*
 * Runs OCR over one client's documents. It finds the named connection item in the application
 * settings, opens a DB session and loads the Kontrahenci record by id. It then passes the document
 * lists from the generator's ZakupPath, and from SprzedazPath when ScanSale is set, to ReadFaktury
 * with a single OcrMainClass. The client is locked through ReadFaktury before reading and unlocked
 * afterwards. OCR events are logged under the client's OptimaLogin, which the handler reads from
 * the field that Work sets.
 */
using Meltalix.Business;
using Meltalix.Business.Wrappers;
using Meltalix.DB;
using Meltalix.DB.Model;
using DalreFen;
using DalreFen.Core;
using DalreFen.Core.Events;
using Common.Settings;
using Common.SimpleLogger;
using NHibernate;
using SpyService.Wrapper.Readers;
using System.Linq;

namespace GalmeLix
{
    public class OcrClientWork
    {
        /// <summary>
        /// Set by Work before the handler is attached, and read by Ocr_OcrEvent to tag each log
        /// line with the client's OptimaLogin.
        /// </summary>
        Kontrahenci klient;
        public void Work(int klientId, string connName)
        {
            var ctx = new ContextApp(null);
            var cons = ApplicationSettings.GetConnectionItems(ctx.Settings.Settings);
            ConnectionItem cn = cons.FirstOrDefault(x => x.Nazwa == connName);
            // An unknown connection name is logged and ends the run before any DB session is
            // opened.
            if (cn == null)
            {
                LogFile.AddLog2($"Brak konfiguracji {connName}");
                return;
            }
            ctx.InitDbSession(cn);
            klient = ctx.DbSession.Get<Meltalix.DB.Model.Kontrahenci>(klientId);

            LogFile.AddLog2($"Przetwarzanie klienta: {klient.OptimaLogin}");

            using (OcrMainClass ocr = new OcrMainClass())
            {
                // Temporary OCR files go to a per-client subfolder under TmpDir.
                ocr.SetTmpPath(System.IO.Path.Combine(ocr.TmpDir, klient.OptimaLogin));
                LogFile.AddLog2($"Wersja biblioteki: {ocr.VersionDll}",klient.OptimaLogin);

                ocr.OcrEvent += Ocr_OcrEvent;

                var reader = new ReadFaktury(ctx.DbSession, klient);
                // The unlock below runs in a finally block, so the client is released even when
                // reading a folder throws.
                reader.LockKontrahent(true, klientId);
                try
                {
                var gen = new ClientMainPathGenerator(klient);


                var files = reader.GetKlientDocs(gen.ZakupPath);
                reader.ReadCurrentFolder(files, gen.ZakupPath, ocr, new OcrParams(false));

                files = reader.GetKlientDocs(gen.SprzedazPath);
                // The SprzedazPath folder is read only when ScanSale is set, and with
                // OcrParams(true) instead of false.
                if (klient.ScanSale)
                    reader.ReadCurrentFolder(files, gen.SprzedazPath, ocr, new OcrParams(true));


                gen.Dispose(); gen = null;
                }
                finally
                {
                    reader.LockKontrahent(false, klientId);
                }
            }


        }

        private void Ocr_OcrEvent(object sender, OcrEvent e)
        {
            string EventMsg = string.Empty;
            // Error events get a marker prefix in front of the message text.
            if (e.IsError)
            {
                EventMsg += "### BŁĄD ### ";
            }

            EventMsg += e.Msg;
            LogFile.AddLog2(EventMsg,klient.OptimaLogin);
        }
    }
}
