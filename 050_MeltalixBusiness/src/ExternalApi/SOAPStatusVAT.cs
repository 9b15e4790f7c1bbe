/*
 * Wraps a StatusVatService client: SprawdzNIP passes a nip straight to it, and AddToDb saves a
 * NipsCheck row stamped with local time in its own transaction.
 */
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.ServiceModel;
using System.Web.Services;


namespace Meltalix.Business.ExternalApi
{
    public class SOAPStatusVAT : IDisposable
    {
        public StatusVatService.WeryfikacjaVAT StatusVat { get; private set; }


        public SOAPStatusVAT()
        {
            StatusVat = new StatusVatService.WeryfikacjaVAT();
        }

        public void AddToDb(string nip, bool valid, ISession session)
        {
            // Any exception, including one from Commit, is caught and discarded, so a failed save
            // never reaches the caller.
            try
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    NipsCheck nipCheck = new NipsCheck() { DataSprawdzania = DateTime.Now, NIP = nip, PlatnikVat = valid };
                    session.Save(nipCheck);
                    transaction.Commit();
                }
            }
            catch { }
        }

        public StatusVatService.TWynikWeryfikacjiVAT SprawdzNIP(string nip)
        {
            return StatusVat.SprawdzNIP(nip);
        }

        public void Dispose()
        {
            // Only clears the reference; calling SprawdzNIP afterwards throws
            // NullReferenceException.
            StatusVat = null;
        }
    }
}
