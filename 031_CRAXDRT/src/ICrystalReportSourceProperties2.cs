/*
 * Extends the first report-source interface with export and search-expert queries; casting a COM
 * object to it runs QueryInterface for the GUID below.
 */
namespace CRAXDRT
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), Guid("B25F55D1-2313-11D2-BF21-00A0C95A6A5C"), TypeLibType((short) 0x110)]
    public interface ICrystalReportSourceProperties2 : ICrystalReportSourceProperties
    {
        /// <summary>
        /// Base methods are redeclared first so that the vtable slots match the native layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new CRImageType GetImageType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool SupportsSelectionFormula();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SupportsExport();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SupportsSearchExpert();
    }
}
