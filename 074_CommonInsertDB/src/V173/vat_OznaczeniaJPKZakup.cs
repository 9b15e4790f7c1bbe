/*
 * A smaller counterpart of vat_OznaczeniaJPKSprzedaz: two flags, vjz_IMP and vjz_MPP, and an int
 * vjz_OznaczenieDowodu, alongside vjz_IdEwidVAT.
 */
namespace Common.Insert.DB.V173
{
    public partial class vat_OznaczeniaJPKZakup
    {
        public int vjz_Id { get; set; }

        public bool vjz_IMP { get; set; }

        public bool vjz_MPP { get; set; }

        public int vjz_OznaczenieDowodu { get; set; }

        public int vjz_IdEwidVAT { get; set; }
    }
}
