/*
 * rks_PowiazanieVAT reads 0 when unset, while rks_RodzajDowodu and rks_IdTypuEwidVAT are nullable
 * and read null.
 */
namespace Common.Insert.DB.V173
{
    public partial class sl_RejestrKsiegowy
    {
        public int rks_Id { get; set; }

        public string rks_Symbol { get; set; }

        public int rks_PowiazanieVAT { get; set; }

        public int? rks_RodzajDowodu { get; set; }

        public int? rks_IdTypuEwidVAT { get; set; }
    }
}
