/*
 * Holds one entry for OpConstStatusyOdbiorcy, with the int key in column and its resource text in
 * name, reachable from COM through IOpConstStatusOdbiorcy.
 */
using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    [Guid("4C60D18C-FB27-412E-8578-658DDF8DF65D")]
    [ComVisible(true)]
    public interface IOpConstStatusOdbiorcy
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

    [ProgId("Optima.ResourceService.OpConst.StatusOdbiorcy")]
    [Guid("5687FE25-FF72-4FEE-B762-0E00D1E0DE3F")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstStatusOdbiorcy))]
    public class OpConstStatusOdbiorcy : IOpConstStatusOdbiorcy
    {
        #region Properties

        public int column { get; set; }
        public string name { get; set; } = null!;

        #endregion Properties

        /// <summary>
        /// Copies both arguments as given, with no checks. OpConstStatusyOdbiorcy passes the key
        /// together with the text it looked up for that key.
        /// </summary>
        public OpConstStatusOdbiorcy(int _column, string _name)
        {
            column = _column;
            name = _name;
        }
    }
}
