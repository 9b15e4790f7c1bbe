using Common.Enums;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.DB
{
    public static class DataLoaders
    {
        /// <summary>
        /// Podmioty z tabeli Kontrahenci wg nazwy. aktywni wybiera aktywnych albo nieaktywnych;
        /// zawieszeni zostawia tylko tych, których okres zawieszenia obejmuje dziś (bez daty końca:
        /// zawieszeni do odwołania). typ zawęża do rodzaju podmiotu; All bierze wszystkie, a rodzaj
        /// zerowy (domyślny) obejmuje też wiersze bez zapisanego rodzaju.
        /// </summary>
        public static List<Kontrahenci> LoadKontrahenci(ISession session, bool aktywni = true, bool zawieszeni = false, TypPodmiotuDB typ = default(TypPodmiotuDB))
        {
            var q = session.Query<Kontrahenci>().Where(k => k.Aktywny == aktywni);
            if (zawieszeni)
            {
                var dzis = DateTime.Today;
                q = q.Where(k => k.DataZawieszeniaOd <= dzis && (k.DataZawieszeniaDo == null || k.DataZawieszeniaDo >= dzis));
            }
            if (typ == default(TypPodmiotuDB))
            {
                q = q.Where(k => k.TypPodmiotu == typ || k.TypPodmiotu == null);
            }
            else if (typ != TypPodmiotuDB.Wszystkie)
            {
                q = q.Where(k => k.TypPodmiotu == typ);
            }
            return q.OrderBy(k => k.Nazwa).ToList();
        }

        /// <summary>
        /// Klient, którego login w programie FK (OptimaLogin) to nazwaProgramFK; null, gdy go nie ma.
        /// </summary>
        public static Kontrahenci GetClient(ISession session, string nazwaProgramFK)
        {
            return session.Query<Kontrahenci>().FirstOrDefault(k => k.OptimaLogin == nazwaProgramFK);
        }
    }
}
