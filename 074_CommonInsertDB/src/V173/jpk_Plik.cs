/*
 * Row of jpk_Plik, holding only two non-nullable DateTime columns.
 */
using System;

namespace Common.Insert.DB.V173
{
    public partial class jpk_Plik
    {
        public DateTime jpk_OkresOd { get; set; }

        public DateTime jpk_OkresDo { get; set; }
    }
}
