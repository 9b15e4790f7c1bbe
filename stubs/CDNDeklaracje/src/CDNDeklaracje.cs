// Stand-in for the CDNDeklaracje interop of the Optima host program (generated from the callers' use):
// each object is a row of the company database kept by the ADODB stand-in; a property
// reads/writes its column (table prefix + "_" + name unless named otherwise).
using System;
using System.Runtime.InteropServices;
using CDNHeal;
using MelnoRio;

namespace CDNDeklaracje
{
    public interface IDeklaracja2
    {
        dynamic TypDeklar { get; set; }
        dynamic Wartosc { get; set; }
        dynamic Numer { get; set; }
        dynamic Miesiac { get; set; }
        dynamic Rok { get; set; }
        dynamic Pracownik { get; set; }
        dynamic KwotaCalkowita { get; set; }
        dynamic PlatnoscDokumentu { get; set; }
        dynamic Symbol { get; set; }
        dynamic NumerPelny { get; set; }
        dynamic Wersja { get; set; }
        dynamic Podmiot { get; set; }
        dynamic Zatwierdzony { get; set; }
        dynamic DataDok { get; set; }
        dynamic Date { get; set; }
        int ID { get; }
        dynamic Termin { get; set; }
    }

    [ProgId("CDNDeklaracje.Deklaracje")]
    public partial class DeklaracjaClass : ObiektSesji, IDeklaracja2
    {
        public static readonly string Tabela = "CDN.DeklNag";
        protected override string Klucz => "DkN_DkNID";
        public dynamic TypDeklar { get => Get("DkN_TypDeklar"); set => Set("DkN_TypDeklar", (object)value); }
        public dynamic Wartosc { get => Get("DkN_Wartosc"); set => Set("DkN_Wartosc", (object)value); }
        public dynamic Numer { get => Get("DkN_Numer"); set => Set("DkN_Numer", (object)value); }
        public dynamic Miesiac { get => Get("DkN_Miesiac"); set => Set("DkN_Miesiac", (object)value); }
        public dynamic Rok { get => Get("DkN_Rok"); set => Set("DkN_Rok", (object)value); }
        public dynamic Pracownik { get => Get("DkN_Pracownik"); set => Set("DkN_Pracownik", (object)value); }
        public dynamic KwotaCalkowita { get => Get("DkN_KwotaCalkowita"); set => Set("DkN_KwotaCalkowita", (object)value); }
        public dynamic PlatnoscDokumentu { get => Get("DkN_PlatnoscDokumentu"); set => Set("DkN_PlatnoscDokumentu", (object)value); }
        public dynamic Symbol { get => Get("DkN_Symbol"); set => Set("DkN_Symbol", (object)value); }
        public dynamic NumerPelny { get => Get("DkN_NumerPelny"); set => Set("DkN_NumerPelny", (object)value); }
        public dynamic Wersja { get => Get("DkN_Wersja"); set => Set("DkN_Wersja", (object)value); }
        public dynamic Podmiot { get => Ref("CDN.Kontrahenci", "Knt_KntId", "DkN_PodmiotID"); set => SetRef("DkN_PodmiotID", (object)value); }
        public dynamic Zatwierdzony { get => Get("DkN_Zatwierdzony"); set => Set("DkN_Zatwierdzony", (object)value); }
        public dynamic DataDok { get => Get("DkN_DataDok"); set => Set("DkN_DataDok", (object)value); }
        public dynamic Date { get => Get("DkN_Date"); set => Set("DkN_Date", (object)value); }
        public dynamic Termin { get => Get("DkN_Termin"); set => Set("DkN_Termin", (object)value); }
    }

}
