using Common.Functions;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System.Collections.Generic;
using System.Linq;
using Common.Enums;

namespace Common.Migrations.JPK_FA.V4
{
  /// <summary>
  /// Konwerter pliku JPK_FA v4
  /// </summary>
  public class JpkFa4Converter : JpkFAConverterCore, IJpkFAConverter
  {
    /// <summary>
    /// Załadowana deserializacja pliku JPK
    /// </summary>
    private JPK jpk;

    /// <summary>
    /// Ładuje plik sprawdzajac strukture i informacje na temat wersji pliku bazując na informacjach w samym pliku
    /// </summary>
    /// <param name="file">Ścieżka do pliku</param>
    /// <returns>true: sukces;</returns>
    public bool LoadFile(string file)
    {
      // Any deserialization failure is taken to mean the file is not this version. It returns
      // false so the caller can try the next converter.
      try
      {
        jpk = Serialization.DeserializeFile<JPK>(file);

        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Konwersja pliku JPK do modelu Optimy
    /// </summary>
    /// <returns>Lista rejestrów</returns>
    public List<RejestrVatItem> ToRejestr()
    {
      // Invoices are keyed by document number. A duplicate number makes Add throw, and rows are
      // later attached to their invoice by that same key.
      Dictionary<string, RejestrVatItem> allRejestrItems = new Dictionary<string, RejestrVatItem>();

      foreach (var faktura in jpk.Faktura)
      {
        var rejestr = new RejestrVatItem()
        {
          NumerDokumentu = faktura.P_2A,
          TypRejestru = TypRejestru.Sprzedaz,
          Kontrahent = new KontrahentItem()
        };
        rejestr.Kontrahent.Akronim = faktura.P_3A;
        rejestr.Kontrahent.Adres = faktura.P_3B;
        rejestr.Kontrahent.NIP = faktura.P_5B;

        rejestr.RozliczacWDeklaracjiVat = true;
        rejestr.DataZaplaty = faktura.P_1;
        rejestr.Kontrahent.UstawNazwe(faktura.P_3A);

        allRejestrItems.Add(rejestr.NumerDokumentu, rejestr);
      }

      foreach (var faktura_wiersz in jpk.FakturaWiersz)
      {
        // A row whose document number matches no invoice leaves rejestr null.
        allRejestrItems.TryGetValue(faktura_wiersz.P_2B, out RejestrVatItem rejestr);
        decimal stawkaVat = default(decimal);

        switch (faktura_wiersz.P_12)
        {
          case JPKFakturaWierszP_12.Item23:
            stawkaVat = 23;
            break;

          case JPKFakturaWierszP_12.Item22:
            stawkaVat = 22;
            break;

          case JPKFakturaWierszP_12.Item8:
            stawkaVat = 8;
            break;

          case JPKFakturaWierszP_12.Item7:
            stawkaVat = 7;
            break;

          case JPKFakturaWierszP_12.Item5:
            stawkaVat = 5;
            break;

          case JPKFakturaWierszP_12.Item4:
            stawkaVat = 4;
            break;

          case JPKFakturaWierszP_12.Item3:
            stawkaVat = 3;
            break;

          // Exempt, reverse-charge and not-taxable rows are all treated as 0 percent, so they land
          // on the same 0-rate line.
          case JPKFakturaWierszP_12.Item0:
          case JPKFakturaWierszP_12.zw:
          case JPKFakturaWierszP_12.oo:
          case JPKFakturaWierszP_12.np:
            stawkaVat = 0;
            break;

          default:
            break;
        }

        // VAT is derived from net and the rate, not read from the file. For example, net 200 at 23
        // gives 200 × 0.23 = 46.
        decimal vat = faktura_wiersz.P_11 * (stawkaVat / 100);

        // Dodajemy wszystkie wiersze pod ten sam numer dokumentu
        AddPozycja(rejestr, faktura_wiersz.P_11, vat, stawkaVat);
      }

      return allRejestrItems.Values.ToList();
    }

    /// <summary>
    /// Dodajemy wszystkie wiersze pod ten sam numer dokumentu
    /// </summary>
    /// <param name="r">Istniejący Rejestr VAT</param>
    /// <param name="netto">Wartość netto w pozycji</param>
    /// <param name="vat">Wartość vat w pozycji</param>
    /// <param name="stawka_vat">Wartość stawki</param>
    private void AddPozycja(RejestrVatItem r, decimal netto, decimal vat, decimal stawka_vat)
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
