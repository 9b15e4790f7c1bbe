// Stand-in for the CDNRVAT interop of the Optima host program (generated from the callers' use):
// each object is a row of the company database kept by the ADODB stand-in; a property
// reads/writes its column (table prefix + "_" + name unless named otherwise).
using System;
using System.Runtime.InteropServices;
using CDNHeal;
using MelnoRio;

namespace CDNRVAT
{
    public partial interface IVAT
    {
        dynamic NumerPelny { get; set; }
        dynamic DataDok { get; set; }
        dynamic DataWys { get; set; }
        int ID { get; }
        dynamic Elementy { get; set; }
        dynamic Podmiot { get; set; }
        dynamic Nazwa1 { get; set; }
        dynamic Nazwa2 { get; set; }
        dynamic Typ { get; set; }
        dynamic Kategoria { get; set; }
        dynamic KategoriaOpis { get; set; }
        dynamic Rejestr { get; set; }
        dynamic Dokument { get; set; }
        dynamic DataZap { get; set; }
        dynamic DataOpe { get; set; }
        dynamic DataObowiazkuPodatkowego { get; set; }
        dynamic DataPrawaOdliczenia { get; set; }
        dynamic JPK_FA { get; set; }
        dynamic CzyZaplacono { get; set; }
        dynamic RozliczacVAT { get; set; }
        dynamic Wewnetrzna { get; set; }
        dynamic RozliczacVATUE { get; set; }
        dynamic MetodaKasowa { get; set; }
        dynamic Rozliczono { get; set; }
        dynamic Platnik { get; set; }
        dynamic FormaPlatnosci { get; set; }
        dynamic PlatnikRachunekNr { get; set; }
        dynamic Korekta { get; set; }
        dynamic KorektaDo { get; set; }
        dynamic VanOrgID { get; set; }
        dynamic Export { get; set; }
        dynamic Termin { get; set; }
        dynamic DeklRokMies { get; set; }
        dynamic WalutaDoVAT { get; set; }
        dynamic DataKurDoVAT { get; set; }
        dynamic KodyJPK { get; set; }
        dynamic NipE { get; set; }
        dynamic IdentKsieg { get; set; }
        dynamic RazemNetto { get; }
        dynamic RazemVAT { get; }
        dynamic RazemBrutto { get; }
        dynamic Atrybuty { get; }
        dynamic AtrybutyJPKVAT { get; }
        dynamic AtrybutyJPKFA { get; }
        dynamic KodyJPKV7 { get; }
        dynamic SplitPay { get; set; }
        dynamic TrybNettoVAT { get; set; }
        dynamic DeklRokVAT { get; }
        dynamic DeklMiesiacVAT { get; }
        dynamic Waluta { get; }
        dynamic KprID { get; set; }
        void GenerujFSW(VAT zrodlo, string rejestr, string numer, int opcje);
        void GenerujFZW(VAT zrodlo, string rejestr, string numer);
    }
    public interface VAT : IVAT { }

