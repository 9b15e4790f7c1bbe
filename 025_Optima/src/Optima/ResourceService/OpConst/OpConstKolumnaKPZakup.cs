/*
 * Pairs a column number with a name, set by the sole constructor and changeable later through
 * public setters, and exposes the pair to COM under a fixed Guid and ProgId.
 */
using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
  [Guid("FF9AE6C6-CD44-45A8-A52B-5FDDFC91A56E")]
  [ComVisible(true)]
  [ComDefaultInterface(typeof(IOpConstKolumnaKPZakup))]
  [ProgId("Optima.ResourceService.OpConst.KolumnaKPZakup")]
  public class OpConstKolumnaKPZakup : IOpConstKolumnaKPZakup
  {
      public int column
      {
          get;
          set;
      }

      public string name
      {
          get;
          set;
      }

      public OpConstKolumnaKPZakup(int _column, string _name)
      {
          column = _column;
          name = _name;
      }
  }
}
