/*
 * Holds one entry of the format list as a number and a name, both set by the constructor;
 * OpConstFormatyDanychBankowych creates one per resource string and keys it by that number, and
 * COM clients see it through IOpConstFormatDanychBankowych.
 */
using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    [ComVisible(true)]
    [Guid("54B3A43C-DEBC-49e1-B71D-446A086BD40D")]
    [ComDefaultInterface(typeof(IOpConstFormatDanychBankowych))]
    [ProgId("Optima.ResourceService.OpConst.FormatDanychBankowych")]
    public class OpConstFormatDanychBankowych : IOpConstFormatDanychBankowych
    {
        public int number { get; set; }
        public string name { get; set; }
        public OpConstFormatDanychBankowych(int _number, string _name)
        {
            this.number = _number;
            this.name = _name;
        }
    }

}
