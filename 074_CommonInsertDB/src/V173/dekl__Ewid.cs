/*
 * Row of dekl__Ewid, owning a collection of dekl_Pole rows that Fixup fills by de_Id.
 */
using System;
using System.Collections.Generic;

namespace Common.Insert.DB.V173
{
    public partial class dekl__Ewid
    {
        /// <summary>
        /// Starts with an empty HashSet so the collection is never null; Fixup later replaces it
        /// with a List.
        /// </summary>
        public dekl__Ewid()
        {
            dekl_Pole = new HashSet<dekl_Pole>();
        }

        public DateTime de_OkresOd { get; set; }

        public DateTime de_OkresDo { get; set; }

        public virtual ICollection<dekl_Pole> dekl_Pole { get; set; }

        public string de_Okres { get; set; }

        /// <summary>
        /// Nullable, as is de_DoPrzeniesienia, so a row may hold no amount at all.
        /// </summary>
        public decimal? de_DoZaplaty { get; set; }

        public DateTime de_DataAktualizacji { get; set; }

        public decimal? de_DoPrzeniesienia { get; set; }

        public int de_idWzorca { get; set; }

        public int de_Id { get; set; }
    }
}
