/*
 * Declares an IUnknown-based COM interface whose methods let managed code ask a report source for
 * its image type and whether it supports a selection formula.
 */
namespace CRAXDRT
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), Guid("6876D971-F0F2-11D1-BEDF-00A0C95A6A5C"), TypeLibType((short) 0x110)]
    public interface ICrystalReportSourceProperties
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        CRImageType GetImageType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SupportsSelectionFormula();
    }
}
