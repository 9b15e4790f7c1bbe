/*
 * Lists acceptance schemes and turns each stored user ID string, separated by '|', into the
 * matching Users objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.CRM.Items;
using Meltalix.Business;
using Meltalix.Business.Logic;
using Meltalix.DB.Model;

namespace Common.CRM.Controllers
{
    public class EodSchematAkceptacjiController : ControllerCore
    {
        public EodSchematAkceptacjiController(ContextApp context) : base(context)
        {
        }

        public List<EodSchematAkceptacjiItem> Source => LoadSource();

        private List<EodSchematAkceptacjiItem> LoadSource()
        {
            return Session.Query<EODSchematAkceptacji>().Select(a => new EodSchematAkceptacjiItem()
            {
                Id = a.ID,
                Nazwa = a.Nazwa,
                Uzytkownicy = GetUzytkownicy(a.Uzytkownicy),
            }).ToList();
        }

        private List<Users> GetUzytkownicy(string v)
        {
            var l = new List<Users>();
            // Null or empty input yields an empty list. For "3|7" the split gives two IDs, each
            // loaded with Session.Get; an empty part, such as one left by a trailing separator,
            // makes Convert.ToInt32 throw FormatException.
            if (string.IsNullOrEmpty(v))
            {
                return l;
            }
            var items = v.Split('|');
            foreach (var i in items)
            {
                l.Add(Session.Get<Users>(Convert.ToInt32(i)));
            }
            return l;
        }
    }
}
