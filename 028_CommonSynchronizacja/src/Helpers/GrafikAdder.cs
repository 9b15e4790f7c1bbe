/*
 * Records in the client schedule that a declaration was sent to a contractor for a period by SMS,
 * email or web. It finds or creates the KlientGrafik row for the contractor and period, then finds
 * or creates that row's GrafikElement for the declaration type. It sets the channel flag on the
 * row and the flag plus a timestamp on the element, and commits everything in a single transaction
 * on the caller's session.
 */
using Common.Enums;
using Meltalix.DB.Model;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Linq;

namespace Common.Synchronizacja.Helpers
{
    public class GrafikAdder
    {
        public static void AddSendItem(ISession session, Kontrahenci knt, string okres, TypWysylkiOnline typ, TypDeklaracji typDeklaracji, bool send)
        {
            using (ITransaction transaction = session.BeginTransaction())
            {
                // The period string must match the stored Okres exactly, for example the "yyyyMM"
                // key built by AutoSynchroWorker; if several rows match, the first one is used.
                var kg = session.Query<KlientGrafik>().FirstOrDefault(n => n.Kontrahent.ID == knt.ID && n.Okres == okres);

                if (kg == null)
                {
                    kg = new KlientGrafik()
                    {
                        Kontrahent = knt,
                        Okres = okres,
                    };
                    // The new row is saved first so that the Refresh below acts on a persistent
                    // entity.
                    session.Save(kg);
                }

                session.Refresh(kg);

                // May create and save a new element inside the same transaction.
                var e = GetGrafikElement(kg, typDeklaracji, session);

                // A channel type with no case here changes no flags, but Update and Commit still
                // run, so a newly created row or element is still saved.
                switch (typ)
                {
                    case TypWysylkiOnline.SMS:
                        kg.SendSMS = send;
                        e.WyslanoSMS = send;
                        // The timestamp is set even when send is false, so it records the last
                        // change rather than the last successful send.
                        e.DataWyslaniaSMS = DateTime.Now;
                        break;
                    case TypWysylkiOnline.Email:
                        kg.SendEmail = send;
                        e.WyslanoEmail = send;
                        e.DataWyslaniaEmail = DateTime.Now;
                        break;
                    case TypWysylkiOnline.WWW:
                        kg.SendWWWOnline = send;
                        e.WyslanoOnline = send;
                        e.DataWyslaniaOnline = DateTime.Now;
                        break;
                }

                session.Update(kg);

                transaction.Commit();
            }
        }

        private static GrafikElement GetGrafikElement(KlientGrafik kg, TypDeklaracji typ, ISession session)
        {
            // At most one element per declaration type is expected; if there are several, the
            // first match is used.
            var e = kg.GrafikElements.FirstOrDefault(q => q.TypDeklaracji == typ);

            if (e == null)
            {
                e = new GrafikElement()
                {
                    KlientGrafik = kg,
                    TypDeklaracji = typ,
                };

                session.Save(e);

                // Adding the element to the collection lets later lookups on the same kg object
                // find it without another query.
                kg.GrafikElements.Add(e);
            }

            return e;
        }
    }
}
