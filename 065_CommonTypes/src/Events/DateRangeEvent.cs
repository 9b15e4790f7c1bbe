using System;

namespace Common.Types.Events
{
    public delegate void DateRangeChangeDelegate(DateRangeEvent e);

    /// <summary>
    /// The period chosen in a from/to date control.
    /// </summary>
    public class DateRangeEvent
    {
        public DateRangeEvent(DateTime dataOd, DateTime dataDo)
        {
            DataOd = dataOd;
            DataDo = dataDo;
        }

        public DateTime DataOd { get; private set; }
        public DateTime DataDo { get; private set; }
    }
}
