/*
 * Extension helpers on clients and their payment lists. They pick the responsible user of a given
 * kind on a date, build the client's document folder path, find today's payroll-service fee and
 * format a postal address.
 */
using Common.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Meltalix.DB.Model;

namespace Meltalix.DB
{
    public static class KontrahentExtension
    {
        public static Users Opiekun(this Kontrahenci k, TypOpiekuna typ, DateTime dt)
        {
            // Takes the first assignment of the given kind whose range contains dt, with both
            // bounds inclusive. If none matches, OpiekunKadry is returned whatever typ was asked
            // for, and null only when that is unset too.
            var o = k.Opiekunowie.FirstOrDefault(a => a.TypOpiekuna == typ && a.DataPoczatkowa <= dt && a.DataKoncowa >= dt);
            if (o == null && k.OpiekunKadry != null)
                return k.OpiekunKadry;
            if (o == null)
                return null;
            return o.User;
        }

        public static string KancelariaDokDir(this Kontrahenci k)
        {
            return Path.Combine(KonfiguracjaTableHelper.DocumentsPath, "Kancelaria", k.ID.ToString());
        }

        /// <summary>
        /// Cena abonamentowa za usugi kadrowe za dany miesic.
        /// </summary>
        public static decimal PlatnoscZaObslugeKadry(this List<PlatnosciKnt> platnosci)
        {
            var dt = DateTime.Now;
            // Uses the first Kardy entry covering today, inclusive at both ends; with no such
            // entry the fee is 0.
            var plat = platnosci.FirstOrDefault(x => x.PlatnoscKntTyp == PlatnoscKntTyp.Kardy && x.DataOd <= dt && x.DataDo >= dt);
            if (plat != null)
                return plat.Kwota;

            return 0;
        }

        public static string ToAdress(this Kontrahenci k)
        {
            // Builds three lines: the name, then street and house number with "/flat" only when
            // NrLokalu is non-empty, then postal code and town.
            var d = k.Nazwa + "\n";
            d += k.Ulica + " " + k.NrDomu;
            if (!string.IsNullOrEmpty(k.NrLokalu))
                d += "/" + k.NrLokalu;
            d += "\n";
            d += k.KodPocztowy + " " + k.Miejscowosc;

            return d;
        }

    }
}
