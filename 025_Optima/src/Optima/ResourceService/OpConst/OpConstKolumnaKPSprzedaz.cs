/*
 * Holds one entry for OpConstKolumnyKPSprzedaz, with the int key in column and its resource text
 * in name, and exposes it to COM through IOpConstKolumnaKPSprzedaz.
 */
using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    [Guid("20460BF0-41C5-45B1-A596-CB999C072C73")]
    [ComVisible(true)]
    public interface IOpConstKolumnaKPSprzedaz
    {
        /// <summary>
        /// Pobranie wartosci kolumny Id
        /// </summary>
        [DispId(1)] int column { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny Opis
        /// </summary>
        [DispId(2)] string name { get; set; }
    }

    /// <summary>
    /// ComDefaultInterface makes a created object appear to COM clients as
    /// IOpConstKolumnaKPSprzedaz. The ProgId and Guid are the identity that registered clients bind
    /// to, so they must stay fixed.
    /// </summary>
    [ProgId("Optima.ResourceService.OpConst.KolumnaKPSprzedaz")]
    [Guid("0DA3319D-D135-45A4-9C8B-307B79BB915D")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstKolumnaKPSprzedaz))]
    public class OpConstKolumnaKPSprzedaz : IOpConstKolumnaKPSprzedaz
    {
        #region Properties

        public int column { get; set; }
        public string name { get; set; } = null!;

        #endregion Properties

        public OpConstKolumnaKPSprzedaz(int _column, string _name)
        {
            column = _column;
            name = _name;
        }
    }
}
