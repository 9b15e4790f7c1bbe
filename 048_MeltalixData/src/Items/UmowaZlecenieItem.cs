/*
 * A contract with its number, employee acronym, title and dates, plus hours worked per month.
 */
using System;
using System.Collections.Generic;

namespace Meltalix.Data.Items
{
    public class UmowaZlecenieItem
    {
        public string NumerUmowy { get; set; } = string.Empty;
        public string PracownikAkronik { get; set; } = string.Empty;

        public string TytulUmowy { get; set; } = string.Empty;

        public DateTime DataZawarcia { get; set; }

        /// <summary>
        /// Stays null while the contract is still in force.
        /// </summary>
        public DateTime? DataRozwiazania { get; set; }

        /// <summary>
        /// A public field, not a property, initialised to an empty list.
        /// </summary>
        public List<CzasPracyItem> CzasPracyItems = new List<CzasPracyItem>();
    }

    public class CzasPracyItem
    {
        public TimeSpan CzasPracy { get; set; }

        public int Rok { get; set; }

        public int Miesiac { get; set; }
    }
}
