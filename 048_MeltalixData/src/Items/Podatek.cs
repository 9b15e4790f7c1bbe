/*
 * Holds one client's tax declaration entry: its identity, dates, amount, send state and
 * type-specific data. Each instance gets a new GUID string as PodatekId and starts with an empty
 * Zmienne map and a fresh GrafikElement, whose flags drive the Wyslano properties. Zmienne and
 * Elementy are keyed stores filled through AddZmienna, where the last value wins, and AddElement,
 * where values are summed. TypStr, TytulDeklaracji and Details build display text from Typ,
 * ImieNazwisko, Kwota and DeklaracjaItem. EdekXml serializes selected fields into an
 * ExchangeDocument each time it is read.
 */
using System;
using System.Collections.Generic;
using Meltalix.DB;
using Telrivan.API;
using Common.Functions;
using Common.Enums;
using Meltalix.Data.DeklItems;
using Meltalix.Data.EDI.ExchangeDoc;
using Meltalix.DB.Model;

namespace Meltalix.Data.Items
{
  public class Podatek
  {
    public Podatek(DaneDeklaracji deklaracja)
    {
      // Creates a new GUID for each instance, so two objects built from the same DaneDeklaracji
      // still get distinct ids.
      PodatekId = Guid.NewGuid().ToString();
      DaneDeklaracji = deklaracja;
      this.Zmienne = new Dictionary<string, object>();
      // Starts non-null so that the Wyslano properties read its flags; they fall back to false
      // only if a caller later sets it to null.
      GrafikElement = new GrafikElement();
    }

    public string PodatekId { get; set; } = string.Empty;

    public string NazwaBazy { get; set; } = string.Empty;

    public string NIP { get; set; } = string.Empty;

    public DaneDeklaracji DaneDeklaracji { get; private set; }

    public string Deklaracja { get; set; } = string.Empty;

    public string Wspolnik { get; set; } = string.Empty;

    public string Status { get; set; } = string.Empty;

    public string DataRealizacji { get; set; } = string.Empty;

    public string DataZaplaty { get; set; } = string.Empty;

    public string UrzadSkarbowy { get; set; } = string.Empty;

    public string Operator { get; set; } = string.Empty;

    public string NumerDeklaracji { get; set; } = string.Empty;

    public string DataDeklaracji { get; set; } = string.Empty;

    public string Rok { get; set; } = string.Empty;

    public string Miesiac { get; set; } = string.Empty;

    public string TypFormularza { get; set; } = string.Empty;

    public string ImieNazwisko { get; set; } = string.Empty;

    public string Notatka { get; set; } = string.Empty;

    /// <summary>
    /// Holds -1 until a declaration id is assigned.
    /// </summary>
    public int IdDek { get; set; } = -1;

    /// <summary>
    /// New entries start selected.
    /// </summary>
    public bool Selected { get; set; } = true;

    public bool SendSMS { get; set; } = false;

    public bool SendEmail { get; set; } = false;

    public decimal Kwota { get; set; } = 0;

    public bool WyslanoSmsKlientowi => GrafikElement != null && GrafikElement.WyslanoSMS;

    public bool WyslanoEmailKlientowi => GrafikElement != null && GrafikElement.WyslanoEmail;

    public bool WyslanoOnlineKlientowi => GrafikElement != null && GrafikElement.WyslanoOnline;

    /// <summary>
    /// True when any one of the email, online or SMS channels is marked as sent.
    /// </summary>
    public bool JestWyslane => this.WyslanoEmailKlientowi  || this.WyslanoOnlineKlientowi || this.WyslanoSmsKlientowi;

    public GrafikElement GrafikElement { get; set; }    

    public string KwotaStr
    {
      get
      {
        // Zero shows as the literal "0,00" with no currency symbol. Other values use the current
        // culture's currency format with two decimals, so 12.5 becomes "12,50 zł" under a Polish
        // culture.
        return this.Kwota == decimal.Zero ? "0,00" : Kwota.ToString("C2");
      }
    }

    public bool Zaplacono { get; set; }

    /// <summary>
    /// Okreslenie wersji formularza
    /// 1 - JPK
    /// 2 - DEK
    /// </summary>
    public int Wersjaformularza { get; set; } = 0;

