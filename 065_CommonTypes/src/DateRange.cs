using System;

namespace Common.Types
{
    /// <summary>
    /// A period from Start to End, as the date range dialogs return it.
    /// </summary>
    public struct DateRange
    {
        public DateRange(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}
