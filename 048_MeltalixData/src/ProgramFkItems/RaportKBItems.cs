/*
 * Report parameters: a date range whose unset ends stay at DateTime.MinValue, and an
 * account-number array that starts null.
 */
using System;

namespace Meltalix.Data.ProgramFkItems
{
    public class RaportKBItems
    {

        public DateTime DataOd { get; set; } = DateTime.MinValue;

        public DateTime DataDo { get; set; } = DateTime.MinValue;

        public string[] NrKonta { get; set; }
    }
}
