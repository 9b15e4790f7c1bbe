/*
 * Holds one OpConstKraj record as Id, Skrot, Nazwa, NazwaPL and Rodzaj, copied in by the
 * constructor and writable afterwards. The COM attributes expose it under a fixed GUID and ProgId
 * so COM clients use it through IOpConstKraj.
 */
using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    [ComVisible(true)]
    [Guid("E8BB03B1-6E9A-4807-AC73-45E5A28BC870")]
    [ComDefaultInterface(typeof(IOpConstKraj))]
    [ProgId("Optima.ResourceService.OpConst.IOpConstKraj")]
    public class OpConstKraj : IOpConstKraj
    {
        public int Id{ get; set;}
        public string Skrot{ get; set;}
        public string Nazwa{ get; set;}
        public string NazwaPL{ get; set;}
        public int Rodzaj{ get; set;}

        public OpConstKraj(int _Id, string _Skrot, string _Nazwa, string _NazwaPL, int _rodzaj)
        {
            Id = _Id;
            Skrot = _Skrot;
            Nazwa = _Nazwa;
            NazwaPL = _NazwaPL;
            Rodzaj = _rodzaj;
        }

    }

}
