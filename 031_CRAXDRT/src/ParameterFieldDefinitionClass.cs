/*
 * Declares a COM class that holds a parameter field's default and current values. Every member is
 * extern, so the runtime forwards calls to the COM object, with values crossing as VARIANTs and
 * indexes as 16-bit shorts. Current values can be single values or ranges, and both are read back
 * one at a time by index. The IFieldDefinition properties are implemented explicitly, so only a
 * reference typed as that interface can reach them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CRAXDRT
{
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("D362E110-F452-47EC-9080-EF547AF5423B")]
  public class ParameterFieldDefinitionClass : IParameterFieldDefinition, ParameterFieldDefinition, IFieldDefinition
  {
    /// <summary>
    /// Hidden from type-library browsers, as is SetDefaultValue below. ValueType is Optional, and
    /// when a C# caller omits it, Type.Missing is passed.
    /// </summary>
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(303)]
    public virtual extern void SetCurrentValue([MarshalAs(UnmanagedType.Struct), In] object CurrentValue, [MarshalAs(UnmanagedType.Struct), Optional, In] object ValueType);

    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(304)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void SetDefaultValue([MarshalAs(UnmanagedType.Struct), In] object DefaultValue, [MarshalAs(UnmanagedType.Struct), Optional, In] object ValueType);

    /// <summary>
    /// Default values are addressed by a short index shared with SetNthDefaultValue and
    /// DeleteNthDefaultValue; the COM side decides which index base and range apply.
    /// </summary>
    [DispId(397)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object GetNthDefaultValue([In] short index);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(394)]
    public virtual extern void SetNthDefaultValue([In] short index, [MarshalAs(UnmanagedType.Struct), In] object nthDefaultValue);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(395)]
    public virtual extern void AddDefaultValue([MarshalAs(UnmanagedType.Struct), In] object DefaultValue);

    [DispId(396)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void DeleteNthDefaultValue([In] short index);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(446)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object GetNthCurrentValue([In] short index);

    [DispId(447)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void AddCurrentValue([MarshalAs(UnmanagedType.Struct), In] object CurrentValue);

    /// <summary>
    /// Three out parameters return one range: start and end as VARIANTs plus its CRRangeInfo, the
    /// same three pieces AddCurrentRange takes in.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(448)]
    public virtual extern void GetNthCurrentRange([In] short index, [MarshalAs(UnmanagedType.Struct)] out object pStart, [MarshalAs(UnmanagedType.Struct)] out object pEnd, out CRRangeInfo pRangeInfo);

    /// <summary>
    /// start and end are VARIANTs, so their types must suit the COM side for the field's value
    /// type; rangeInfo passes as a plain enum.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(449)]
    public virtual extern void AddCurrentRange([MarshalAs(UnmanagedType.Struct), In] object start, [MarshalAs(UnmanagedType.Struct), In] object end, [In] CRRangeInfo rangeInfo);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(450)]
    public virtual extern void ClearCurrentValueAndRange();

    /// <summary>
    /// Read-only explicit implementation: callers must cast to IFieldDefinition to read Kind and
    /// the properties that follow it.
    /// </summary>
    extern CRFieldKind IFieldDefinition.Kind { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

    /// <summary>
    /// ComAliasName ties the enum to the type-library alias CRAXDRT.CRFieldValueType, on both the
    /// property and its getter's return value.
    /// </summary>
    [ComAliasName("CRAXDRT.CRFieldValueType")]
    extern CRFieldValueType IFieldDefinition.ValueType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: ComAliasName("CRAXDRT.CRFieldValueType")] get; }

    extern short IFieldDefinition.NumberOfBytes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

    extern string IFieldDefinition.Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

    /// <summary>
    /// Value, PreviousValue and NextValue return VARIANTs marshaled to object, so callers must
    /// check the runtime type before using them.
    /// </summary>
    extern object IFieldDefinition.Value { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

    extern Report IFieldDefinition.Parent { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

    extern object IFieldDefinition.PreviousValue { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }

    extern object IFieldDefinition.NextValue { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
  }
}
