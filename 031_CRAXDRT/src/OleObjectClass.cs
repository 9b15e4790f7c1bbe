/*
 * Declares a COM class whose two methods have no managed body. The runtime forwards each call to
 * the COM object by the DispId shown, and passes strings as BSTRs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CRAXDRT
{
  [ComImport]
  [Guid("5E713680-7F55-4304-8B03-8AFED5314AAD")]
  [ClassInterface(ClassInterfaceType.None)]
  public class OleObjectClass : ICROleObject, OleObject
  {
    [DispId(475)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void SetOleLocation([MarshalAs(UnmanagedType.BStr), In] string pLocation);

    /// <summary>
    /// The BSTR that the COM side returns is marshaled back into a managed string.
    /// </summary>
    [DispId(761)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern string GetLinkSource();
  }
}
