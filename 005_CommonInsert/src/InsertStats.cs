/*
 * Counts the VAT register documents of one company database in a date range. GetFkDocCount reuses
 * the connection of the Insert program's Entities context. It queries vat__EwidVAT in the named
 * database with parameters, using 1 for purchases and 0 for every other register type.
 */
using Common.Core;
using Common.Insert.DB.V173;
using Meltalix.Data.Items;
using Meltalix.DB;
using System;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using Common.Enums;
using Meltalix.Data.Interfaces;

namespace Common.Insert
{
    /// <summary>
    /// Klasa statystyk dokumentów.
    /// </summary>
    public class InsertStats : StatsFkCore, IStatsFk
    {
        /// <summary>
        /// Inicjalizacja klasy.
        /// </summary>
        /// <param name="program"><see cref="InsertClass"/></param>
        public InsertStats(IProgramFKClass program) : base(program) { }

        /// <summary>
        /// Pobranie ilości dokumentów w firmie.
        /// </summary>
        /// <param name="baza">Baza firmy.</param>
        /// <param name="start">Początek okresu.</param>
        /// <param name="stop">Koniec okresu.</param>
        /// <param name="typ">Typ dokumentu.</param>
        /// <returns>Ilość dokumentów.</returns>
        public int GetFkDocCount(string baza, DateTime start, DateTime stop, TypRejestru typ)
        {
            // Only Zakup maps to ev_Rodzaj 1; every other TypRejestru is counted as 0.
            var t = typ == TypRejestru.Zakup ? 1 : 0;
            using (var d = new Entities(((InsertClass)program).ConnectionString))
            {
                var conn = d.Database.Connection as SqlConnection;
                // The database name cannot be a SQL parameter, so it is bracket-quoted, with any
                // "]" doubled. A null name becomes "[]".
                var bazaSql = "[" + (baza ?? "").Replace("]", "]]") + "]";
                var query = new SqlCommand(
                    $"select count(*) from {bazaSql}.dbo.vat__EwidVAT where ev_DataSZ between @start and @stop and ev_Rodzaj=@rodzaj", conn);
                // Time parts are dropped before the inclusive BETWEEN. A stop of 31 March 15:00 is
                // sent as 31 March 00:00, so rows stamped later that day fall outside.
                query.Parameters.Add("@start", SqlDbType.DateTime).Value = start.Date;
                query.Parameters.Add("@stop", SqlDbType.DateTime).Value = stop.Date;
                query.Parameters.Add("@rodzaj", SqlDbType.Int).Value = t;
                var dataAdapter = new SqlDataAdapter(query);

                var dtbl = new DataTable();
                // SqlDataAdapter.Fill opens the connection when it is closed and closes it again
                // afterwards.
                dataAdapter.Fill(dtbl);
                // count(*) returns one row. The zero fallback only applies if no row comes back.
                if (dtbl.Rows.Count > 0)
                    return Convert.ToInt32(dtbl.Rows[0][0].ToString());
                return 0;
            }
        }
    }
}
