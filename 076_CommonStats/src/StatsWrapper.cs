/*
 * Computes per-client work statistics for one user, or for all users, over a date range from the
 * DaneFaktury rows. GenereteStat builds two filtered queries, one for approved documents and one
 * for corrected ones, and adds both into the same UserStatItem per client through Item. The result
 * replaces UserStat on each call. The PoliczSrednia methods then take a list of such items and
 * turn summed counts and times into documents per hour through Wydajnosc.
 */
using Common.Enums;
using Meltalix.Business;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Stats
{
    /// <summary>
    /// Statystyki pracy użytkowników liczone z tabeli DaneFaktury: kto i kiedy zatwierdził
    /// (Zatwierdzil, DataZatwierdzenia, CzasWprowadzenia) lub poprawił (Poprawil, DataPoprawienia,
    /// CzasPoprawiania) dokument. Wydajność to liczba dokumentów na godzinę czasu ich wprowadzania.
    /// </summary>
    public class StatsWrapper
    {
        private readonly ContextApp context;

        /// <summary>
        /// Wynik ostatniego GenereteStat: klucz to identyfikator klienta.
        /// </summary>
        public Dictionary<int, UserStatItem> UserStat { get; private set; } = new Dictionary<int, UserStatItem>();

        public StatsWrapper(ContextApp context)
        {
            this.context = context;
        }

        /// <summary>
        /// Liczy statystykę użytkownika (login) w okresie od..do, obie granice włącznie. wszyscy
        /// liczy dokumenty wszystkich użytkowników; kontrahent i typ zawężają do klienta i rodzaju
        /// dokumentu, gdy podane.
        /// </summary>
        public void GenereteStat(string user, DateTime od, DateTime @do, bool wszyscy, Kontrahenci kontrahent, DaneFakturyType? typ)
        {
            var session = context.DbSession;
            // A new dictionary is created on each call, so results never add up across calls, and
            // a dictionary a caller already holds keeps the old values.
            UserStat = new Dictionary<int, UserStatItem>();

            var zatwierdzone = session.Query<DaneFaktury>().Where(d => d.DataZatwierdzenia >= od && d.DataZatwierdzenia <= @do);
            // Only rows with a corrector are counted as corrected, however DataPoprawienia is set.
            var poprawione = session.Query<DaneFaktury>().Where(d => d.DataPoprawienia >= od && d.DataPoprawienia <= @do && d.Poprawil != null);

            if (!wszyscy)
            {
                var u = session.Query<Users>().FirstOrDefault(q => q.Name == user);
                // Approvals are matched by login text, but corrections by user ID. When no user
                // has that login, ID 0 is used for the corrections filter.
                int idUser = u == null ? 0 : u.ID;
                zatwierdzone = zatwierdzone.Where(d => d.Zatwierdzil == user);
                poprawione = poprawione.Where(d => d.Poprawil == idUser);
            }

            if (kontrahent != null)
            {
                zatwierdzone = zatwierdzone.Where(d => d.Kontrahent.ID == kontrahent.ID);
                poprawione = poprawione.Where(d => d.Kontrahent.ID == kontrahent.ID);
            }

            if (typ.HasValue)
            {
                zatwierdzone = zatwierdzone.Where(d => d.DaneFakturyType == typ.Value);
                poprawione = poprawione.Where(d => d.DaneFakturyType == typ.Value);
            }

            // Fetch loads Kontrahent in the same query, so Item can read its ID and Nazwa without
            // a further query per row.
            foreach (var d in zatwierdzone.Fetch(d => d.Kontrahent).ToList())
            {
                var item = Item(d);
                // A document with no stored time still adds to the count. This raises the rate
                // later computed by Wydajnosc.
                long czas = d.CzasWprowadzenia ?? 0;

                // The order of the checks decides the bucket. An EVA document always counts as
                // EVA, even if it was corrected. A document corrected earlier goes to the assisted
                // mode bucket. Only the rest count as Meltalix.
                if (d.DaneFakturyType == DaneFakturyType.EVA)
                {
                    item.IloscDokEva++;
                    item.CzasEva += czas;
                }
                else if (d.Poprawil.HasValue)
                {
                    item.IloscDokWczesniejPoprawionych++;
                    item.CzasWczesniejPoprawionych += czas;
                }
                else
                {
                    item.IloscDokMeltalix++;
                    item.CzasMeltalix += czas;
                }
            }

            // Corrections go into the same per-client items as approvals, so one document can
            // count once in each loop.
            foreach (var d in poprawione.Fetch(d => d.Kontrahent).ToList())
            {
                var item = Item(d);
                item.IloscDokPoprawionych++;
                item.CzasPoprawiania += d.CzasPoprawiania ?? 0;
            }
        }

        /// <summary>
        /// Returns the item for the document's client, creating it on first use. Documents without
        /// a client share key 0 and an empty name.
        /// </summary>
        private UserStatItem Item(DaneFaktury d)
        {
            int id = d.Kontrahent == null ? 0 : d.Kontrahent.ID;
            if (!UserStat.TryGetValue(id, out var item))
            {
                item = new UserStatItem { IdKontrahenta = id, Kontrahent = d.Kontrahent == null ? string.Empty : d.Kontrahent.Nazwa };
                UserStat.Add(id, item);
            }

            return item;
        }

        public double PoliczSredniaWydajnoscMeltalixByUser(List<UserStatItem> stat)
        {
            // Counts and times are summed over all items before dividing, so clients with more
            // time weigh more than a plain mean of rates would.
            return Wydajnosc(stat.Sum(q => q.IloscDokMeltalix), stat.Sum(q => q.CzasMeltalix));
        }

        public double PoliczSredniaWydajnoscTrybAsystenckiByUser(List<UserStatItem> stat)
        {
            return Wydajnosc(stat.Sum(q => q.IloscDokWczesniejPoprawionych), stat.Sum(q => q.CzasWczesniejPoprawionych));
        }

        public double PoliczSredniaWydajnoscEvaByUser(List<UserStatItem> stat)
        {
            return Wydajnosc(stat.Sum(q => q.IloscDokEva), stat.Sum(q => q.CzasEva));
        }

        public double PoliczSredniaWydajnoscPoprawianiaByUser(List<UserStatItem> stat)
        {
            return Wydajnosc(stat.Sum(q => q.IloscDokPoprawionych), stat.Sum(q => q.CzasPoprawiania));
        }

        /// <summary>
        /// Dokumenty na godzinę; bez zapisanego czasu 0.
        /// </summary>
        private static double Wydajnosc(int ilosc, long czasMs)
        {
            // Times are in milliseconds, and 3600000 ms is one hour. For example, 30 documents in
            // 5400000 ms is 1.5 h, which gives 20 per hour. Zero or negative time gives 0 instead
            // of dividing by zero.
            return czasMs <= 0 ? 0 : ilosc / (czasMs / 3600000d);
        }
    }
}
