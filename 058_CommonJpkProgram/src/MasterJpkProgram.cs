/*
 * Keeps the list of client firms in the Kontrahenci table, with each row's OptimaLogin column
 * serving as the client code (Akronim). Klienci is not cached: every read runs LoadKlienci against
 * the database, so it shows saves made by AddKlient or UpdateKlient. Each write runs in its own
 * transaction on the context's session.
 */
using Common.Enums;
using Common.FK.Items.Interfaces;
using Meltalix.Business.Sources;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.DB.Model;
using System.Collections.Generic;
using System.Linq;

namespace Common.JpkProgram
{
    public class MasterJpkProgram
    {
        private readonly IContextApp contextApp;
        /// <summary>
        /// Each access runs a new query, so code that reads Klienci several times pays for one
        /// query per read.
        /// </summary>
        public List<KontrahentItem> Klienci => LoadKlienci();
        public MasterJpkProgram(IContextApp contextApp)
        {
            this.contextApp = contextApp;
        }

        /// <summary>
        /// A duplicate code throws before anything is written, with codes compared by exact string
        /// equality. Poczta is not among the stored fields.
        /// </summary>
        public void AddKlient(KontrahentItem k)
        {
            if(Klienci.Any(x => x.Akronim == k.Akronim))
            {
                throw new System.Exception("Istnieje już klient z kodem " + k.Akronim);
            }
            // The client is stored, so the next read of Klienci lists it.
            using (var tr = contextApp.DbSession.BeginTransaction())
            {
                contextApp.DbSession.Save(new Kontrahenci
                {
                    OptimaLogin = k.Akronim,
                    Nazwa = k.Nazwa,
                    NIP = k.NIP,
                    Ulica = k.Ulica,
                    Miejscowosc = k.Miejscowosc,
                    NrDomu = k.NrDomu,
                    NrLokalu = k.NrLokalu,
                    KodPocztowy = k.KodPocztowy,
                });
                tr.Commit();
            }
        }

        public void UpdateKlient(KontrahentItem k)
        {
            // The stored client with this code takes the new data; a code not yet stored is saved as
            // a new client, so the next read of Klienci lists it.
            using (var tr = contextApp.DbSession.BeginTransaction())
            {
                // Uses the same filter as LoadKlienci, so a code listed in Klienci is found here
                // and updated rather than saved twice.
                var kk = DataLoaders.LoadKontrahenci(contextApp.DbSession, true, false, TypPodmiotuDB.KontrahentMob).FirstOrDefault(x => x.OptimaLogin == k.Akronim)
                    ?? new Kontrahenci { OptimaLogin = k.Akronim };
                kk.Nazwa = k.Nazwa;
                kk.NIP = k.NIP;
                kk.Ulica = k.Ulica;
                kk.Miejscowosc = k.Miejscowosc;
                kk.NrDomu = k.NrDomu;
                kk.NrLokalu = k.NrLokalu;
                kk.KodPocztowy = k.KodPocztowy;
                // Inserts the new object or updates the loaded one, depending on which the lookup
                // produced.
                contextApp.DbSession.SaveOrUpdate(kk);
                tr.Commit();
            }
        }

        public List<KontrahentItem> LoadKlienci()
        {
            // Only the code, name, NIP and address fields are mapped. ID and Poczta keep the
            // defaults of KontrahentItem, which is why GetFirmaDane receives Poczta unset.
            return DataLoaders.LoadKontrahenci(contextApp.DbSession, true, false, TypPodmiotuDB.KontrahentMob).Select(x => new KontrahentItem
            {
                Akronim = x.OptimaLogin,
                Nazwa = x.Nazwa,
                NIP = x.NIP,
                Ulica = x.Ulica,
                Miejscowosc = x.Miejscowosc,
                NrDomu = x.NrDomu,
                NrLokalu = x.NrLokalu,
                KodPocztowy = x.KodPocztowy,
            }).ToList();
        }
    }
}
