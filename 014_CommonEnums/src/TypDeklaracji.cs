/*
 * Declaration types, each carrying both a long Description and a short Display name. Which text
 * appears depends on whether the reader uses DescriptionAttribute or DisplayAttribute. Values run
 * from 0 to 15 without gaps.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Common.Enums
{
    public enum TypDeklaracji
    {/// <summary>
     /// http://www.forsal.pl/artykuly/406759,vat7-logika-i-bledy.html
     /// </summary>
        [Description("Deklaracja VAT-7")]
        [Display(Name = "VAT-7")]
        VAT7 = 0,
        [Description("Rozliczenie ZUS DRA")]
        [Display(Name = "ZUS")]
        ZUS_DRA = 1,
        [Description("Deklaracja PIT-4")]
        [Display(Name = "PIT-4")]
        PIT4 = 2,
        [Description("Deklaracja CIT-8")]
        [Display(Name = "CIT-8")]
        CIT8 = 3,
        /// <summary>
        /// The Display name drops the _L of the member name: PIT36_L shows PIT-36, just as PIT5_L
        /// below shows PIT-5.
        /// </summary>
        [Description("Deklaracja PIT-36")]
        [Display(Name = "PIT-36")]
        PIT36_L = 4,
        [Description("Deklaracja PIT-5")]
        [Display(Name = "PIT-5")]
        PIT5_L = 5,
        /// <summary>
        /// The Display name is Ryczałt, not a form number like those of its neighbours.
        /// </summary>
        [Description("Zaliczka na podatek ryczałtowy")]
        [Display(Name = "Ryczałt")]
        PPERyczalt = 6,
        [Description("Deklaracja VAT-9M")]
        [Display(Name = "VAT-9M")]
        VAT_9M = 7,
        [Description("Deklaracja PPK")]
        [Display(Name = "PPK")]
        PPK = 8,

     /// <summary>
     /// From PIT at 9 on, values continue one apart up to INNE at 15.
     /// </summary>
     [Description("Deklaracja PIT")]
     [Display(Name = "PIT")]
     PIT = 9,
     [Description("Deklaracja PIT-28")]
     [Display(Name = "PIT-28")]
     PIT28 = 10,
     [Description("Informacja PIT-11")]
     [Display(Name = "PIT-11")]
     PIT11 = 11,
     [Description("Informacja PIT-8B")]
     [Display(Name = "PIT-8B")]
     PIT_8B = 12,
     [Description("Informacja IFT-2R")]
     [Display(Name = "IFT-2R")]
     Ift2R = 13,
     [Description("Opłaty")]
     [Display(Name = "Opłaty")]
     OPLATY = 14,
     [Description("Inne")]
     [Display(Name = "Inne")]
     INNE = 15,
    }
}
