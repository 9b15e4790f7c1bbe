/*
 * Stage action that sets the client's status to Dluznik. If the client already has that status,
 * save is set to false, so StartWork still stamps the stage on the invoices but stores no log for
 * this run.
 */
using Common.Enums;
using NHibernate;
using TelteVia.Analizer.Items;
using Meltalix.Data.Interfaces;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.DB;
using Common.Functions;
using TelteVia.Analizer.Helpers;


namespace TelteVia.Analizer.Workers
{
    /// <summary>
    /// przypisanie stutusu dłużnika
    /// </summary>
    public class DluznikWorker :CoreWorker
    {
        

        public DluznikWorker(ContextApp context, IProgramFKClass program)
            : base(context, TypDzialania.Dluznik, program)
        {
            
        }
        #region AFTER

        protected override void AfterStartWork(EtapWindykacji et, PodmiotWindykacjaItem p, out bool save)
        {
            base.AfterStartWork(et, p, out save);

            using (ITransaction tx = context.DbSession.BeginTransaction())
            {
                Kontrahenci k = context.DbSession.Get<Kontrahenci>(p.KntID);
                // Returning here disposes the transaction without a commit; nothing was modified,
                // so nothing is lost.
                if (k.StatusKlienta == StatusKlienta.Dluznik)
                {
                    save = false;
                    return;
                }

                k.StatusKlienta = StatusKlienta.Dluznik;
                context.DbSession.Update(k);
                
                // commit
                tx.Commit();
            }
        }
        #endregion
    }
}
