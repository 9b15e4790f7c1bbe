/*
 * Row of dekz__Naliczenie with a nullable month and a collection of dekz_Deklaracja rows.
 */
using System;
using System.Collections.Generic;

namespace Common.Insert.DB.V173
{
    public partial class dekz__Naliczenie
    {
        /// <summary>
        /// The empty HashSet keeps the collection non-null until Fixup replaces it by dzn_Id.
        /// </summary>
        public dekz__Naliczenie()
        {
            dekz_Deklaracja = new HashSet<dekz_Deklaracja>();
        }

        public DateTime? dzn_Miesiac { get; set; }

        public virtual ICollection<dekz_Deklaracja> dekz_Deklaracja { get; set; }

        public DateTime dzn_Data { get; set; }

        public int dzn_Id { get; set; }
    }
}