    public bool Korekta { get; set; } = false;


    public RodzajSzablonu RodzajSzablonu { get; set; }

    public TypDeklaracjiDzialFirmy TypDeklaracjiDzial {get;set;}

    #region podatek

    public string TytulDeklaracji
    {
      get
      {
        string tyt = TypStr;
        // Appends the person's name in parentheses only when a name is set.
        if (!string.IsNullOrEmpty(ImieNazwisko)) tyt += " (" + ImieNazwisko + ")";
        return tyt;
      }
    }


    public IDeklaracjaItem DeklaracjaItem { get; set; }

    public decimal KwotaDeklaracji { get; set; }

    public Dictionary<string, Object> Zmienne { get; set; }

    public void AddZmienna(string key, Object val)
    {
      // Overwrites the value under an existing key instead of throwing, as Dictionary.Add would on
      // a duplicate key.
      if (Zmienne.ContainsKey(key))
      {
        Zmienne[key] = val;
        return;
      }
      Zmienne.Add(key, val);
    }

    /// <summary>
    /// Declaration amounts by field name, as sent to the web platform.
    /// </summary>
    public Dictionary<string, decimal> Elementy { get; set; } = new Dictionary<string, decimal>();

    /// <summary>
    /// Adds val to the amount under key; a new key starts from val.
    /// </summary>
    public void AddElement(string key, decimal val)
    {
      if (Elementy.ContainsKey(key))
      {
        Elementy[key] += val;
        return;
      }
      Elementy.Add(key, val);
    }


    #endregion


    /// <summary>
    /// Pobiera typ deklaracji
    /// </summary>
    public TypDeklaracji Typ { get; set; }


    /// <summary>
    /// Pobiera dane do wysyłki eDeklaracji
    /// </summary>
    public string EdekXml => GetEdiXml();

    #region Helpers


    /// <summary>
    /// Pobiera opisowy typ deklaracji
    /// </summary>
    public string TypStr {
      get {
        string typ;
        switch (Typ)
        {
          // For PIT28 and PIT4, the person's name goes on a new line in parentheses after the
          // description; other types return the description attribute alone.
          case TypDeklaracji.PIT28:
          case TypDeklaracji.PIT4:
            typ = Typ.DescriptionAttr();
            if (!string.IsNullOrEmpty(ImieNazwisko)) typ += "\n(" + ImieNazwisko + ")";
            return typ;
          default:
            return Typ.DescriptionAttr();
        }
      }
    }

    /// <summary>
    /// Pobiera szczegóły deklaracji w zależności od typu
    /// </summary>
    public string Details
    {
      get
      {
        string szczegoly = string.Empty;
        switch (Typ)
        {
          // Shows only the Kwota field, in currency format.
          case TypDeklaracji.PPERyczalt:
            szczegoly += "Kwota: " + Kwota.ToString("C");
            break;

          case TypDeklaracji.VAT7:
          case TypDeklaracji.ZUS_DRA:
          case TypDeklaracji.CIT8:
          case TypDeklaracji.PIT28:
            // Needs DeklaracjaItem to be set, since a null item throws here; the text is whatever
            // that item's ToString returns.
            szczegoly += this.DeklaracjaItem.ToString();
            break;

          case TypDeklaracji.PIT4:
            szczegoly += string.Format("Kwota {0:C}", Kwota);
            // Removes any trailing newline characters from the text.
            szczegoly = szczegoly.TrimEnd('\n');
            break;

          // Any other type yields an empty string.
          default:
            break;
        }

        return szczegoly;
      }
    }
    #endregion

    private string GetEdiXml()
    {
      // Copies only the header fields, so Notes, Payed and Items keep their defaults.
      var doc = new ExchangeDocument
      {
        DocumentDate = this.DataDeklaracji,
        FormType = this.Typ.DescriptionAttr(),
        FormVersion = Wersjaformularza,
        MonthDoc = this.Miesiac,
        NipPayer = this.NIP,
        PayDate = this.DataZaplaty,
        TotalSum = this.Kwota,
        Type = this.Deklaracja,
        YearDoc = this.Rok
      };

      // Builds the document anew on each EdekXml read, so the result reflects the current field
      // values.
      return doc.SerializeToString();
    }
  }
}