    [ProgId("CDN.RejestryVAT")]
    public partial class VATClass : ObiektSesji, VAT
    {
        public static readonly string Tabela = "CDN.VatNag";
        protected override string Klucz => "VaN_VaNID";
        public dynamic NumerPelny { get => Get("VaN_NumerPelny"); set => Set("VaN_NumerPelny", (object)value); }
        public dynamic DataDok { get => GetDate("VaN_DataDok"); set => Set("VaN_DataDok", (object)value); }
        public dynamic DataWys { get => Get("VaN_DataWys"); set => Set("VaN_DataWys", (object)value); }
        public dynamic Elementy { get => Dzieci(typeof(global::CDNRVAT.VATElementClass), "CDN.VatTab", "VaT_VaNID"); set { } }
        public dynamic Podmiot { get => Ref("CDN.Kontrahenci", "Knt_KntId", "VaN_PodID"); set => SetRef("VaN_PodID", (object)value); }
        public dynamic Nazwa1 { get => Get("VaN_Nazwa1"); set => Set("VaN_Nazwa1", (object)value); }
        public dynamic Nazwa2 { get => Get("VaN_Nazwa2"); set => Set("VaN_Nazwa2", (object)value); }
        public dynamic Typ { get => Get("VaN_Typ"); set => Set("VaN_Typ", (object)value); }
        public dynamic Kategoria { get => Ref("CDN.Kategorie", "Kat_KatID", "VaN_KatID"); set => SetRef("VaN_KatID", (object)value); }
        public dynamic KategoriaOpis { get => Get("VaN_KategoriaOpis"); set => Set("VaN_KategoriaOpis", (object)value); }
        public dynamic Rejestr { get => Get("VaN_Rejestr"); set => Set("VaN_Rejestr", (object)value); }
        public dynamic Dokument { get => Get("VaN_Dokument"); set => Set("VaN_Dokument", (object)value); }
        public dynamic DataZap { get => Get("VaN_DataZap"); set => Set("VaN_DataZap", (object)value); }
        public dynamic DataOpe { get => GetDate("VaN_DataOpe"); set => Set("VaN_DataOpe", (object)value); }
        public dynamic DataObowiazkuPodatkowego { get => Get("VaN_DataObowiazkuPodatkowego"); set => Set("VaN_DataObowiazkuPodatkowego", (object)value); }
        public dynamic DataPrawaOdliczenia { get => Get("VaN_DataPrawaOdliczenia"); set => Set("VaN_DataPrawaOdliczenia", (object)value); }
        public dynamic JPK_FA { get => Get("VaN_JPK_FA"); set => Set("VaN_JPK_FA", (object)value); }
        public dynamic CzyZaplacono { get => Get("VaN_CzyZaplacono"); set => Set("VaN_CzyZaplacono", (object)value); }
        public dynamic RozliczacVAT { get => Get("VaN_RozliczacVAT"); set => Set("VaN_RozliczacVAT", (object)value); }
        public dynamic Wewnetrzna { get => Get("VaN_Wewnetrzna"); set => Set("VaN_Wewnetrzna", (object)value); }
        public dynamic RozliczacVATUE { get => Get("VaN_RozliczacVATUE"); set => Set("VaN_RozliczacVATUE", (object)value); }
        public dynamic MetodaKasowa { get => Get("VaN_MetodaKasowa"); set => Set("VaN_MetodaKasowa", (object)value); }
        public dynamic Rozliczono { get => Get("VaN_Rozliczono"); set => Set("VaN_Rozliczono", (object)value); }
        public dynamic Platnik { get => Ref("CDN.Kontrahenci", "Knt_KntId", "VaN_PlatnikID"); set => SetRef("VaN_PlatnikID", (object)value); }
        public dynamic FormaPlatnosci { get => Ref("CDN.FormyPlatnosci", "FPl_FPlId", "VaN_FPlID"); set => SetRef("VaN_FPlID", (object)value); }
        public dynamic PlatnikRachunekNr { get => Get("VaN_PlatnikRachunekNr"); set => Set("VaN_PlatnikRachunekNr", (object)value); }
        public dynamic Korekta { get => Get("VaN_Korekta"); set => Set("VaN_Korekta", (object)value); }
        public dynamic KorektaDo { get => Get("VaN_KorektaDo"); set => Set("VaN_KorektaDo", (object)value); }
        public dynamic VanOrgID { get => Get("VaN_VanOrgID"); set => Set("VaN_VanOrgID", (object)value); }
        public dynamic Export { get => Get("VaN_Export"); set => Set("VaN_Export", (object)value); }
        public dynamic Termin { get => GetDate("VaN_Termin"); set => Set("VaN_Termin", (object)value); }
        public dynamic DeklRokMies { get => GetInt("VaN_DeklRokMies"); set => Set("VaN_DeklRokMies", (object)value); }
        public dynamic WalutaDoVAT
        {
            get => Get("VaN_WalutaDoVAT");
            set
            {
                // A currency object links the entry to it (VaN_WNaID) and keeps its symbol.
                if (value is global::CDNHeal.Waluta w)
                {
                    SetRef("VaN_WNaID", w);
                    Set("VaN_WalutaDoVAT", (object)w.Symbol);
                }
                else
                    Set("VaN_WalutaDoVAT", (object)value);
            }
        }
        public dynamic DataKurDoVAT { get => Get("VaN_DataKurDoVAT"); set => Set("VaN_DataKurDoVAT", (object)value); }
        public dynamic KodyJPK { get => Dzieci(typeof(global::CDNRVAT.DokKodJPKClass), "CDN.DokKodyJPKV7", "DKV7_ParentID"); set { } }
    }

    public interface IDokKodJPK
    {
        dynamic KV7ID { get; set; }
    }

    /// <summary>A JPK_V7 code of the document, with the code's text from CDN.KodyJPKV7.</summary>
    public interface DokKodyJPKV7 : IDokKodJPK
    {
        dynamic Kod { get; }
    }

