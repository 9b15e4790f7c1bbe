/*
 * Reads every KlientPlatnik whose Klient is active from the NHibernate session and returns them as
 * PlatnikItem records sorted by short name.
 */
using System.Linq;
using Meltalix.DB.Model;
using NHibernate;
using System.Collections.Generic;

using NHibernate.Linq;
using Platnik.DB.Items;

namespace Zeus.Utils
{
    public static class KlientPlatnikExt
    {
        public static List<PlatnikItem> GetPlatnicyFromApp(ISession session)
        {
            var items = session.Query<KlientPlatnik>()
                .Where(a => a.Klient.Aktywny == true)
                .Select(x => new PlatnikItem() {
                    NazwaSkr = x.PlatnikSkrot,
                    PlatnikId = x.PlatnikId, 
                    NIP = x.NIP,
                    PESEL = x.PESEL
                })
                .OrderBy(v => v.NazwaSkr)
                .ToList();

            return items;
        }
    }
}
