/*
 * Reads and writes per-user settings stored as UserConfig rows, keyed by the numeric value of a
 * UserConfigKey and the user's ID, with the value held as text. Reads convert the text through
 * GetValue, using type-specific defaults when nothing is stored. Writes insert or update the row
 * in a transaction. The overloads without a session open one from DbCore and dispose it after the
 * call.
 */
using Common.Enums;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Linq;

namespace Meltalix.DB
{
    public static class UserConfigWrapper
    {
        public static T GetUserConfigValue<T>(this ISession session, UserConfigKey c, Users u, object defaultVal = null)
        {
            // The key is stored as the enum's integer written as a string, e.g. a key with value 5
            // is looked up as "5".
            string field = ((int)c).ToString();
            var config = session.Query<UserConfig>()
                .FirstOrDefault(q => q.Nazwa == field && q.Users.ID == u.ID);
            return GetValue<T>(config?.Wartosc, defaultVal);
        }
        public static string GetConfigValue(UserConfigKey c, Users u)
        {
            using (var session = DbCore.GetCurrentSession())
            {
                return GetUserConfigValue<string>(session, c, u);
            }
        }

        /// <summary>
        /// An empty or missing value is replaced by defaultVal, or by -1 for int, false for bool
        /// and an empty string otherwise. Then int and long are parsed, with long giving 0 for
        /// empty text. bool accepts a number ("0" is false, "2" is true) or true/false text, and
        /// the last branch casts the string form to T.
        /// </summary>
        internal static T GetValue<T>(string wartosc, object defaultVal = null)
        {
            object observable;
            if (string.IsNullOrEmpty(wartosc))
            {
                if (typeof(T) == typeof(int))
                {
                    observable = defaultVal == null ? -1 : (int)defaultVal;
                }
                else if (typeof(T) == typeof(bool))
                {
                    observable = defaultVal == null ? false : (bool)defaultVal;
                }
                else
                {
                    observable = defaultVal ?? "";
                }
            }
            else
            {
                observable = wartosc;
            }
            if (typeof(T) == typeof(int))
            {
                return (T)((object)Convert.ToInt32(observable));
            }
            if (typeof(T) == typeof(long))
            {
                return (T)((object)(string.IsNullOrEmpty(observable.ToString()) ? 0L : Convert.ToInt64(observable)));
            }
            if (typeof(T) == typeof(bool))
            {
                int i;
                if (int.TryParse(observable.ToString(), out i))
                {
                    return (T)((object)Convert.ToBoolean(i));
                }
                return (T)((object)Convert.ToBoolean(observable));
            }
            return (T)((object)observable.ToString());
        }

        public static void SaveUserConfigValue(this ISession session, UserConfigKey c, Users u, object v)
        {
            using (var tr = session.BeginTransaction())
            {
                var field = ((int)c).ToString();
                var config = session.Query<UserConfig>()
                    .FirstOrDefault(q => q.Nazwa == field && q.Users.ID == u.ID);
                // Reuses the row for this key and user or creates a new one. A null value is
                // stored as an empty string, which reads back as the type's default.
                if (config == null)
                    config = new UserConfig()
                    {
                        Users = u,
                        Nazwa = field
                    };
                config.Wartosc = v != null ? v.ToString() : "";

                session.SaveOrUpdate(config);

                tr.Commit();
            }
        }
        public static void SaveConfigValue(UserConfigKey c, Users u, object v)
        {
            using (var session = DbCore.GetCurrentSession())
            {
                SaveUserConfigValue(session, c, u, v);
            }
        }
    }
}
