/*
 * Declares a COM collection whose only member is its enumerator, so callers walk it with foreach.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CRAXDRT
{
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("2A072248-22CB-47FC-A9D4-3A2812FBFAAA")]
  public class ReportAlertInstancesClass : IReportAlertInstances, ReportAlertInstances, System.Collections.IEnumerable
  {
    /// <summary>
    /// The custom marshaler adapts the IEnumVARIANT returned for DispId -4 into a .NET IEnumerator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
  }
}
