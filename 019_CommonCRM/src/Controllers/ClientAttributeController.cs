/*
 * Reads and writes ClientAttributes rows keyed by NIP. Source runs a fresh query for every row on
 * each access, the indexer returns the first row for a NIP or null, and AddUpdateItem creates the
 * row if needed and sets its IsMedia flag.
 */
using System.Collections.Generic;
using System.Linq;
using Meltalix.Business;
using Meltalix.Business.Logic;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;

namespace Common.CRM.Controllers
{
    public class ClientAttributeController : ControllerCore
    {
        public ClientAttributeController(ContextApp context) : base(context)
        {

        }

        public List<ClientAttributes> Source => LoadSource();

        public ClientAttributes this[string nip] => Session.Query<ClientAttributes>().FirstOrDefault(q => q.NIP == nip);

        private List<ClientAttributes> LoadSource()
        {
            return Session.Query<ClientAttributes>().ToList();
        }

        public void AddUpdateItem(IKontrahentItem knt, bool is_media)
        {
            // Customers without a NIP are ignored, because NIP is the only key used to find the
            // row.
            if(string.IsNullOrEmpty(knt.NIP))
            {
                return;
            }
            using(var t = Session.BeginTransaction())
            {
                // The lookup and the insert share one transaction; a missing row is saved first so
                // that the flag update applies to it.
                var item = Session.Query<ClientAttributes>().FirstOrDefault(q => q.NIP == knt.NIP);
                if (item == null)
                {
                    item = new ClientAttributes()
                    {
                        NIP = knt.NIP,
                    };
                    Session.Save(item);
                }
                item.IsMedia = is_media;
                Session.Update(item);
                t.Commit();
            }
        }
    }
}
