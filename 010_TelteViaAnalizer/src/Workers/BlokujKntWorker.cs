/*
 * Stage action that marks the client as blocked in the database. If the client is already blocked,
 * save is set to false, so StartWork still stamps the stage on the invoices but writes no log
 * entries for this run.
 */
using Common.Enums;
using Common.FK.Core.WydrukParams;
using Common.Functions.Validators;
using Common.SimpleLogger;
using Mailer;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.Data.Interfaces;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using Common.Functions;
using TelteVia.Analizer.Events;
using TelteVia.Analizer.Items;
using TelteVia.Analizer.Helpers;

namespace TelteVia.Analizer.Workers
{
    public class BlokujKntWorker : CoreWorker
    {
        public BlokujKntWorker(ContextApp context, IProgramFKClass program)
            : base(context, TypDzialania.BlokujKlienta, program)
        {
        }


        protected override void AfterStartWork(EtapWindykacji et, PodmiotWindykacjaItem p, out bool save)
        {
            base.AfterStartWork(et, p, out save);

            using (ITransaction tx = context.DbSession.BeginTransaction())
            {
                // blokada klienta
                Kontrahenci k = context.DbSession.Get<Kontrahenci>(p.KntID);
                // Returning here disposes the transaction without a commit; since nothing was
                // changed, nothing is written.
                if (k.Zablokowany)
                {
                    save = false;
                    return;
                }

                k.Zablokowany = true;
                context.DbSession.Update(k);

                // commit
                tx.Commit();
            }
        }
    }
}
