/*
 * Reconciles PlikKedu rows stored for a client and month with the sets (Zestaw) that PlatnikClass
 * finds in Płatnik. Import handles one row and ImportList handles all rows of the period. Both
 * refresh rows from the database, delete Zaimportowany rows whose set no longer exists, copy set
 * id, name and declaration id onto rows whose set does exist, and create rows from Płatnik sets
 * that nothing matches. CheckStatus sets the status fields wherever a row is filled from a set.
 * Each change commits in its own transaction on the caller's session.
 */
using NHibernate;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enums;
using Meltalix.DB;
using Meltalix.DB.Model;
using Platnik.DB.Entities;

namespace Zeus.Utils
{
    public class ZestawPlatnikImporter
    {        
        private readonly PlatnikClass platnikClass;

        public ZestawPlatnikImporter(PlatnikClass platnikClass)
        {
            this.platnikClass = platnikClass;
        }

        /// <summary>
        /// Works in two passes. The first pass goes over the stored rows for the month: each is
        /// refreshed and, if Zaimportowany, checked against Płatnik, and a row whose
        /// ZestawPlatnikId is already in the result is deleted. The second pass goes over every set
        /// Płatnik lists for the month: each set either updates StatusWZus on the matching row or
        /// is saved as a new row.
        /// </summary>
        public List<PlikKedu> ImportList(DateTime okres, ISession session, KlientPlatnik klient)
        {
            // Period key stored in PlikKedu; for example, March 2024 becomes 202403.
            var okresStr = okres.ToString("yyyyMM");
            var objects = session.Query<PlikKedu>().Where(z => z.Klient.ID == klient.ID && z.Okres == okresStr);

            var result = new List<PlikKedu>();

            // Refresh reloads the client and each row from the database, so the checks below use
            // stored values rather than in-memory ones.
            session.Refresh(klient);

            foreach (var pk in objects)
            {

                session.Refresh(pk);

                if (pk.KeduStatus == KeduStatusDb.Zaimportowany)
                {
                    // The set is looked up by period and the client's PlatnikId, not by the row's
                    // stored ZestawPlatnikId.
                    var zestaw = platnikClass.GetZestawByOkres(okres, klient.PlatnikId);

                    if (zestaw == null)
                    {
                        using (var tx = session.BeginTransaction())
                        {
                            // The row is deleted and removed from the client's collection. A fresh
                            // row is then built from Płatnik for the same period if a set is found
                            // there.
                            session.Delete(pk);                               
                            tx.Commit();
                            klient.PlikiKedu.Remove(pk);
                        }

                        var pobrany = PobierzZestawZPlatnika(okres, session, klient, okresStr);
                        if (pobrany != null)
                            result.Add(pobrany);
                        continue;
                    }
                    else
                    {
                        var zusDra = platnikClass.GetMainDraFromZestaw(zestaw.Id);
                        using (var tx = session.BeginTransaction())
                        {                            
                            CheckStatus(zestaw, pk);
                            pk.ZestawPlatnikId = zestaw.Id;
                            pk.NazwaZestawuPlatnik = zestaw.Nazwa;
                            pk.IdDeklaracji = zusDra.I21Iddekls;
                            // Any declaration id other than "01" sets IsKorekta. Import and both
                            // builders use the same rule.
                            pk.IsKorekta = zusDra.I21Iddekls != "01";                            
                            session.Update(pk);
                            tx.Commit();                           
                        }
                    }
                }

                // Duplicate check. For example, if two rows both point at set 7, the first is kept
                // and the second is deleted from the database and from the client's collection.
                if (result.Any(x => x.ZestawPlatnikId == pk.ZestawPlatnikId))
                {
                    // DeletePlikKedu ignores errors from the delete, so the row is skipped either
                    // way.
                    DeletePlikKedu(session, pk);

                    if (klient.PlikiKedu.Any(x => x.ID == pk.ID))
                        klient.PlikiKedu.Remove(pk);

                    continue;
                }

                result.Add(pk);
            }
            
            // Second pass. Every change it makes commits in the single transaction below.
            var platnikList = PobierzZestawyZPlatnika(okres, klient, okresStr);

            using (var tx = session.BeginTransaction())
            {
                foreach (var pk in platnikList)
                {
                    if (result.Any(x => x.ZestawPlatnikId == pk.ZestawPlatnikId))
                    {
                        var plikZPlatnika = result.FirstOrDefault(x => x.ZestawPlatnikId == pk.ZestawPlatnikId);
                        // Only StatusWZus is copied from the row built from Płatnik onto the
                        // stored row; the built object is then dropped.
                        plikZPlatnika.StatusWZus = pk.StatusWZus;
                        session.Update(plikZPlatnika);
                    }
                    else
                    {
                        try
                        {
                            // The row is added to the result before Save. An exception from Save
                            // or from the collection add is caught, and the loop continues.
                            result.Add(pk);
                            session.Save(pk);
                            klient.PlikiKedu.Add(pk);
                        }
                        catch (Exception ex)
                        {
                            var m = ex.Message;
                        }
                    }
                }

                tx.Commit();
            }

            return result;
        }