    [ProgId("CDN.DokKodyJPKV7")]
    public partial class DokKodJPKClass : ObiektSesji, DokKodyJPKV7
    {
        public dynamic Kod
        {
            get
            {
                var kody = Sesja.Connection.Tabela("CDN.KodyJPKV7");
                if (!kody.Columns.Contains("KV7_KV7ID") || !kody.Columns.Contains("KV7_Kod"))
                    return string.Empty;
                int id = GetInt("DKV7_KV7ID");
                foreach (System.Data.DataRow r in kody.Rows)
                    if (r.RowState != System.Data.DataRowState.Deleted && !r.IsNull("KV7_KV7ID") && Convert.ToInt32(r["KV7_KV7ID"]) == id)
                        return Convert.ToString(r["KV7_Kod"]);
                return string.Empty;
            }
        }
        public static readonly string Tabela = "CDN.DokKodyJPKV7";
        protected override string Klucz => "DKV7_DKV7ID";
        public dynamic KV7ID { get => Get("DKV7_KV7ID"); set => Set("DKV7_KV7ID", (object)value); }
    }

    public partial interface IVATElement
    {
        dynamic StawkaObj { get; set; }
        dynamic Netto { get; set; }
        dynamic VAT { get; set; }
        dynamic Brutto { get; set; }
        dynamic Kategoria { get; set; }
        dynamic KatOpis { get; set; }
        dynamic Kategoria2 { get; set; }
        dynamic Kat2Opis { get; set; }
        dynamic RodzajZakupu { get; set; }
        dynamic Odliczenia { get; set; }
        dynamic KolumnaKPR { get; set; }
        dynamic NettoSys { get; }
    }
    public interface VATElement : IVATElement { }

    [ProgId("CDN.RejestryVATElementy")]
    public partial class VATElementClass : ObiektSesji, VATElement
    {
        public static readonly string Tabela = "CDN.VatTab";
        protected override string Klucz => "VaT_VaTID";
        public dynamic StawkaObj { get => Ref("CDN.CfgStawki", "Kon_KonID", "VaT_StawkaID"); set => SetRef("VaT_StawkaID", (object)value); }
        public dynamic Netto { get => Get("VaT_Netto"); set => Set("VaT_Netto", (object)value); }
        public dynamic VAT { get => Get("VaT_VAT"); set => Set("VaT_VAT", (object)value); }
        public dynamic Brutto { get => Get("VaT_Brutto"); set => Set("VaT_Brutto", (object)value); }
        public dynamic Kategoria { get => Ref("CDN.Kategorie", "Kat_KatID", "VaT_KatID"); set => SetRef("VaT_KatID", (object)value); }
        public dynamic KatOpis { get => Get("VaT_KatOpis"); set => Set("VaT_KatOpis", (object)value); }
        public dynamic Kategoria2 { get => Ref("CDN.Kategorie", "Kat_KatID", "VaT_KatID2"); set => SetRef("VaT_KatID2", (object)value); }
        public dynamic Kat2Opis { get => Get("VaT_Kat2Opis"); set => Set("VaT_Kat2Opis", (object)value); }
        public dynamic RodzajZakupu { get => Get("VaT_RodzajZakupu"); set => Set("VaT_RodzajZakupu", (object)value); }
        public dynamic Odliczenia { get => Get("VaT_Odliczenia"); set => Set("VaT_Odliczenia", (object)value); }
        public dynamic KolumnaKPR { get => Get("VaT_KolumnaKPR"); set => Set("VaT_KolumnaKPR", (object)value); }
        /// <summary>Net amount in the system currency: the stand-in keeps amounts in one currency, so it is Netto.</summary>
        public dynamic NettoSys => GetDecimal("VaT_Netto");
    }


    /// <summary>The document's contractor NIP and ledger id (its columns); the totals add up its VAT elements.</summary>
    public partial class VATClass
    {
        public dynamic NipE { get => GetString("VaN_NipE"); set => Set("VaN_NipE", (object)value); }
        public dynamic IdentKsieg { get => GetString("VaN_IdentKsieg"); set => Set("VaN_IdentKsieg", (object)value); }
        public dynamic RazemNetto => Suma(e => e.Netto);
        public dynamic RazemVAT => Suma(e => e.VAT);
        public dynamic RazemBrutto => Suma(e => e.Brutto);

        private decimal Suma(Func<VATElementClass, object> kwota)
        {
            decimal suma = 0m;
            foreach (VATElementClass e in Elementy)
            {
                object k = kwota(e);
                suma += k == null ? 0m : Convert.ToDecimal(k, System.Globalization.CultureInfo.InvariantCulture);
            }
            return suma;
        }
    }

