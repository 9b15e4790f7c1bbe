using Common.Enums;
using Common.Functions;
using Common.Migrations.Classes;
using Common.Migrations.Interfaces;
using CsvHelper;
using CsvHelper.Configuration;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Common.Migrations.RvatConverters.Kamsoft2Optima
{
  /// <summary>
  /// Wzorzec konwersji pliku na Rejestr Vat
  /// </summary>
  public class RvatKamsoftMain : MainRejestrVatConverterCore, IRejestrVatMigration
  {
    private readonly List<KontrahentItem> kontrahenci;
    private List<RVatKamsoftCsv> rVatRows;
    private List<KntKamsoftCsv> kntRows;

    public RvatKamsoftMain(IProgramFKClass program)
      : base(program)
    {
      kontrahenci = new List<KontrahentItem>();
    }

    /// <summary>
    /// Załadowanie danych z pliku CSV
    /// </summary>
    /// <param name="file">Ścieżka do pliku CSV</param>
    public void Load(string file)
    {
      // The file has no header row and mixes two tables, so fields are read by position and every
      // record is mapped by column order.
      CsvConfiguration csv = new CsvConfiguration(CultureInfo.InvariantCulture)
      {
        Delimiter = ";",
        Quote = '"',
        HasHeaderRecord = false
      };

      rVatRows = new List<RVatKamsoftCsv>();
      kntRows = new List<KntKamsoftCsv>();

      // The export is read as Windows-1250, so Polish characters in names and addresses decode
      // correctly; reading it as UTF-8 would garble them.
      using (TextReader tr = new StreamReader(file, Encoding.GetEncoding(1250)))
      {
        CsvReader cr = new CsvReader(tr, csv);

        bool rvat = false;
        bool counterpart = false;

        while (cr.Read())
        {
          int value;

          // Pierwszy warunek na sprecyzowanie wierszy z których mozna pobrac informacje o rejestrach.
          if (!(cr.TryGetField(0, out value)))
          {
            // Jeżeli wartość jest null a jest ustawione 'rvat = true' zmień wartość na false, ponieważ wartość null oznacza koniec tabeli rejestrów.
            if (rvat)
            {
              rvat = false;
            }

            // Jeżeli element w wierszu jest mniejszą wartością niż 4, wygląda to na koniec pierwszej tabeli danych (Słuźy do ustawienia initu do drugiej tabeli)
            if (cr.HeaderRecord != null && cr.HeaderRecord.Length < 4)
            {
              if (counterpart)
              {
                counterpart = false;
              }
            }
          }
          else
          {
            // Jeżeli wartosc 'rvat = false' oraz RejestryRVAT nie posiadają pozycji inicjuje to 'rvat = true'
            if ((!rvat && rVatRows.Count == 0) & cr.TryGetField(0, out value))
            {
              rvat = true;
            }
            // Jeżeli wartosc 'rvat = false', flaga 'Counterpart = false' oraz lista 'RejestryRVAT' nie jest pusta
            if (!rvat && !counterpart && rVatRows.Count > 0)
            {
              counterpart = true;
            }

            // Jeżeli RVAT = true następuje konwersja wartości z pliku do modelu RVatKamsoftCsv
            if (rvat)
            {
              RVatKamsoftCsv record = cr.GetRecord<RVatKamsoftCsv>();
              rVatRows.Add(record);
            }
            // Jeżeli counterpart = true następuje konwersja wartości z pliku do modelu KntKamsoftCsv
            if (counterpart)
            {
              KntKamsoftCsv knt = cr.GetRecord<KntKamsoftCsv>();
              // Counterparty rows without an Id are dropped, because registers are matched to
              // counterparties by Id.
              if (!string.IsNullOrEmpty(knt.Id))
              {
                kntRows.Add(knt);
              }
            }

          }
        }

      }

      // Conversion runs only after the whole file is read, because each register looks up its
      // counterparty among rows that come later in the file.
      ToRejestr();
    }

    public void ToRejestr()
    {
      foreach (var rvat in rVatRows)
      {
        // index is always 1 here, so every entry becomes a sales register and the purchase branch
        // is never taken.
        int index = 1;

        RejestrVatItem rejestr = new RejestrVatItem();
        rejestr.NumerDokumentu = rvat.Numer;
        rejestr.DataWystawienia = rvat.DataWystawienia;
        rejestr.DataZaplaty = rvat.DataWystawienia;

        if (!string.IsNullOrEmpty(rejestr.KorektaNumer))
        {
          rejestr.Korekta = true;
        }

        if (index == 0)
        {
          rejestr.TypRejestru = TypRejestru.Zakup;
        }
        else
        {
          rejestr.TypRejestru = TypRejestru.Sprzedaz;
        }


        // A register whose counterparty Id matches no counterparty row is skipped entirely and is
        // not added to the output.
        var knt = kntRows.Where(x => x.Id == rvat.NrKontrahenta);

        if (knt != null && knt.Count() != 0)
        {
          KntKamsoftCsv kntCvs = knt.First();

          // Counterparties are matched by NIP when one is present, otherwise by name or short
          // name. If nothing matches, a new counterparty is built from the file row.
          var customer = string.IsNullOrEmpty(kntCvs.Nip)
            ? kontrahenci.FirstOrDefault(a => a.Nazwa == kntCvs.NazwaKontrahenta ||
                                              a.Akronim == kntCvs.NazwaKontrahenta)
            : kontrahenci.FirstOrDefault(a => a.NIP == kntCvs.Nip);

          if (customer == null)
          {
            customer = new KontrahentItem()
            {
              Akronim = kntCvs.NazwaKontrahenta,
              Adres = kntCvs.Adres,
              NIP = kntCvs.Nip
            };

            customer.UstawNazwe(kntCvs.NazwaKontrahenta);
            kontrahenci.Add(customer);
          }

          rejestr.Kontrahent = customer;

          AddPozycje(ref rejestr, rvat);

          rejestry.Add(rejestr);

        }
      }

    }

    /// <summary>
    /// Przydzielenie wartości z RvatKamsoftCsv do PozycjaRejestruItem
    /// </summary>
    /// <param name="rejestr"></param>
    /// <param name="rvat"></param>
    private void AddPozycje(ref RejestrVatItem rejestr, RVatKamsoftCsv rvat)
    {
      // A dash in a net column means the rate is absent from this document, so no line is created
      // for it. Each rate that is present gives one line.
      if (!rvat.NettoZw.Equals("-"))
      {
        PozycjaRejestruItem pozycja = new PozycjaRejestruItem();

        StawkaVat stawkaZw = program.NazwyStawekVat.FirstOrDefault(a => a.Nazwa.TrimEnd('%', ' ') == "ZW"); //hack bo w Optima rozne rzeczy

        if (stawkaZw != null)
        {
          pozycja.IDStawkaVat = Convert.ToInt32(stawkaZw.ID);
        }

        decimal net = rvat.NettoZw.StringToDecimal();

        rejestr.AddPozycja(net, 0, net, (int)stawkaZw.ID, StawkiVAT.ZW);
      }

      if (!rvat.Netto23.Equals("-"))
      {
        PozycjaRejestruItem pozycja = new PozycjaRejestruItem();

        StawkaVat stawka23 = program.NazwyStawekVat.FirstOrDefault(a => a.Nazwa.TrimEnd('%', ' ') == "23" || a.Wartosc == 23.00m); //hack bo w Optima rozne rzeczy

        if (stawka23 != null)
        {
          pozycja.IDStawkaVat = Convert.ToInt32(stawka23.ID);
        }

        decimal net = rvat.Netto23.StringToDecimal();
        decimal vat = rvat.Vat23.StringToDecimal();

        // Gross is computed as net plus VAT and is not read from the file. For example, net 100.00
        // and VAT 23.00 give gross 123.00.
        rejestr.AddPozycja(net, vat, net + vat, (int)stawka23.ID, StawkiVAT.Stawka23);
      }

      if (!rvat.Netto8.Equals("-"))
      {
        PozycjaRejestruItem pozycja = new PozycjaRejestruItem();

        StawkaVat stawka8 = program.NazwyStawekVat.FirstOrDefault(a => a.Nazwa.TrimEnd('%', ' ') == "8" || a.Wartosc == 8.00m); //hack bo w Optima rozne rzeczy

        if (stawka8 != null)
        {
          pozycja.IDStawkaVat = Convert.ToInt32(stawka8.ID);
        }

        decimal net = rvat.Netto8.StringToDecimal();
        decimal vat = rvat.Vat8.StringToDecimal();

        rejestr.AddPozycja(net, vat, net + vat, (int)stawka8.ID, StawkiVAT.Stawka8);
      }

      if (!rvat.Netto5.Equals("-"))
      {
        PozycjaRejestruItem pozycja = new PozycjaRejestruItem();

        StawkaVat stawka5 = program.NazwyStawekVat.FirstOrDefault(a => a.Nazwa.TrimEnd('%', ' ') == "5" || a.Wartosc == 5.00m); //hack bo w Optima rozne rzeczy

        if (stawka5 != null)
        {
          pozycja.IDStawkaVat = Convert.ToInt32(stawka5.ID);
        }

        decimal net = rvat.Netto5.StringToDecimal();
        decimal vat = rvat.Vat5.StringToDecimal();

        rejestr.AddPozycja(net, vat, net + vat, (int)stawka5.ID, StawkiVAT.Stawka5);
      }

      if (!rvat.Netto0.Equals("-"))
      {
        PozycjaRejestruItem pozycja = new PozycjaRejestruItem();

        StawkaVat stawka0 = program.NazwyStawekVat.FirstOrDefault(a => a.Nazwa.TrimEnd('%', ' ') == "0" || a.Wartosc == 0m); //hack bo w Optima rozne rzeczy

        if (stawka0 != null)
        {
          pozycja.IDStawkaVat = Convert.ToInt32(stawka0.ID);
        }

        decimal net = rvat.Netto0.StringToDecimal();

        rejestr.AddPozycja(net, 0, net, (int)stawka0.ID, StawkiVAT.Stawka0);

      }

    }

  }
}
