using ADODB;
using Common.Enums;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;

namespace Common.Optima
{
    /// <summary>
    /// Statystyki dokumentów firmy Optimy.
    /// </summary>
    public class OptimaStats : StatsFkCore, IStatsFk
    {
        private OptimaClass Optima { get => (OptimaClass)program; }

        public OptimaStats(IProgramFKClass program) : base(program) { }

        /// <summary>
        /// Ilość dokumentów rejestru VAT danego typu (VaN_Typ, jak go zapisuje RejestrVatCretor)
        /// zapisanych w bazie firmy od start do stop (daty bez godzin, oba dni włącznie).
        /// </summary>
        public int GetFkDocCount(string baza, DateTime start, DateTime stop, TypRejestru typ)
        {
            // The database name cannot be a parameter: it is bracket-quoted with any ']' doubled;
            // the other values are a number and two formatted dates.
            var bazaSql = "[" + (baza ?? "").Replace("]", "]]") + "]";
            var q = $"select count(*) from {bazaSql}.CDN.VatNag where VaN_Typ={(int)typ} and VaN_DataZap >= '{start.Date:yyyy-MM-dd}' and VaN_DataZap <= '{stop.Date:yyyy-MM-dd}'";
            Recordset rec = Optima.GetConfigValue(q, true);
            return rec == null ? 0 : Convert.ToInt32(rec.Fields[0].Value);
        }
    }
}
