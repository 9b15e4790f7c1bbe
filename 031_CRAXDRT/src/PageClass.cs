/*
 * Declares a COM class with two render methods and no managed code; the runtime dispatches each
 * call to the COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CRAXDRT
{
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("71627C5E-EA7F-4E57-92AE-30832D3B09D2")]
  public class PageClass : IPage, Page
  {
    /// <summary>
    /// The result arrives as a VARIANT marshaled to object, so its runtime type depends on what the
    /// COM side returns for resultType.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(257)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object RenderEPF([In] CRRenderResultType resultType);

    /// <summary>
    /// baseURL crosses as a BSTR and the bool and enum arguments pass by value; the VARIANT result
    /// comes back as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [DispId(258)]
    public virtual extern object RenderHTML([In] bool includeDrillDownLinks, [In] CRHTMLPageStyle pageStyle, [In] CRHTMLToolbarStyle toolbarStyle, [MarshalAs(UnmanagedType.BStr), In] string baseURL, [In] CRRenderResultType resultType);
  }
}