        /// <summary>
        /// Builds unsaved PlikKedu objects, one per set Płatnik returns for the month, filled the
        /// same way as PobierzZestawZPlatnika but without touching the session. An empty set list
        /// gives an empty result.
        /// </summary>
        private List<PlikKedu> PobierzZestawyZPlatnika(DateTime okres, KlientPlatnik klient, string okresStr)
        {
            var result = new List<PlikKedu>();

            var zestawList = platnikClass.GetZestawyByOkres(okres, klient.PlatnikId);

            if (zestawList.Count == 0)
                return result;

            foreach (var zestaw in zestawList)
            {
                var zusDra = platnikClass.GetMainDraFromZestaw(zestaw.Id);

                var plik = new PlikKedu
                {
                     DataDodania = zestaw.DataUtwZest.Value,
                     DataImportu = DateTime.Now,
                     Klient = klient,
                     NazwaZestawuPlatnik = zestaw.Nazwa,
                     Numer = zestaw.Numer.ToString(),
                     Okres = okresStr,
                     ZestawPlatnikId = zestaw.Id,
                     DataUtworzeniaZestawu = zestaw.DataUtwZest,
                     DataWyslania = zestaw.DataWys,
                     IdDeklaracji = zusDra.I21Iddekls,
                     IsKorekta = zusDra.I21Iddekls != "01"
                };

                CheckStatus(zestaw, plik);
                result.Add(plik);
            }

            return result;
        }             

        /// <summary>
        /// Single-row form of ImportList. It reconciles and returns the first stored row the query
        /// yields. With no stored row, it returns a row built from Płatnik, or null if Płatnik has
        /// no set.
        /// </summary>
        public PlikKedu Import(DateTime okres, ISession session, KlientPlatnik klient)
        {
            var okresStr = okres.ToString("yyyyMM");
            var pk = session.Query<PlikKedu>().FirstOrDefault(z => z.Klient.ID == klient.ID && z.Okres == okresStr);

            if (pk != null)
            {
                session.Refresh(pk);

                // Rows in any other status, such as Nowy or Wyslany, are returned after the
                // refresh without changes.
                if (pk.KeduStatus == KeduStatusDb.Zaimportowany)
                {                    
                    var zestaw = platnikClass.GetZestawByOkres(okres, klient.PlatnikId);

                    if (zestaw == null)
                    {
                        using (var tx = session.BeginTransaction())
                        {
                            session.Delete(pk);                            
                            tx.Commit();

                            klient.PlikiKedu.Remove(pk);
                        }

                        return PobierzZestawZPlatnika(okres, session, klient, okresStr);
                    }
                    else
                    {
                        var zusDra = platnikClass.GetMainDraFromZestaw(zestaw.Id);
                        using (var tx = session.BeginTransaction())
                        {
                            CheckStatus(zestaw, pk);
                            pk.ZestawPlatnikId = zestaw.Id;
                            pk.NazwaZestawuPlatnik = zestaw.Nazwa;                               
                            pk.IdDeklaracji = zusDra.I21Iddekls;
                            pk.IsKorekta = zusDra.I21Iddekls != "01";
                            session.Update(pk);
                            tx.Commit();                           
                        }
                    }
                }

                return pk;
            }

            return PobierzZestawZPlatnika(okres, session, klient, okresStr);            
        }

        /// <summary>
        /// Creates a row for the month's set, saves it, and adds it to the client's collection. It
        /// returns null, without opening a transaction, when Płatnik has no set.
        /// </summary>
        private PlikKedu PobierzZestawZPlatnika(DateTime okres, ISession session, KlientPlatnik klient, string okresStr)
        {            
            var zestaw = platnikClass.GetZestawByOkres(okres, klient.PlatnikId);            

            if (zestaw == null)
                return null;

            var zusDra = platnikClass.GetMainDraFromZestaw(zestaw.Id);

            using (var tx = session.BeginTransaction())
            {
                var pk = new PlikKedu
                {
                     DataDodania = zestaw.DataUtwZest.Value,
                     DataImportu = DateTime.Now,
                     Klient = klient,
                     NazwaZestawuPlatnik = zestaw.Nazwa,
                     Numer = zestaw.Numer.ToString(),
                     Okres = okresStr,
                     ZestawPlatnikId = zestaw.Id,
                     DataUtworzeniaZestawu = zestaw.DataUtwZest,
                     DataWyslania = zestaw.DataWys,
                     IdDeklaracji = zusDra.I21Iddekls,
                     IsKorekta = zusDra.I21Iddekls != "01"
                };

                CheckStatus(zestaw, pk);
                klient.PlikiKedu.Add(pk);
                session.Save(pk);
                tx.Commit();
                return pk;
            }
        }

        /// <summary>
        /// Deletes in its own transaction and swallows any exception, so a failed delete neither
        /// stops ImportList nor gets reported.
        /// </summary>
        private void DeletePlikKedu(ISession session, PlikKedu pk)
        {
            try
            {
                using (var tx = session.BeginTransaction())
                {
                    session.Delete(pk);
                    tx.Commit();
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets Wyslany with the send date when PlatnikClass reports the set as sent, and
        /// Zaimportowany otherwise. A non-empty Statuszus is parsed with Convert.ToInt32 and cast,
        /// so "3" becomes (StatusWZus)3; a non-numeric value throws FormatException, and an empty
        /// one leaves StatusWZus unchanged.
        /// </summary>
        private void CheckStatus(Zestaw zestaw, PlikKedu pk)
        {
            if (platnikClass.IsZestawSend(zestaw))
            {
                pk.KeduStatus = KeduStatusDb.Wyslany;
                pk.DataWyslania = zestaw.DataWys;
            }
            else
                pk.KeduStatus = KeduStatusDb.Zaimportowany;

            if (!string.IsNullOrEmpty(zestaw.Statuszus))
                pk.StatusWZus = (StatusWZus) Convert.ToInt32(zestaw.Statuszus);
        }

    }
}
