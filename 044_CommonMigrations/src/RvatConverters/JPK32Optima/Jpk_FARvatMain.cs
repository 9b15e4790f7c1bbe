/*
 * Two importers turn JPK files into VAT register entries kept in the base class's rejestry list.
 * Jpk_FARvatMain tries each JPK_FA converter in turn, gives the chosen one the FK program and
 * takes its register list; Jpk3RvatMain reads a JPK V3 file and builds one register per sales row.
 * In both, Load must run first, because ToRejestr reads the state Load sets.
 */
using Common.Enums;
using Common.Migrations.Classes;
using Common.Migrations.Interfaces;
using Common.Migrations.JPK_FA;
using Common.Migrations.JPK_FA.V3;
using Common.Migrations.JPK_FA.V4;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.Migrations.JPK.V3;

namespace Common.Migrations.RvatConverters.JPK32Optima
{
  public class Jpk_FARvatMain : MainRejestrVatConverterCore, IRejestrVatMigration
  {
    private IJpkFAConverter jpkConverter;

    public Jpk_FARvatMain(IProgramFKClass program) : base(program)
    {
    }

    public void Load(string file)
    {
      // A null result means no converter could read the file, so Load throws instead of keeping an
      // unset converter.
      jpkConverter = CreateInstance(file);

      if (jpkConverter == null)
      {
        throw new Exception($"Błąd konwersji pliku JPK_FA");
      }

      // This must come before ToRejestr, because the converter looks up VAT rates in
      // ProgramFK.NazwyStawekVat.
      jpkConverter.ProgramFK = program;

      ToRejestr();
    }

    /// <summary>
    /// Tworzy instancję pierwszego konwertera, który poprawnie wczyta plik
    /// </summary>
    /// <param name="file">Plik JPK_FA</param>
    /// <returns>IJpkFAConverter</returns>
    private IJpkFAConverter CreateInstance(string file)
    {
      var converterTypes = new List<Type>();
      
      // Dodajemy dostępne konwertery
      converterTypes.Add(typeof(JpkFa3Converter));
      // Order matters: V3 is tried before V4, and the first one whose LoadFile returns true is
      // used.
      converterTypes.Add(typeof(JpkFa4Converter));
      
      foreach (var converterType in converterTypes)
      {
        IJpkFAConverter converter = (IJpkFAConverter)Activator.CreateInstance(converterType);
        
        if (converter.LoadFile(file))
          return converter;
      }

      return null;
    }

    public void ToRejestr()
    {
      // This replaces rejestry, while Jpk3RvatMain adds to it.
      rejestry = jpkConverter.ToRejestr();
    }

  }

  public class Jpk3RvatMain : MainRejestrVatConverterCore, IRejestrVatMigration
  {
    private JPK.V3.JPK jpk;

    public Jpk3RvatMain(IProgramFKClass program) : base(program)
    {
    }

    public void Load(string file)
    {
      jpk = JPK.V3.JPK.LoadFromFile(file);

      ToRejestr();
    }


    public void ToRejestr()
    {
      foreach (var wiersz in jpk.SprzedazWiersz)
      {
        RejestrVatItem rejestr = new RejestrVatItem()
        {
          NumerDokumentu = wiersz.DowodSprzedazy,
          TypRejestru = TypRejestru.Sprzedaz,
          Kontrahent = new KontrahentItem()
        };
        rejestr.Kontrahent.Akronim = wiersz.NrKontrahenta;
        rejestr.Kontrahent.NIP = wiersz.NrKontrahenta;

        rejestr.RozliczacWDeklaracjiVat = true;
        rejestr.DataZaplaty = wiersz.DataWystawienia;
        rejestr.Kontrahent.UstawNazwe(wiersz.NazwaKontrahenta);

        // Each net column is tied to a fixed rate: K_13 to 0 with no VAT, then K_15/K_16 to 5,
        // K_17/K_18 to 8 and K_19/K_20 to 23.
        AddPozycja(rejestr, wiersz.K_13, 0, 0);
        AddPozycja(rejestr, wiersz.K_15, wiersz.K_16, 5);
        AddPozycja(rejestr, wiersz.K_17, wiersz.K_18, 8);
        AddPozycja(rejestr, wiersz.K_19, wiersz.K_20, 23);

        rejestry.Add(rejestr);
      }
    }

    private void AddPozycja(RejestrVatItem r, decimal netto, decimal vat, decimal stawka_vat)
    {
      // A zero net adds no position, so a row whose columns are all zero gives a register with no
      // positions.
      if (netto == 0)
        return;

      PozycjaRejestruItem pozycja = new PozycjaRejestruItem()
      {
        Netto = netto,
        VAT = vat
      };

      StawkaVat stawka = program.NazwyStawekVat.FirstOrDefault(a => a.Wartosc == stawka_vat);

      if (stawka != null)
        pozycja.IDStawkaVat = Convert.ToInt32(stawka.ID);

      // For example, net 100 and VAT 23 give a gross of 123.
      pozycja.Brutto = netto + vat;

      r.Pozycje.Add(pozycja);
    }
  }
}
