/*
 * Declares a creatable COM collection of parameter values, with the same enumerator, Add and
 * Delete shape as ParameterValueInfosClass.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CRAXDRT
{
  /// <summary>
  /// Constructing this with new activates the COM class by the Guid below, so that class must be
  /// registered on the machine.
  /// </summary>
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [Guid("3F7C806A-8E78-4433-B0C9-B8A599750E76")]
  public class ParameterValuesClass : IParameterValues, ParameterValues, System.Collections.IEnumerable
  {
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    public virtual extern System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// Add passes the ParameterValue as a COM interface pointer; Delete below takes a plain int
    /// index.
    /// </summary>
    [DispId(230)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In] ParameterValue pValue);

    [DispId(377)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Delete([In] int index);
  }
}
