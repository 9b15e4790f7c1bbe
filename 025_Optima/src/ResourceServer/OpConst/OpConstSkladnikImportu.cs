/*
 * Holds one import-component record as seven settable properties that COM and .NET callers can
 * read and write. The parameterless constructor delegates to the full one with zeros and empty
 * strings.
 */
using System;

namespace ResourceServer.OpConst
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This Guid is the COM class identity, so changing it stops clients registered against the old
    /// class ID from binding.
    /// </summary>
    [Guid("6C26CD27-6BAD-4BB7-B743-61E541952F12")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstSkladnikImportu))]
    [ProgId("Optima.ResourceServer.OpConst.OpConstSkladnikImportu")]
    public class OpConstSkladnikImportu : IOpConstSkladnikImportu
    {

        public int Id { get; set;  }
        public int Lp { get; set; }
        public int Aktywny { get; set; }
        public string Opis { get; set; }
        public string Licencje { get; set; }
        public string AkronimSkryptu { get; set; }
        public int UpdateBazyKonfiguracyjnej { get; set; }

        /// <summary>
        /// COM creation needs this public parameterless constructor. It gives string properties
        /// empty strings rather than null.
        /// </summary>
        public OpConstSkladnikImportu() : this(0, 0, 0, "", "", "", 0)
        {

        }
        /// <summary>
        /// Each argument is stored unchanged with no validation, so null strings pass through as
        /// null.
        /// </summary>
        public OpConstSkladnikImportu(int id, int lp, int aktywny, string opis, string licencje, string akronimSkryptu, int updateBazyKonfiguracyjnej)
        {
            this.Id = id;
            this.Lp = lp;
            this.Aktywny = aktywny;
            this.Opis = opis;
            this.Licencje = licencje;
            this.AkronimSkryptu = akronimSkryptu;
            this.UpdateBazyKonfiguracyjnej = updateBazyKonfiguracyjnej;
        }


    }
}
