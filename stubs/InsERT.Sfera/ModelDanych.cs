// Stand-in for InsERT nexo's Sfera API, written from the callers in 037: the data model (the rows
// of a company database) with the members the callers read and write.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace InsERT.Moria.ModelDanych
{
    /// <summary>
    /// A collection that holds each object once: adding an object already in it changes nothing.
    /// </summary>
    public class KolekcjaEncji<T> : List<T>
    {
        public new void Add(T item)
        {
            if (!Contains(item))
            {
                base.Add(item);
            }
        }
    }

    public class Uzytkownik
    {
        public Guid Id { get; set; }
        public string Nazwa { get; set; }
        public string Login { get; set; }
    }

    public class Panstwo
    {
        public string Nazwa { get; set; }
    }

    public class Wojewodztwo
    {
        public string Nazwa { get; set; }
    }

    public class TypAdresu
    {
        public string Nazwa { get; set; }
    }

    public class SzczegolyAdresu
    {
        public string Ulica { get; set; }
        public string NrDomu { get; set; }
        public string NrLokalu { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Poczta { get; set; }
        public Wojewodztwo Wojewodztwo { get; set; }
    }

    public class AdresPodmiotu
    {
        public TypAdresu Typ { get; set; }
        public SzczegolyAdresu Szczegoly { get; set; } = new SzczegolyAdresu();
        public Panstwo Panstwo { get; set; }
    }

    public class RodzajKontaktu
    {
        public string Nazwa { get; set; }
    }

    public class Kontakt
    {
        public RodzajKontaktu Rodzaj { get; set; }
        public string Wartosc { get; set; }
        public bool Podstawowy { get; set; }
    }

    public class Firma
    {
        public string Nazwa { get; set; }
        public string REGON { get; set; }
    }

    public class Podmiot
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string NazwaSkrocona { get; set; }
        public string NIP { get; set; }
        public bool Aktywny { get; set; } = true;
        public Firma Firma { get; set; }
        public AdresPodmiotu AdresPodstawowy { get; set; }
        public KolekcjaEncji<AdresPodmiotu> Adresy { get; set; } = new KolekcjaEncji<AdresPodmiotu>();
        public KolekcjaEncji<Kontakt> Kontakty { get; set; } = new KolekcjaEncji<Kontakt>();
    }

    public class StawkaVat
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        /// <summary>The rate as a fraction: 0.23 for 23%.</summary>
        public decimal Stawka { get; set; }
    }

    public class OpisOperacjiGospodarczej
    {
        public int Id { get; set; }
        public string Tekst { get; set; }
        public string Uwagi { get; set; }
    }

    public class TransakcjaVAT
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public bool Aktywna { get; set; } = true;
        public byte? CelZakupu { get; set; }
        public byte? RodzajZakupu { get; set; }
    }

    public class RejestrVAT
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        /// <summary>1: sales register, 2: purchase register.</summary>
        public byte Typ { get; set; }
        public bool DotyczyMarzy { get; set; }
        public TransakcjaVAT DomyslnaTransakcja { get; set; }
    }

    public class KategoriaKsiegowa
    {
        public Guid Id { get; set; }
        public string Nazwa { get; set; }
        /// <summary>Flags of DozwolonyElementDokumentuDoKsiegowania.</summary>
        public int DozwoloneElementyDokumentow { get; set; }
    }

    public class StawkaRyczaltowa
    {
        public Guid Id { get; set; }
        public string Nazwa { get; set; }
        public bool Aktywna { get; set; } = true;
    }

    public class Waluta
    {
        public Guid Id { get; set; }
        public string Symbol { get; set; }
    }

    public class DokumentDoKsiegowania
    {
        public byte StatusKsiegowy { get; set; }
    }

    public class OpisKsiegowy
    {
        public string Opis { get; set; }
        public KategoriaKsiegowa KategoriaKsiegowa { get; set; }
        [JsonIgnore]
        public Guid? KategoriaKsiegowa_Id => KategoriaKsiegowa?.Id;
        public TransakcjaVAT TransakcjaVAT { get; set; }
        [JsonIgnore]
        public int? TransakcjaVAT_Id => TransakcjaVAT?.Id;
        public StawkaRyczaltowa StawkaRyczaltowa { get; set; }
        [JsonIgnore]
        public Guid? StawkaRyczaltowa_Id => StawkaRyczaltowa?.Id;
        public byte? RodzajZakupu { get; set; }
        public byte? TypOdliczenia { get; set; }
        public byte? CelZakupu { get; set; }
        public DokumentDoKsiegowania DokumentDoKsiegowania { get; set; } = new DokumentDoKsiegowania();
    }

    /// <summary>Details kept both for a whole VAT register entry and for each of its positions.</summary>
    public class DaneZapisuBadzPozycjiEwidencjiVAT
    {
        public bool WchodziDoProporcjiBazowej { get; set; }
        public DateTime? MiesiacNaliczenia { get; set; }
        public string Opis { get; set; }
        public byte? RodzajZakupu { get; set; }
        public byte? RodzajOdliczeniaZakupu { get; set; }
        public byte? CelZakupu { get; set; }
        public decimal Kurs { get; set; }
        public RejestrVAT Rejestr { get; set; }
        [JsonIgnore]
        public int Rejestr_Id => Rejestr == null ? 0 : Rejestr.Id;
        public TransakcjaVAT Transakcja { get; set; }
        [JsonIgnore]
        public int Transakcja_Id => Transakcja == null ? 0 : Transakcja.Id;
    }

    public class PozycjaZapisuWEwidencjiVAT
    {
        public StawkaVat Stawka { get; set; }
        [JsonIgnore]
        public int Stawka_Id => Stawka == null ? 0 : Stawka.Id;
        public decimal Netto { get; set; }
        public decimal VAT { get; set; }
        public decimal Brutto { get; set; }
        public decimal NettoWWalucie { get; set; }
        public decimal VATWWalucie { get; set; }
        public DaneZapisuBadzPozycjiEwidencjiVAT DaneDodatkowe { get; set; } = new DaneZapisuBadzPozycjiEwidencjiVAT();
        public OpisKsiegowy OpisKsiegowy { get; set; } = new OpisKsiegowy();

        public bool Niezerowa()
        {
            return Netto != decimal.Zero || VAT != decimal.Zero || NettoWWalucie != decimal.Zero || VATWWalucie != decimal.Zero;
        }
    }

    public class ZapisWEwidencjiVAT
    {
        public int Id { get; set; }
        /// <summary>Value of TypEwidencjiVAT: 1 sales, 2 purchase.</summary>
        public byte TypEwidencji { get; set; }
        public bool ZapisProsty { get; set; }
        public string NumerDokumentu { get; set; }
        public DateTime DataWystawienia { get; set; }
        public DateTime? DataDokumentu { get; set; }
        public DateTime? DataSprzedazyOtrzymania { get; set; }
        public DateTime? DataZakonczeniaDostawy { get; set; }
        public bool WplywaNaRozliczenieVAT { get; set; }
        public Podmiot Podmiot { get; set; }
        public Waluta Waluta { get; set; }
        public byte RodzajIdentyfikatoraPodatkowegoPodmiotu { get; set; }
        public bool NieDotyczyPaliwa { get; set; }
        public byte SposobNaliczaniaKwotyDoOdliczenia { get; set; }
        public int ProceduraJPK { get; set; }
        public byte TypDokumentuJPK { get; set; }
        public DaneZapisuBadzPozycjiEwidencjiVAT DaneDodatkowe { get; set; } = new DaneZapisuBadzPozycjiEwidencjiVAT();
        public OpisKsiegowy OpisKsiegowy { get; set; } = new OpisKsiegowy();
        public List<PozycjaZapisuWEwidencjiVAT> Pozycje { get; set; } = new List<PozycjaZapisuWEwidencjiVAT>();

        public decimal SumaNetto()
        {
            return Pozycje.Sum(p => p.Netto);
        }

        public decimal SumaVAT()
        {
            return Pozycje.Sum(p => p.VAT);
        }

        public decimal SumaBrutto()
        {
            return Pozycje.Sum(p => p.Brutto);
        }
    }

    public class OkresDeklaracji
    {
        public DateTime DataPoczatkowa { get; set; }
        public DateTime DataKoncowa { get; set; }
    }

    public class PoleDeklaracji
    {
        public string Numer { get; set; }
        public string Wartosc { get; set; }
    }

    public class Deklaracja
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public OkresDeklaracji Okres { get; set; } = new OkresDeklaracji();
        public List<PoleDeklaracji> Pola { get; set; } = new List<PoleDeklaracji>();
        public short WersjaNumer { get; set; }
        public int StatusWysylki { get; set; }
        public decimal? KwotaZobowiazania { get; set; }
        public DateTime? DataWysylki { get; set; }
        public DateTime DataWystawienia { get; set; }
    }
}
