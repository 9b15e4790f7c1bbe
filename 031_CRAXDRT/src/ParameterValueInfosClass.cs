/*
 * Declares a creatable COM collection of value-info objects. It can be enumerated via DispId -4
 * and is edited through forwarded Add and Delete calls.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CRAXDRT
{
  /// <summary>
  /// FCanCreate marks the class as creatable, so it can be built with new instead of only being
  /// obtained from another COM object.
  /// </summary>
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("1C2E40CF-146F-4947-B5EB-BDD5F11A9130")]
  public class ParameterValueInfosClass : IParameterValueInfos, ParameterValueInfos, System.Collections.IEnumerable
  {
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// pValueInfo goes over as an interface pointer, while Delete below takes a plain int index.
    /// </summary>
    [DispId(230)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In] ParameterValueInfo pValueInfo);

    [DispId(377)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Delete([In] int index);
  }
}
