/*
 * Holds DRA amounts. It has no ToString override, so it prints its type name.
 */
namespace Meltalix.Data.DeklItems;

public class DraDeklaracja : IDeklaracjaItem
{
    public decimal Spoleczne { get; set; }

    public decimal Zdrowotne { get; set; }

    public decimal FpFgps { get; set; }

    public decimal Kwota { get; set; }

}
