// Stand-in for the CDNHlmn interop of the Optima host program (generated from the callers' use):
// each object is a row of the company database kept by the ADODB stand-in; a property
// reads/writes its column (table prefix + "_" + name unless named otherwise).
using System;
using System.Runtime.InteropServices;
using CDNHeal;
using MelnoRio;

namespace CDNHlmn
{
    public interface IDokumentHaMag
    {
    }

    [ProgId("CDN.DokumentyHaMag")]
    public partial class DokumentHaMagClass : ObiektSesji, IDokumentHaMag
    {
        public static readonly string Tabela = "CDN.TraNag";
        protected override string Klucz => "TrN_TrNID";
    }

}