    /// <summary>The document's description, VAT period (year*100+month), kind (0 purchase, 1 sale) and its elements' amounts in PLN, rate symbol and category code (the repository reads them).</summary>
    public partial interface IVAT
    {
        dynamic Opis { get; set; }
        dynamic RokMies { get; set; }
        dynamic Rodzaj { get; set; }
    }
    public partial class VATClass
    {
        public dynamic Opis { get => GetString("VaN_Opis"); set => Set("VaN_Opis", (object)value); }
        public dynamic RokMies { get => GetInt("VaN_RokMies"); set => Set("VaN_RokMies", (object)value); }
        public dynamic Rodzaj { get => GetInt("VaN_Rodzaj"); set => Set("VaN_Rodzaj", (object)value); }
    }
    public partial interface IVATElement
    {
        dynamic VATSys { get; }
        dynamic BruttoSys { get; }
        dynamic StawkaSymbol { get; set; }
        dynamic KategoriaKod { get; }
    }
    public partial class VATElementClass
    {
        public dynamic VATSys => GetDecimal("VaT_VAT");
        public dynamic BruttoSys => GetDecimal("VaT_Brutto");
        public dynamic StawkaSymbol { get => GetString("VaT_StawkaSymbol"); set => Set("VaT_StawkaSymbol", (object)value); }
        public dynamic KategoriaKod => Kategoria == null ? string.Empty : (string)((IKategoria)Kategoria).KodOgolny;
    }

    /// <summary>The document's attributes (CDN.DokAtrybuty): the plain ones, the JPK_VAT ones (TypJPK 1) and the JPK_FA ones (TypJPK 2), each group under its own link column.</summary>
    public partial class VATClass
    {
        public dynamic Atrybuty => Dzieci(typeof(global::CDNRVAT.AtrybutVATClass), "CDN.DokAtrybuty", "DAt_VaNID");
        public dynamic AtrybutyJPKVAT => Dzieci(typeof(global::CDNRVAT.AtrybutVATClass), "CDN.DokAtrybuty", "DAt_JPKVAT_VaNID");
        public dynamic AtrybutyJPKFA => Dzieci(typeof(global::CDNRVAT.AtrybutVATClass), "CDN.DokAtrybuty", "DAt_JPKFA_VaNID");
        public dynamic KodyJPKV7 => KodyJPK;
        public dynamic SplitPay { get => GetInt("VaN_SplitPay"); set => Set("VaN_SplitPay", (object)value); }
        public dynamic TrybNettoVAT { get => GetInt("VaN_TrybNettoVAT"); set => Set("VaN_TrybNettoVAT", (object)value); }
        /// <summary>Year and month of the declaration period, from VaN_DeklRokMies (yyyymm).</summary>
        public dynamic DeklRokVAT => GetInt("VaN_DeklRokMies") / 100;
        public dynamic DeklMiesiacVAT => GetInt("VaN_DeklRokMies") % 100;
        public dynamic Waluta => Ref("CDN.Waluty", "WNa_WNaID", "VaN_WNaID");
        public dynamic KprID { get => GetInt("VaN_KpRID"); set => Set("VaN_KpRID", (object)value); }

        /// <summary>Makes this entry the internal sales document (FSW) of the purchase zrodlo: its register and number, marked internal and linked to the source.</summary>
        public void GenerujFSW(VAT zrodlo, string rejestr, string numer, int opcje)
        {
            Generuj(zrodlo, rejestr, numer);
        }

        /// <summary>Makes this entry the internal purchase document (FZW) of zrodlo.</summary>
        public void GenerujFZW(VAT zrodlo, string rejestr, string numer)
        {
            Generuj(zrodlo, rejestr, numer);
        }

        private void Generuj(VAT zrodlo, string rejestr, string numer)
        {
            Set("VaN_Rejestr", rejestr);
            Set("VaN_Dokument", numer);
            Set("VaN_Wewnetrzna", 1);
            SetRef("VaN_VanOrgID", zrodlo);
        }
    }

    public interface AtrybutVAT
    {
        dynamic DeAID { get; set; }
        dynamic WartoscTxt { get; set; }
        dynamic Wartosc { get; }
        dynamic TypJPK { get; set; }
    }

    [ProgId("CDN.DokAtrybuty")]
    public partial class AtrybutVATClass : ObiektSesji, AtrybutVAT
    {
        public static readonly string Tabela = "CDN.DokAtrybuty";
        protected override string Klucz => "DAt_DAtID";
        public dynamic DeAID { get => GetInt("DAt_DeAID"); set => Set("DAt_DeAID", (object)value); }
        public dynamic WartoscTxt { get => GetString("DAt_WartoscTxt"); set => Set("DAt_WartoscTxt", (object)value); }
        public dynamic Wartosc => GetString("DAt_WartoscTxt");
        public dynamic TypJPK { get => GetInt("DAt_TypJPK"); set => Set("DAt_TypJPK", (object)value); }
    }
}
