/*
 * User helpers: loading unlocked users sorted by name, optionally wrapped in UserExt, plus a
 * display name and an administrator check.
 */
using Meltalix.DB.Extensions;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.DB
{
    public static class UserExtension
    {
        public static List<Users> LoadUsers(this ISession session)
        {
            return session.Query<Users>().Where(q => !q.IsLocked).OrderBy(q => q.Name).ToList();
        }
        public static List<UserExt> LoadUsersExt(this ISession session)
        {
            return session.Query<Users>().Where(q => !q.IsLocked)
                .OrderBy(q => q.Name).Select(x => new UserExt { User = x })
                .ToList();
        }

        public static String FriendlyName(this Users u)
        {
            if (u == null)
                return string.Empty;
            // Prefers ImieNazwisko and falls back to Name when it is empty; a null user gives an
            // empty string.
            return string.IsNullOrEmpty(u.ImieNazwisko) ? u.Name : u.ImieNazwisko;
        }

        public static bool IsAdmin(this Users u)
        {
            // Compares the role name case-insensitively with "administrator"; Rules and its Name
            // must be non-null.
            return u.Rules.Name.ToLower().Equals("administrator");
        }
    }
}
