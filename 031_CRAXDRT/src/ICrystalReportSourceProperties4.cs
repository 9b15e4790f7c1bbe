/*
 * Fourth version of the report-source interface: it repeats the five earlier methods in order,
 * then adds queries about exporting from drill-down views and exporting page ranges, plus a call
 * that passes a flag for smart image handling. Casting to this type throws InvalidCastException
 * when the native object lacks this interface.
 */
namespace CRAXDRT
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType((short) 1), TypeLibType((short) 0x110), Guid("A9A6C0EE-956B-4C15-9B1C-B4255508B244")]
    public interface ICrystalReportSourceProperties4 : ICrystalReportSourceProperties3
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        new CRImageType GetImageType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool SupportsSelectionFormula();
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool SupportsExport();
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool SupportsSearchExpert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetContainer([In, MarshalAs(UnmanagedType.IUnknown)] object newVal);
        /// <summary>
        /// New members start here, and reordering or inserting methods above would shift the vtable
        /// slots and call the wrong native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SupportsExportInDrilldownViews();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RequestSmartImageHandling([In] bool newVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SupportsExportPageRanges();
    }
}
