/*
 * Reads and records which user looks after a client for a given role, using the client's
 * KlientOpiekun history and the current-owner fields on Kontrahenci. GetOpiekunByDate finds the
 * history entry whose range covers a date and otherwise falls back to the current owner.
 * UpdateHistoriaOpiekuna reloads the client, closes the open entry and saves a new open-ended one.
 * It neither flushes nor commits the session.
 */
using Common.Enums;
using Meltalix.Business;
using Meltalix.DB.Model;
using NHibernate.Criterion;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Common.CRM
{
    public class OpiekunWrapper
    {
        private readonly Kontrahenci klient;
        private readonly ContextApp context;

        public OpiekunWrapper(Kontrahenci klient, ContextApp context)
        {
            this.klient = klient;
            this.context = context;
        }

        public Users GetOpiekunByDate(TypOpiekuna typOpiekuna, DateTime data_aktualn)
        {
            // Both ends of the range are inclusive, and if ranges overlap the first matching entry
            // wins.
            var opiekun = klient.Opiekunowie.FirstOrDefault(q => q.TypOpiekuna == typOpiekuna && data_aktualn >= q.DataPoczatkowa && data_aktualn <= q.DataKoncowa);
            // Any type other than Ksiegowosc falls back to OpiekunKadry.
            if (typOpiekuna == TypOpiekuna.Ksiegowosc)
            {
                if (opiekun == null) return klient.Users;
                return opiekun.User;
            } else
            {
                if (opiekun == null) return klient.OpiekunKadry;
                return opiekun.User;

            }



        }

        public void UpdateHistoriaOpiekuna(TypOpiekuna typOpiekuna, Users user, DateTime data_aktualnosci)
        {
            // Refresh reloads the client from the database, so the comparison below uses stored
            // state and drops unsaved in-memory changes.
            context.DbSession.Refresh(klient);
            var current = typOpiekuna == TypOpiekuna.Ksiegowosc ? klient.Users : klient.OpiekunKadry;
            var ostatni_wpis = klient.Opiekunowie.FirstOrDefault(q => q.TypOpiekuna == typOpiekuna && !q.Historyczny);
            // When the owner is unchanged, nothing is written.
            if (current == user) return;
            if (current != null)
            {
                // The previous owner may have no open entry; one is then backfilled from
                // CreateDate, or from a year before today if that is null.
                if (ostatni_wpis == null)
                {
                    ostatni_wpis = new KlientOpiekun() { DataPoczatkowa = klient.CreateDate ?? DateTime.Today.AddYears(-1), Klient = klient, TypOpiekuna = typOpiekuna, User = current };
                    context.DbSession.Save(ostatni_wpis);
                }
                ostatni_wpis.Historyczny = true;
                // A change effective on the 10th closes the old entry on the 9th, so the two
                // ranges do not overlap.
                ostatni_wpis.DataKoncowa = data_aktualnosci.AddDays(-1);
                context.DbSession.Update(ostatni_wpis);
            }
            switch (typOpiekuna)
            {
                case TypOpiekuna.Ksiegowosc:
                    if (klient.Users == user) return;
                    klient.Users = user;
                    break;

                case TypOpiekuna.Kadry:
                    if (klient.OpiekunKadry == user) return;
                    klient.OpiekunKadry = user;
                    break;
                // For any other type neither owner field changes, but a new history entry is still
                // saved below.
                default:
                    break;
            }
            // DataKoncowa set to MaxValue keeps the entry open-ended, so GetOpiekunByDate finds it
            // for any later date.
            var nowy_wpis = new KlientOpiekun() { DataKoncowa = DateTime.MaxValue, DataPoczatkowa = data_aktualnosci, Historyczny = false, Klient = klient, TypOpiekuna = typOpiekuna, User = user };
            context.DbSession.Save(nowy_wpis);


        }//UpdateHistoriaOpiekuna
    }
}
