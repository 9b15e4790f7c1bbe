/*
 * Holds one entry for OpConstStatusyDostawcy, with the int key in column and its resource text in
 * name, reachable from COM through IOpConstStatusDostawcy.
 */
using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    [Guid("B0DABAFE-F2E4-4F69-9BA1-2DC76A58E8A6")]
    [ComVisible(true)]
    public interface IOpConstStatusDostawcy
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

    [ProgId("Optima.ResourceService.OpConst.StatusDostawcy")]
    [Guid("C22C60F2-181A-422F-A6AA-44C8F1B50E80")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstStatusDostawcy))]
    public class OpConstStatusDostawcy : IOpConstStatusDostawcy
    {
        #region Properties

        public int column { get; set; }
        public string name { get; set; } = null!;

        #endregion Properties

        /// <summary>
        /// Copies both arguments as given, with no checks. OpConstStatusyDostawcy passes the key
        /// together with the text it looked up for that key.
        /// </summary>
        public OpConstStatusDostawcy(int _column, string _name)
        {
            column = _column;
            name = _name;
        }
    }
}
