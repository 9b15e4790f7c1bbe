using ADODB;
using System;
using System.Globalization;

namespace Common.Optima
{
    public partial class OptimaClass
    {
        /// <summary>
        /// Kurs waluty z tabeli kursów Optimy (CDN.WalKursy) z ostatniego dnia nie późniejszego niż data; 0, gdy kursu nie ma.
        /// </summary>
        public decimal PobierzKursDnia(CDNHeal.Waluta waluta, DateTime data)
        {
            if (waluta == null)
                return 0m;
            string query = "SELECT TOP 1 WKu_Kurs FROM CDN.WalKursy WHERE WKu_WNaID = " + waluta.ID.ToString(CultureInfo.InvariantCulture)
                + " AND WKu_Data <= convert(datetime, '" + data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "', 120) ORDER BY WKu_Data DESC";
            Recordset rs = GetOptimaValue(query);
            if (rs == null || rs.RecordCount == 0)
                return 0m;
            return Convert.ToDecimal(rs.Fields["WKu_Kurs"].Value, CultureInfo.InvariantCulture);
        }
    }
}
