/*
 * Holds one entry of OpConstWojewodztwa as Id, Nazwa and Kod, set by the constructor and writable
 * afterwards. The collection keys it by Id and gives Kod either a two-digit string or an empty
 * one.
 */
using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    [ComVisible(true)]
    [Guid("EF0FD15B-92F0-45a5-BE70-1F8995ABF5B1")]
    [ComDefaultInterface(typeof(IOpConstWojewodztwo))]
    [ProgId("Optima.ResourceService.OpConst.IOpConstWojewodztwo")]
    public class OpConstWojewodztwo : IOpConstWojewodztwo
    {
        public int Id{ get; set;}
        public string Nazwa{ get; set;}
        public string Kod{ get; set;}

        public OpConstWojewodztwo(int _Id, string _Nazwa, string _Kod)
        {
            Id = _Id;
            Nazwa = _Nazwa;
            Kod = _Kod;
        }

    }

}
