/*
 * Parameters for WydrukMain.Drukuj with Rodzaj fixed to Faktura. Both strings default to empty.
 */
namespace Common.FK.Core.WydrukParams
{
    public class WydrukFakturaParam : IWydrukParam
    {
        public RodzajWydruku Rodzaj => RodzajWydruku.Faktura;
        public string NrFaktury { get; set; } = string.Empty;
        public string IdDokumentu { get; set; } = string.Empty;
    }
}
