/*
 * Fills a message template's placeholders with values from a tax entry; if there is no entry, the
 * template text is returned unchanged.
 */
using Common.Functions;
using Meltalix.DB.Model;
using Meltalix.Data.Items;
using System;
using System.Globalization;

namespace Common.Synchronizacja.Helpers
{
    public class MessageBodyHelper
    {
        public static string GetMessage(Szablony s, Podatek podatek)
        {
            if (podatek == null)
                return s.Tresc;

            return FormatMsg(podatek, s.Tresc);
        }

        private static string FormatMsg(Podatek p, string tresc)
        {
            // Placeholders are matched case-sensitively and exactly as written, and each
            // occurrence is replaced.
            tresc = tresc.Replace("{Data}", p.DataDeklaracji);
            tresc = tresc.Replace("{Kwota}", p.KwotaStr);
            tresc = tresc.Replace("{Termin}", p.DataZaplaty);
            // {Okres} is derived from the declaration date, not from a separate period field.
            tresc = tresc.Replace("{Okres}", GetDateString(p.DataDeklaracji));
            tresc = tresc.Replace("{Nazwa klienta}", p.DaneDeklaracji.Firma.Nazwa);

            return tresc;
        }
        private static string GetDateString(string data)
        {
            string[] formats = "dd/MM/yyyy|dd-MM-yyyy|yyyy-MM-dd|yyyy/MM/dd|yyyy-M-dd".Split('|');
            DateTime dtt;
            // The parse result is ignored: on failure dtt stays DateTime.MinValue and the output
            // is "1-1". The month is not zero-padded, so month 3 gives "year-3".
            DateTime.TryParseExact(data, formats, new CultureInfo("pl-PL"), DateTimeStyles.None, out dtt);
            return string.Format("{0}-{1}", dtt.Year, dtt.Month);
        }
    }
}
