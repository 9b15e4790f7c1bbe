using Common.Enums;
using NHibernate;
using System;
using System.Globalization;

namespace Common.Core
{
    /// <summary>
    /// Koszt pracy przy dokumentach: stawka za sekundę razy czas pracy.
    /// </summary>
    public static class Calculators
    {
        /// <summary>
        /// Stawka EVA za sekundę: godzinowa z Konfiguracji (pole EvaKosztGodz, wiersz bez UserID) / 3600; brak wartości daje 0.
        /// </summary>
        public static decimal GetKosztPracyEvaSek(ISession session)
        {
            string wartosc = session.CreateQuery("select k.Wartosc from Konfiguracja k where k.Kod = :kod and k.UserID is null")
                .SetParameter("kod", ((int)KonfiguracjaField.EvaKosztGodz).ToString())
                .SetMaxResults(1)
                .UniqueResult<string>();
            if (string.IsNullOrWhiteSpace(wartosc))
                return 0;
            decimal godz;
            if (!decimal.TryParse(wartosc.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out godz))
                return 0;
            return godz / 3600;
        }

        /// <summary>
        /// Koszt czasu pracy podanego w tickach przy stawce za sekundę.
        /// </summary>
        public static decimal PoliczKosztPracy(decimal koszt_sek, long czas)
        {
            return Math.Round(koszt_sek * czas / TimeSpan.TicksPerSecond, 2);
        }
    }
}
