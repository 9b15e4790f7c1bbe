// Stand-in for the CDNKPRR interop of the Optima host program (generated from the callers' use):
// each object is a row of the company database kept by the ADODB stand-in; a property
// reads/writes its column (table prefix + "_" + name unless named otherwise).
using System;
using System.Runtime.InteropServices;
using CDNHeal;
using MelnoRio;

namespace CDNKPRR
{
    public interface IZapisKPR
    {
        int ID { get; }
        dynamic Lp { get; set; }
        dynamic DataOpe { get; set; }
        dynamic Dokument { get; set; }
        dynamic Podmiot { get; set; }
        dynamic NipE { get; set; }
        dynamic KategoriaOpis { get; set; }
        dynamic Sprzedaz { get; set; }
        dynamic Pozostale { get; set; }
        dynamic Towary { get; set; }
        dynamic Uboczne { get; set; }
        dynamic Reklama { get; set; }
        dynamic Wynagrodz { get; set; }
        dynamic Inne { get; set; }
        dynamic Zaszlosci { get; set; }
    }

    [ProgId("CDN.ZapisyKPR")]
    public partial class ZapisKPRClass : ObiektSesji, IZapisKPR
    {
        public static readonly string Tabela = "CDN.ZapisyKPR";
        protected override string Klucz => "KPR_KPRID";
        public dynamic Lp { get => GetInt("KPR_Lp"); set => Set("KPR_Lp", (object)value); }
        public dynamic DataOpe { get => GetDate("KPR_DataOpe"); set => Set("KPR_DataOpe", (object)value); }
        public dynamic Dokument { get => GetString("KPR_Dokument"); set => Set("KPR_Dokument", (object)value); }
        public dynamic Podmiot { get => Ref("CDN.Kontrahenci", "Knt_KntId", "KPR_PodmiotID"); set => SetRef("KPR_PodmiotID", (object)value); }
        public dynamic NipE { get => GetString("KPR_NipE"); set => Set("KPR_NipE", (object)value); }
        public dynamic KategoriaOpis { get => GetString("KPR_KategoriaOpis"); set => Set("KPR_KategoriaOpis", (object)value); }
        public dynamic Sprzedaz { get => GetDecimal("KPR_Sprzedaz"); set => Set("KPR_Sprzedaz", (object)value); }
        public dynamic Pozostale { get => GetDecimal("KPR_Pozostale"); set => Set("KPR_Pozostale", (object)value); }
        public dynamic Towary { get => GetDecimal("KPR_Towary"); set => Set("KPR_Towary", (object)value); }
        public dynamic Uboczne { get => GetDecimal("KPR_Uboczne"); set => Set("KPR_Uboczne", (object)value); }
        public dynamic Reklama { get => GetDecimal("KPR_Reklama"); set => Set("KPR_Reklama", (object)value); }
        public dynamic Wynagrodz { get => GetDecimal("KPR_Wynagrodz"); set => Set("KPR_Wynagrodz", (object)value); }
        public dynamic Inne { get => GetDecimal("KPR_Inne"); set => Set("KPR_Inne", (object)value); }
        public dynamic Zaszlosci { get => GetDecimal("KPR_Zaszlosci"); set => Set("KPR_Zaszlosci", (object)value); }
    }

}
