/*
 * Error kinds with Display names; their implicit values are Kwota 0, NrDokumentu 1 and BrakPliku
 * 2.
 */
using System.ComponentModel.DataAnnotations;

namespace Common.Enums
{
    public enum AudytTypBledu
    {
        [Display(Name = "Kwota")]
        Kwota,
        [Display(Name = "Numer dokumentu")]
        NrDokumentu,
        [Display(Name = "Brak pliku")]
        BrakPliku
    }
}
