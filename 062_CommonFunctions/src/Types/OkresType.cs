using System;
using System.Globalization;

namespace Common.Functions.Types
{
    /// <summary>
    /// A settlement period (month) read from text in the given format, e.g. "202403" with
    /// "yyyyMM".
    /// </summary>
    public class OkresType
    {
        private readonly DateTime okres;

        public OkresType(string okres, string format)
        {
            this.okres = DateTime.ParseExact(okres.Trim(), format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Month name and year, e.g. "Marzec 2024".
        /// </summary>
        public string FriendlyName => Tools.FriendlyMonth(okres.Month) + " " + okres.Year;
    }
}
