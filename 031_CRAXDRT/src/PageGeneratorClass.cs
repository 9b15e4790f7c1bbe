/*
 * Declares a COM page-generator class whose methods have no managed bodies. The runtime sends each
 * call to the COM object, marshaling strings as BSTRs and object parameters and results as
 * VARIANTs. Several drill methods return another PageGenerator interface, so a caller can move
 * from one generator to a new one and keep calling on the result.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CRAXDRT
{
  [ComImport]
  [Guid("FADEA6AC-4971-4A7E-AC25-349DB580AE50")]
  [ClassInterface(ClassInterfaceType.None)]
  public class PageGeneratorClass : IPageGenerator, PageGenerator
  {
    /// <summary>
    /// GroupPath goes across as a VARIANT, so the COM side decides which shapes it accepts; the int
    /// page number comes back directly.
    /// </summary>
    [DispId(251)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern int GetPageNumberForGroup([MarshalAs(UnmanagedType.Struct), In] object GroupPath);

    /// <summary>
    /// The returned interface pointer is wrapped as a managed PageGenerator; DrillOnMap and
    /// DrillOnSubreport share this three-int signature.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(252)]
    public virtual extern PageGenerator DrillOnGraph([In] int PageNumber, [In] int xOffset, [In] int yOffset);

    /// <summary>
    /// FHidden hides this method from type-library browsers; it reports the page through an out
    /// int, whereas FindText below uses a ref VARIANT.
    /// </summary>
    [DispId(253)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void SearchForText([MarshalAs(UnmanagedType.BStr), In] string Text, [In] CRSearchDirection direction, out int pPageNumber);

    /// <summary>
    /// maxNodeCount travels as a VARIANT, while startingChildNumber is an int and pastRootLevels a
    /// 16-bit short, so arguments must match these types for marshaling to succeed.
    /// </summary>
    [DispId(246)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object RenderTotallerETF([MarshalAs(UnmanagedType.Struct), In] object rootGroupPath, [In] int startingChildNumber, [In] short pastRootLevels, [MarshalAs(UnmanagedType.Struct), In] object maxNodeCount, [In] CRRenderResultType resultType);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(247)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object RenderTotallerHTML([MarshalAs(UnmanagedType.Struct), In] object rootGroupPath, [In] int startingChildNumber, [In] short pastRootLevels, [MarshalAs(UnmanagedType.Struct), In] object maxNodeCount, [MarshalAs(UnmanagedType.Struct), In] object openGroupPath, [In] bool includeDrillDownLinks, [MarshalAs(UnmanagedType.BStr), In] string baseURL, [In] CRRenderResultType resultType);

    [DispId(456)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern PageGenerator DrillOnMap([In] int PageNumber, [In] int xOffset, [In] int yOffset);

    [DispId(457)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern PageGenerator DrillOnSubreport([In] int PageNumber, [In] int xOffset, [In] int yOffset);

    /// <summary>
    /// This is the only parameter in the class without an In attribute; as a by-value enum it still
    /// marshals one way only.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    [DispId(259)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern object Export(CRRenderResultType resultType);

    /// <summary>
    /// DrillDownLevel is Optional, so C# callers may leave it out and Type.Missing is passed in its
    /// place.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(459)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern PageGenerator CreateSubreportPageGenerator([MarshalAs(UnmanagedType.Struct), In] object GroupPath, [MarshalAs(UnmanagedType.Struct), In, Optional] object DrillDownLevel);

    /// <summary>
    /// pPageNumber is ref, so its VARIANT is sent in and the value the COM side sets is copied back
    /// along with the bool result.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(547)]
    public virtual extern bool FindText([MarshalAs(UnmanagedType.BStr), In] string Text, [In] CRSearchDirection direction, [MarshalAs(UnmanagedType.Struct), In, Out] ref object pPageNumber);
  }
}
