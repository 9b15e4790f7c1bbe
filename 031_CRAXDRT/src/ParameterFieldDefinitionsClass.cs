/*
 * Declares a COM collection of parameter field definitions. It can be enumerated through its
 * DispId -4 method and is changed through forwarded Add and Delete calls.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CRAXDRT
{
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("70A42CB8-6962-4E8F-9673-07110F54073F")]
  public class ParameterFieldDefinitionsClass : IParameterFieldDefinitions, ParameterFieldDefinitions, System.Collections.IEnumerable
  {
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// The returned interface is wrapped as a managed ParameterFieldDefinition, so the caller can
    /// set values on it straight away.
    /// </summary>
    [DispId(230)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ParameterFieldDefinition Add([MarshalAs(UnmanagedType.BStr), In] string parameterName, [In] [ComAliasName("CRAXDRT.CRFieldValueType")] CRFieldValueType ValueType);

    /// <summary>
    /// index is a VARIANT, unlike the int index of the value collections, so the COM side decides
    /// which argument types it accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(377)]
    public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object index);

    /// <summary>
    /// SubreportName is Optional; when a C# caller omits it, the COM side receives a
    /// missing-argument VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(750)]
    public virtual extern ParameterFieldDefinition GetItemByName([MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.Struct), Optional, In] object SubreportName);
  }
}
