// Stand-in for the CDNHeal2 interop of the Optima host program (generated from the callers' use):
// each object is a row of the company database kept by the ADODB stand-in; a property
// reads/writes its column (table prefix + "_" + name unless named otherwise).
using System;
using System.Runtime.InteropServices;
using CDNHeal;
using MelnoRio;

namespace CDNHeal2
{
    public interface ICfgStawka
    {
        dynamic KodKraju { get; set; }
        dynamic Stawka { get; set; }
        int ID { get; }
        dynamic Symbol { get; set; }
    }
    public interface CfgStawka : ICfgStawka { }

    [ProgId("CDN.CfgStawki")]
    public partial class CfgStawkaClass : ObiektSesji, CfgStawka
    {
        public static readonly string Tabela = "CDN.CfgStawki";
        protected override string Klucz => "Kon_KonID";
        public dynamic KodKraju { get => Get("Kon_KodKraju"); set => Set("Kon_KodKraju", (object)value); }
        public dynamic Stawka { get => Get("Kon_Stawka"); set => Set("Kon_Stawka", (object)value); }
        public dynamic Symbol { get => Get("Kon_Symbol"); set => Set("Kon_Symbol", (object)value); }
    }

}
