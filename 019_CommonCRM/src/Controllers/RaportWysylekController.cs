/*
 * Builds the dispatch report for one month. Every customer from DataLoaders, or only those whose
 * Users matches the given user, gets a row with caretaker data, the note from that month's
 * KlientGrafik and declaration flags read from the FK program for the month's first to last day.
 * AddItem then keeps a row only when one of its flags matches a requested status.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.Business;
using System.Collections.Generic;
using Meltalix.DB;
using System.Linq;
using System;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using Meltalix.Logic;
using Common.CRM.Items;
using Meltalix.DB.Extensions;
using Common.FK.Core;
using Common.Core.Items;
using Meltalix.Business.Logic;
using Common.CRM.Interfaces;
using NHibernate;

namespace Common.CRM.Controllers
{
    public class RaportWysylekController
    {
       private readonly ISession session;

        public RaportWysylekController(ISession session)
        {
            this.session = session;
        }
        public List<RaportWysylekItem> GetItems(DateTime okres,IProgramFKClass program, bool niegotowy, bool do_wyslania, bool gotowy, bool potwierdzony, UserExt user)
        {
            
            List<RaportWysylekItem> list = new List<RaportWysylekItem>();
            // Okres is stored as yyyyMM text, so a March period matches the four-digit year
            // followed by 03; schedules without a Kontrahent are dropped so the later ID lookup
            // cannot hit null.
            var kgrafik = session.Query<KlientGrafik>().Where(a => a.Okres == okres.ToString("yyyyMM") && a.Kontrahent != null).ToList();
            var dekFK = Common.FK.Core.DeklracjeFKMain.InitDekalracjeLoader(program);
            
            foreach (var k in (user==null ?  DataLoaders.LoadKontrahenci(session, true, false, TypPodmiotuDB.Wszystkie) : DataLoaders.LoadKontrahenci(session, true, false, TypPodmiotuDB.Wszystkie).Where(z => z.Users == user.User).ToList()))
            {
                var item = new RaportWysylekItem()
                {
                    FirmaNazwa = k.OptimaLogin,
                    Opiekun = k.Users != null ? k.Users.ImieNazwisko : "",
                    LoginName = k.Users != null ? k.Users.Name : "",
                };
                // At most one schedule is used per customer; when there is none, Notatka is empty.
                var gk = kgrafik.FirstOrDefault(a => a.Kontrahent.ID == k.ID);
                item.Notatka = gk != null ? gk.Notatka : "";
                if (gk != null)
                {
                    item.JPK = gk.JPK_2;
                    item.Vat7 = gk.Vat7_2;
                    item.Vat27 = gk.Vat27_2;
                    item.VatEU = gk.VatUE_2;
                    item.JpkVAT7 = gk.JPK_2;
                    item.VIU_DO = gk.VIU_DO;
                    item.VAT8 = gk.VAT8;
                }
                // LoadDeklaracje is called for each customer on the same loader, so its flags must
                // be read before the next iteration reloads them.
                dekFK.LoadDeklaracje(CustomDateTime.FirstMonthDay(okres), CustomDateTime.LastMonthDay(okres), k.OptimaLogin);
                item.Vat7 = dekFK.Vat7.Flag;
                item.JPK = dekFK.JpkV7.Flag;
                item.JpkVAT7 =dekFK.JpkV7.Flag;
                item.Vat27 = dekFK.Vat27.Flag;
                item.VatEU = dekFK.VatUE.Flag;
                item.Vat9M = dekFK.Vat9M.Flag;
                item.VIU_DO = dekFK.VIU_DO.Flag;
                item.VAT8 = dekFK.VAT8.Flag;
                // brak is always true here, so any row with a Brak flag is kept whatever the
                // filter arguments are.
                if (AddItem(item, niegotowy, do_wyslania, gotowy, potwierdzony, true))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// True when any of Vat27, Vat7, VatEU, JPK or JpkVAT7 equals the flag; the other flags on
        /// the item are not examined.
        /// </summary>
        private bool IsFlag(BoolDeklFlag flag, RaportWysylekItem item)
        {
            return ((item.Vat27 == flag) || (item.Vat7 == flag) || (item.VatEU == flag) || (item.JPK == flag)
                || (item.JpkVAT7 == flag));

        }

        /// <summary>
        /// Zwraca prawdę gdy dodajemy item
        /// </summary>
        private bool AddItem(RaportWysylekItem item, bool niegotowy, bool do_wyslania, bool gotowy, bool potwierdzony, bool brak)
        {
            // Filters are checked in order and the first match returns true; a row is dropped only
            // when no enabled filter matches.
            if (do_wyslania)
            {
                if(IsFlag(BoolDeklFlag.DoWyslania, item))
                {
                    return true;
                }
            }
            if (gotowy)
            {
                if (IsFlag(BoolDeklFlag.DoWyslania, item))
                {
                    return true;
                }
            }
            if (niegotowy)
            {
                if (IsFlag(BoolDeklFlag.Niegotowy, item))
                {
                    return true;
                }
            }
            if (potwierdzony)
            {
                if (IsFlag(BoolDeklFlag.Potwierdzony, item))
                {
                    return true;
                }
            }
            if (brak)
            {
                if (IsFlag(BoolDeklFlag.Brak, item))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
