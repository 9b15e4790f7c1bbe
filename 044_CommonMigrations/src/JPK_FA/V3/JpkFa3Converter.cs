/*
 * Turns a JPK_FA(3) file into sales VAT register entries for the FK program. LoadFile must succeed
 * first and fill jpk. ToRejestr then makes one entry per invoice, keyed by its number P_2A, and
 * attaches each invoice row to its entry through P_2B. Rows are summed into one position per VAT
 * rate ID taken from ProgramFK.NazwyStawekVat, so ProgramFK must be set before rows are converted.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Migrations.JPK_FA.V3
{
  /// <summary>
  /// Konwerter pliku JPK_FA v3
  /// </summary>
  public class JpkFa3Converter : JpkFAConverterCore, IJpkFAConverter
  {
    private JPK jpk;

    /// <summary>
    /// Wczytuje plik; false, gdy plik nie jest plikiem JPK_FA(3)
    /// </summary>
    public bool LoadFile(string file)
    {
      try
      {
        // If deserializing throws, jpk keeps whatever an earlier successful load gave it.
        jpk = Serialization.DeserializeFile<JPK>(file);

        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Faktury sprzedaży z pliku; wiersze jednej stawki sumowane w jedną pozycję
    /// </summary>
    public List<RejestrVatItem> ToRejestr()
    {
      var rejestry = new Dictionary<string, RejestrVatItem>();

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

        // A second invoice with the same number makes Dictionary.Add throw, which ends the whole
        // conversion.
        rejestry.Add(rejestr.NumerDokumentu, rejestr);
      }

      foreach (var wiersz in jpk.FakturaWiersz)
      {
        if (!rejestry.TryGetValue(wiersz.P_2B, out RejestrVatItem rejestr))
          throw new Exception($"Wiersz faktury {wiersz.P_2B} nie należy do żadnej faktury pliku");

        decimal stawkaVat = Stawka(wiersz.P_12);
        // VAT is computed per row without rounding: net 100 at rate 23 gives 100 * (23 / 100) = 23
        // VAT.
        AddPozycja(rejestr, wiersz.P_11, wiersz.P_11 * (stawkaVat / 100), stawkaVat);
      }

      return rejestry.Values.ToList();
    }

    private static decimal Stawka(JPKFakturaWierszP_12 p12)
    {
      switch (p12)
      {
        case JPKFakturaWierszP_12.Item23: return 23;
        case JPKFakturaWierszP_12.Item22: return 22;
        case JPKFakturaWierszP_12.Item8: return 8;
        case JPKFakturaWierszP_12.Item7: return 7;
        case JPKFakturaWierszP_12.Item5: return 5;
        case JPKFakturaWierszP_12.Item4: return 4;
        case JPKFakturaWierszP_12.Item3: return 3;
        // Any other P_12 value counts as rate 0, so its VAT is 0.
        default: return 0;
      }
    }

    private void AddPozycja(RejestrVatItem r, decimal netto, decimal vat, decimal stawka_vat)
    {
      // An invoice whose rows all have zero net ends up with no positions.
      if (netto == 0)
        return;

      StawkaVat stawka = ProgramFK.NazwyStawekVat.FirstOrDefault(a => a.Wartosc == stawka_vat);
      // A rate the FK program does not list gets ID -1, and all such rates share one position.
      int idStawki = stawka != null ? Convert.ToInt32(stawka.ID) : -1;

      // Rows of one rate add into one position: net 100 and 50 at 23 give Netto 150, VAT 34.5,
      // Brutto 184.5.
      var pozycja = r.Pozycje.FirstOrDefault(x => x.IDStawkaVat == idStawki);
      if (pozycja == null)
      {
        pozycja = new PozycjaRejestruItem() { IDStawkaVat = idStawki };
        r.Pozycje.Add(pozycja);
      }
      pozycja.Netto += netto;
      pozycja.VAT += vat;
      pozycja.Brutto += netto + vat;
    }
  }
}
