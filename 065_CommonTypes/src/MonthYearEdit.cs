using System;
using DevExpress.XtraEditors;

namespace Common.Types
{
    /// <summary>
    /// A date editor for choosing a month: it shows month and year, and gives the first and last
    /// day of the chosen month.
    /// </summary>
    public class MonthYearEdit : DateEdit
    {
        public MonthYearEdit()
        {
            Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.YearView;
        }

        public DateTime FirstMonthDay
        {
            get { return new DateTime(DateTime.Year, DateTime.Month, 1); }
        }

        public DateTime LastMonthDay
        {
            get { return FirstMonthDay.AddMonths(1).AddDays(-1); }
        }
    }
}
