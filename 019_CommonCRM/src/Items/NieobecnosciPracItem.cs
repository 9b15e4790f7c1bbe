/*
 * Formats how long an absence lasts as working days, hours and minutes, using the span Tools
 * returns for the 8:00–16:00 window.
 */
using System;
using Common.Functions;
using Meltalix.DB.Model;

namespace Common.CRM.Items
{
    public class NieobecnosciPracItem
    {
        public NieobecnosciPrac Nieobecnosc { get; set; }
        public string Roznica { get { return GetRoznica();  } }

        private string GetRoznica()
        {
            if (Nieobecnosc == null)
                return "0 dni";

            var diff = Tools.GetBusinessTimespanBetween(Nieobecnosc.StartDate, Nieobecnosc.EndDate, new TimeSpan(8, 0, 0), new TimeSpan(16, 0, 0));
            TimeSpan workDay = new TimeSpan(8, 0, 0);
            TimeSpan remainder = new TimeSpan(diff.Ticks % workDay.Ticks);

            // Whole eight-hour days are counted, and the remainder is reported separately. For
            // example, a 19h30m span leaves a 3h30m remainder, so (19h30m − 3h30m) / 8h = 2, which
            // gives "2 dni, 3 godz, 30 min.".
            long number_of_days = (diff.Ticks - remainder.Ticks) / workDay.Ticks;
            return $"{number_of_days} dni, {remainder.Hours} godz, {remainder.Minutes} min.";
        }
    }
}
