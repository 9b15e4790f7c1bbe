using Common.Enums;
using Meltalix.DB.Model;
using NHibernate;
using System.Linq;

namespace Meltalix.DB
{
    /// <summary>
    /// Ustawienia programu w tabeli Konfiguracja: wiersz bez UserID, Kod to numer pola
    /// KonfiguracjaField zapisany tekstem (np. 8 dla DocumentsPath), Nazwa to nazwa pola.
    /// </summary>
    public static class ConfiguractionWrapper
    {
        /// <summary>
        /// Odczyt jak w UserConfigWrapper: brak wiersza lub pusta wartość daje defaultVal.
        /// </summary>
        public static T GetConfigValue<T>(KonfiguracjaField field, ISession session, object defaultVal = null)
        {
            var config = Find(field, session);
            return UserConfigWrapper.GetValue<T>(config?.Wartosc, defaultVal);
        }

        /// <summary>
        /// Zapisuje wartość pola we własnej transakcji, tworząc wiersz, gdy go nie ma; null zapisuje
        /// jako pusty tekst.
        /// </summary>
        public static void SaveConfigValue(KonfiguracjaField field, object value, ISession session)
        {
            using (var tr = session.BeginTransaction())
            {
                var config = Find(field, session) ?? new Konfiguracja
                {
                    Kod = ((int)field).ToString(),
                    Nazwa = field.ToString()
                };
                config.Wartosc = value != null ? value.ToString() : "";
                session.SaveOrUpdate(config);
                tr.Commit();
            }
        }

        private static Konfiguracja Find(KonfiguracjaField field, ISession session)
        {
            string kod = ((int)field).ToString();
            return session.Query<Konfiguracja>().FirstOrDefault(q => q.Kod == kod && q.UserID == null);
        }
    }
}
