namespace Common.Types.Events
{
    public delegate void DateTimeChangeDelegate(DateTimeChangeEvent e);

    /// <summary>
    /// Raised when the date or time of a date-time control changes.
    /// </summary>
    public class DateTimeChangeEvent
    {
    }
}
