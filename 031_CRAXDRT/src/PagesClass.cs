/*
 * Exposes a COM collection to .NET enumeration through a single forwarded enumerator method.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CRAXDRT
{
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("0247DB06-8F0F-4D47-BA8F-3B30A99E67FA")]
  public class PagesClass : IPages, Pages, System.Collections.IEnumerable
  {
    /// <summary>
    /// DispId -4 marks the COM new-enum member. The custom marshaler turns the returned
    /// IEnumVARIANT into an IEnumerator, so foreach works over the collection.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
  }
}
