/*
 * kat_Nazwa is the only member checked by DataAnnotations, so kat_Podtytul may be null.
 */
using System.ComponentModel.DataAnnotations;

namespace Common.Insert.DB.V173
{
    public partial class sl_Kategoria
    {
        public int kat_Id { get; set; }

        [Required]
        public string kat_Nazwa { get; set; }

        public string kat_Podtytul { get; set; }

        public int kat_Typ { get; set; }
    }
}
