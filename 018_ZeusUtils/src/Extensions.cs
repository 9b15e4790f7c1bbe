/*
 * Wraps importer output for a client as ZeusResultItem lists, each pairing the client with one
 * imported file. One overload imports a single period; the other steps month by month, appending
 * each month's items in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zeus.Utils.Items;
using Common.Functions;
using Meltalix.DB.Model;
using NHibernate;

namespace Zeus.Utils
{
    public static class Extensions
    {
        public static List<ZeusResultItem> LoadZeusResults(this KlientPlatnik klient, ISession session, DateTime okres, ZestawPlatnikImporter zpi)
        {
            return zpi.ImportList(okres, session, klient).Select(x => new ZeusResultItem() { Klient = klient, PlikKedu = x}).ToList();
        }

        public static List<ZeusResultItem> LoadZeusResults(this KlientPlatnik klient, ISession session, DateTime okresOd, DateTime okresDo, ZestawPlatnikImporter zpi)
        {
            var zri = new List<ZeusResultItem>();
            var ilosc = okresOd.MonthDiff(okresDo);

            var okres = okresOd;
            // Runs ilosc + 1 times, so the start month is always imported, and the end month too
            // when MonthDiff counts months between the dates; a negative count gives an empty
            // list.
            for (var i = 0; i <= ilosc; i++)
            {
                zri.AddRange(zpi.ImportList(okres, session, klient).Select(x => new ZeusResultItem() { Klient = klient, PlikKedu = x }).ToList());
                okres = okres.AddMonths(1);
            }

            return zri;
        }
    }
}
