using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System.Linq;

namespace Common.Migrations.JPK_FA
{
  /// <summary>
  /// Klasa bazowa dla konwerterów JPK_FA
  /// </summary>
  public class JpkFAConverterCore
  {
    /// <summary>
    /// Klasa programu Fk Optima
    /// </summary>
    public IProgramFKClass ProgramFK { get; set; }

    /// <summary>
    /// Dodajemy wszystkie wiersze pod ten sam numer dokumentu
    /// </summary>
    /// <param name="r">Istniejący Rejestr VAT</param>
    /// <param name="netto">Wartość netto w pozycji</param>
    /// <param name="vat">Wartość vat w pozycji</param>
    /// <param name="stawka_vat">Wartość stawki</param>
    protected void AddPozycja(RejestrVatItem r, decimal netto, decimal vat, decimal stawka_vat)
    {
      // Zero-net rows add nothing to the register.
      if (netto == 0)
        return;

      StawkaVat stawka = ProgramFK.NazwyStawekVat.FirstOrDefault(a => a.Wartosc == stawka_vat);

      // Rows sharing a rate are summed into one line per rate. For example, rows of 100 and 50 at
      // 8 percent become one line with net 150 and VAT 12.
      var itemsFind = r.Pozycje.FirstOrDefault(x => x.IDStawkaVat == (stawka != null ? System.Convert.ToInt32(stawka.ID) : -1));

      // Pozycja istnieje to tylko dodajemy wartość
      if (itemsFind != null)
      {
        itemsFind.Netto += netto;
        itemsFind.VAT += vat;
        itemsFind.Brutto += netto + vat;
      }
      // Nie znaleziono
      else
      {

        PozycjaRejestruItem pozycja = new PozycjaRejestruItem()
        {
          Netto = netto,
          VAT = vat
        };

        if (stawka != null)
        {
          pozycja.IDStawkaVat = System.Convert.ToInt32(stawka.ID);
        }
        pozycja.Brutto = netto + vat;

        r.Pozycje.Add(pozycja);
      }
    }
  }
}
