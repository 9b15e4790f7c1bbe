// Stand-in for enova's Soneta.Types and Soneta.Start (written from the product's callers): a date
// without time, a year-month, a money amount, a date range, captions of enum values, and the
// assembly loader the callers start before touching a database.
using System;
using System.Reflection;

namespace Soneta.Types
{
    public struct Date : IComparable<Date>
    {
        private readonly DateTime value;

        public Date(DateTime d) { value = d.Date; }

        public Date(int year, int month, int day) { value = new DateTime(year, month, day); }

        public static Date Today => new Date(DateTime.Today);

        public int Year => value.Year;
        public int Month => value.Month;
        public int Day => value.Day;

        public YearMonth ToYearMonth() => new YearMonth(value.Year, value.Month);

        public static implicit operator DateTime(Date d) => d.value;
        public static implicit operator Date(DateTime d) => new Date(d);

        /// <summary>Days between the two dates.</summary>
        public static int operator -(Date a, Date b) => (int)(a.value - b.value).TotalDays;

        public static bool operator ==(Date a, Date b) => a.value == b.value;
        public static bool operator !=(Date a, Date b) => a.value != b.value;
        public static bool operator <(Date a, Date b) => a.value < b.value;
        public static bool operator >(Date a, Date b) => a.value > b.value;
        public static bool operator <=(Date a, Date b) => a.value <= b.value;
        public static bool operator >=(Date a, Date b) => a.value >= b.value;

        public int CompareTo(Date other) => value.CompareTo(other.value);
        public override bool Equals(object obj) => obj is Date d && d.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString("yyyy-MM-dd");
    }

    public struct YearMonth
    {
        public YearMonth(int year, int month)
        {
            Year = year;
            Month = month;
        }

        public int Year { get; }
        public int Month { get; }

        public static bool operator ==(YearMonth a, YearMonth b) => a.Year == b.Year && a.Month == b.Month;
        public static bool operator !=(YearMonth a, YearMonth b) => !(a == b);
        public override bool Equals(object obj) => obj is YearMonth y && y == this;
        public override int GetHashCode() => Year * 100 + Month;
        public override string ToString() => string.Format("{0:0000}-{1:00}", Year, Month);
    }

    /// <summary>Amount of money; Value is the plain number.</summary>
    public struct Currency
    {
        public Currency(decimal value) { Value = value; }

        public decimal Value { get; }

        public static implicit operator Currency(decimal d) => new Currency(d);
        public static Currency operator +(Currency a, Currency b) => new Currency(a.Value + b.Value);
        public override string ToString() => Value.ToString("0.00");
    }

    /// <summary>Closed range of dates.</summary>
    public class FromTo
    {
        public FromTo(Date from, Date to)
        {
            From = from;
            To = to;
        }

        public Date From { get; }
        public Date To { get; }

        public bool Contains(Date d) => d >= From && d <= To;
    }

    /// <summary>Display text of an enum value or member.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class CaptionAttribute : Attribute
    {
        public CaptionAttribute(string caption) { Caption = caption; }

        public string Caption { get; }

        /// <summary>The value's caption, or its name when it has none.</summary>
        public static string EnumToString(Enum value)
        {
            var field = value.GetType().GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
            var attr = field == null ? null : (CaptionAttribute)GetCustomAttribute(field, typeof(CaptionAttribute));
            return attr != null ? attr.Caption : value.ToString();
        }
    }
}

namespace Soneta.Start
{
    /// <summary>Loads the program's assemblies once per process; here everything is in this one.</summary>
    public class Loader
    {
        public static bool IsLoaded { get; private set; }

        public bool WithNet { get; set; }

        public void Load()
        {
            IsLoaded = true;
        }
    }
}
