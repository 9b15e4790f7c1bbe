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
    }

    [ProgId("CDN.ZapisyKPR")]
    public partial class ZapisKPRClass : ObiektSesji, IZapisKPR
    {
        public static readonly string Tabela = "CDN.ZapKPR";
        protected override string Klucz => "KPR_KPRID";
    }

}
