/*
 * Row of kh_Parametr. Its percentage columns are non-nullable decimals, while khp_IdKategoriaKH
 * and khp_IdRabat are nullable ints; Fixup sets no relation on it.
 */
namespace Common.Insert.DB.V173
{
    public partial class kh_Parametr
    {
        public int khp_Rodzaj { get; set; }

        public bool khp_ZezwalajOdroczone { get; set; }

        public int? khp_IdKategoriaKH { get; set; }

        public int? khp_IdRabat { get; set; }

        public decimal khp_ProcGotowka { get; set; }

        public decimal khp_ProcKarta { get; set; }

        public decimal khp_ProcKredyt { get; set; }

        public decimal khp_ProcPrzelew { get; set; }

        public decimal khp_ProcPozostalo { get; set; }
    }
}
