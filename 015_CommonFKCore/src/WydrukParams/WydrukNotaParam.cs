/*
 * Parameters for WydrukMain.Drukuj with Rodzaj fixed to NotaOdsetkowa. IdDokumentu defaults to
 * empty.
 */
namespace Common.FK.Core.WydrukParams
{
    public class WydrukNotaParam : IWydrukParam
    {
        public RodzajWydruku Rodzaj => RodzajWydruku.NotaOdsetkowa;
        public string IdDokumentu { get; set; } = string.Empty;
    }
}
