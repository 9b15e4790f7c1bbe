// Stand-in for the OP_KASBOLib interop of the Optima host program (generated from the callers' use):
// each object is a row of the company database kept by the ADODB stand-in; a property
// reads/writes its column (table prefix + "_" + name unless named otherwise).
using System;
using System.Runtime.InteropServices;
using CDNHeal;
using MelnoRio;

namespace OP_KASBOLib
{
    /// <summary>
    /// Each class names its table and key column, and its plain properties each read and write one
    /// column through ObiektSesji's Get, Set and typed getters, with Ref and Dzieci reaching
    /// related rows. A payment and its cash/bank events are both rows of CDN.BnkZdarzenia keyed by
    /// BZd_BZdID, and the events are found by BZd_PlatnoscID.
    /// </summary>
    public interface IFormaPlatnosci
    {
        dynamic Nazwa { get; set; }
    }
    public interface FormaPlatnosci : IFormaPlatnosci { }

    [ProgId("CDN.FormyPlatnosci")]
    public partial class FormaPlatnosciClass : ObiektSesji, FormaPlatnosci
    {
        public static readonly string Tabela = "CDN.FormyPlatnosci";
        protected override string Klucz => "FPl_FPlId";
        public dynamic Nazwa { get => Get("FPl_Nazwa"); set => Set("FPl_Nazwa", (object)value); }
        public dynamic Rachunek => Ref("CDN.Rachunki", "BRa_BRaID", "FPl_BRaID");
    }

    /// <summary>The bank account a payment form pays into.</summary>
    [ProgId("CDN.Rachunki")]
    public partial class RachunekClass : ObiektSesji
    {
        public static readonly string Tabela = "CDN.BnkRachunki";
        protected override string Klucz => "BRa_BRaID";
        public dynamic Akronim { get => Get("BRa_Akronim"); set => Set("BRa_Akronim", (object)value); }
        public dynamic RachunekNr { get => Get("BRa_RachunekNr"); set => Set("BRa_RachunekNr", (object)value); }
    }

    public interface IPlatnoscDokumentu
    {
        dynamic ZdarzeniaKB { get; }
    }
    public interface PlatnoscDokumentu : IPlatnoscDokumentu { }

    [ProgId("CDN.Platnosci")]
    public partial class PlatnoscDokumentuClass : ObiektSesji, PlatnoscDokumentu
    {
        public static readonly string Tabela = "CDN.BnkZdarzenia";
        protected override string Klucz => "BZd_BZdID";
        public dynamic ZdarzeniaKB => Dzieci(typeof(global::OP_KASBOLib.ZdarzenieKBClass), "CDN.BnkZdarzenia", "BZd_PlatnoscID");
        public dynamic SumaKwotRoz => GetDecimal("BZd_KwotaRoz");
    }

    public interface IZdarzenieKB
    {
        dynamic Kwota { get; set; }
        dynamic RozliczeniaKB { get; set; }
    }
    public interface ZdarzenieKB : IZdarzenieKB { }

    [ProgId("CDN.ZdarzeniaKB")]
    public partial class ZdarzenieKBClass : ObiektSesji, ZdarzenieKB, IDokumentKB
    {
        public static readonly string Tabela = "CDN.BnkZdarzenia";
        protected override string Klucz => "BZd_BZdID";
        public dynamic Kwota { get => GetDecimal("BZd_Kwota"); set => Set("BZd_Kwota", (object)value); }
        public dynamic RozliczeniaKB { get => Dzieci(typeof(global::OP_KASBOLib.RozliczenieKBClass), "CDN.BnkRozRelacje", "BRR_DokumentID"); set { } }
    }

    public interface IZapisKB
    {
        int ID { get; }
        dynamic NumerPelny { get; set; }
        dynamic NumerObcy { get; set; }
        dynamic RaportID { get; set; }
        dynamic DataDok { get; set; }
        dynamic Kierunek { get; set; }
        dynamic Kwota { get; set; }
        dynamic Opis { get; set; }
        dynamic PodmiotID { get; set; }
        dynamic RachunekNr { get; set; }
    }
    public interface ZapisKB : IZapisKB { }

    [ProgId("CDN.ZapisyKB")]
    public partial class ZapisKBClass : ObiektSesji, ZapisKB, IDokumentKB
    {
        public static readonly string Tabela = "CDN.BnkZapisy";
        protected override string Klucz => "BZp_BZpID";
        public dynamic NumerPelny { get => Get("BZp_NumerPelny"); set => Set("BZp_NumerPelny", (object)value); }
        public dynamic NumerObcy { get => Get("BZp_NumerObcy"); set => Set("BZp_NumerObcy", (object)value); }
        public dynamic RaportID { get => GetInt("BZp_BRpID"); set => Set("BZp_BRpID", (object)value); }
        public dynamic DataDok { get => GetDate("BZp_DataDok"); set => Set("BZp_DataDok", (object)value); }
        public dynamic Kierunek { get => GetInt("BZp_Kierunek"); set => Set("BZp_Kierunek", (object)value); }
        public dynamic Kwota { get => GetDecimal("BZp_Kwota"); set => Set("BZp_Kwota", (object)value); }
        public dynamic Opis { get => Get("BZp_Opis"); set => Set("BZp_Opis", (object)value); }
        public dynamic PodmiotID { get => GetInt("BZp_PodmiotID"); set => Set("BZp_PodmiotID", (object)value); }
        public dynamic RachunekNr { get => Get("BZp_RachunekNr"); set => Set("BZp_RachunekNr", (object)value); }
    }

    public interface IDokumentKB
    {
    }

    public interface IRozliczenieKB
    {
        void UstawDokumentyKB(IDokumentKB dokument1, IDokumentKB dokument2, int kierunek);
    }

    [ProgId("CDN.RozliczeniaKB")]
    public partial class RozliczenieKBClass : ObiektSesji, IRozliczenieKB
    {
        public static readonly string Tabela = "CDN.BnkRozRelacje";
        protected override string Klucz => "BRR_BRRID";
    }

}
