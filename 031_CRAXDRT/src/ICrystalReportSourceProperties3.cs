/*
 * Third version of the report-source interface: it repeats the four earlier queries in their slot
 * order, then appends SetContainer.
 */
namespace CRAXDRT
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), TypeLibType((short) 0x110), Guid("25A6CB81-5A76-11D3-BFC3-00A0C9DA4FA2")]
    public interface ICrystalReportSourceProperties3 : ICrystalReportSourceProperties2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        new CRImageType GetImageType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool SupportsSelectionFormula();
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool SupportsExport();
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool SupportsSearchExpert();
        /// <summary>
        /// The argument is marshaled as an IUnknown pointer, so a managed object is passed through
        /// its COM identity, and a failing HRESULT surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetContainer([In, MarshalAs(UnmanagedType.IUnknown)] object newVal);
    }
}
