/*
 * Declares runtime-callable wrappers for COM coclasses, plus the enums they exchange. Each
 * ComImport class is bound by its Guid, so constructing it creates the COM object. Each extern
 * InternalCall member has no .NET body, and the runtime forwards the call to the matching slot of
 * the COM interface it implements. The wrappers share IProvideClassInfo, IProvideClassInfo2 and
 * ISupportErrorInfo members, and the two data-backed classes add session, recordset, save, state,
 * verify and delete hooks. Enum values cross the boundary as integers, so their numbers must stay
 * in step with the COM side.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelnoRio
{

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so clients reach members only
    /// through the listed interfaces. DefaultMember makes late-bound default-member access resolve
    /// to IsEmpty. FCanCreate marks the coclass as creatable, and the Guid is the CLSID used when
    /// it is constructed.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("FD962FBC-319C-43FC-AC4E-B3667A953E0A"), ClassInterface(ClassInterfaceType.None), ComImport, DefaultMember("IsEmpty")]
    public class MonthYearExtClass : IMonthYearExt, MonthYearExt, CALREBEXLib.IProvideClassInfo, CALREBEXLib.IProvideClassInfo2, CALREBEXLib.ISupportErrorInfo, IInitializeSession, IInitializeRS, ISessionable, ISaveable, IStateable, IVerifiable, IOnDeleteObject
    {
        /// <summary>
        /// DispId 9 is the dispatch identifier that late-bound IDispatch callers use. It must match
        /// the COM type library, or late-bound calls reach a different member or fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void Verify();
        /// <summary>
        /// The parent crosses as an IDispatch pointer, so any object passed must be exposable to
        /// COM through IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void InitializeParent([In, MarshalAs(UnmanagedType.IDispatch)] object _rParent);
        /// <summary>
        /// The flag is a 32-bit int, not a bool, so no Boolean marshalling happens and the value
        /// reaches the COM method unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10020)]
        public virtual extern void Init([In] int bReadOnly);
        /// <summary>
        /// The custom marshaler turns the ITypeInfo returned by COM into a System.Type. This public
        /// method also satisfies IProvideClassInfo.GetClassInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        /// <summary>
        /// This explicit implementation binds the IProvideClassInfo2 slot separately and is
        /// reachable only through a cast to that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void CALREBEXLib.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        /// <summary>
        /// Under the standard IProvideClassInfo2 contract, a dwGuidKind of 1 asks for the default
        /// outgoing dispatch IID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// The method has no PreserveSig, so a failing HRESULT surfaces as a COMException, while
        /// any success code, S_FALSE included, returns normally.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        /// <summary>
        /// The returned SessionType crosses as an integer and is cast to the enum without any range
        /// check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern MelnoRio.SessionType InitializeSession([In, MarshalAs(UnmanagedType.Interface)] ISession pSession);
        /// <summary>
        /// The recordset and collection pass as interface pointers and the prefix as a BSTR. The
        /// reason value is an InitializeType enum sent as its integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InitializeRS([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset pRS, [In] MelnoRio.InitializeType _iReason, [In, MarshalAs(UnmanagedType.BStr)] string _sPrefix, [In, MarshalAs(UnmanagedType.Interface)] ICollection _pCollection);
        /// <summary>
        /// Takes no arguments and returns nothing, so a failure reaches .NET only as an exception
        /// built from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
        /// <summary>
        /// An explicit property, so ROSaveMode can be read or set only through an ISaveable
        /// reference. Both accessors go straight to COM.
        /// </summary>
        extern int MelnoRio.ISaveable.ROSaveMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        /// <summary>
        /// The action is a SaveType whose named values run from 1 to 7. For example, stComplete
        /// reaches COM as 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnSave([In] MelnoRio.SaveType _iAction);
        /// <summary>
        /// State is marshalled as IDispatch in both directions, so only COM-dispatchable objects
        /// can be stored or read back.
        /// </summary>
        extern object MelnoRio.IStateable.State { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// This explicit Verify binds the IVerifiable slot. The public Verify with DispId 9 serves
        /// callers that hold the class or its other interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void MelnoRio.IVerifiable.Verify();
        /// <summary>
        /// Here the collection is typed as a plain object passed as IDispatch, unlike the
        /// ICollection interface pointer that InitializeRS takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WillDelete([In, MarshalAs(UnmanagedType.IDispatch)] object pCollection);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteCompleted([In, MarshalAs(UnmanagedType.IDispatch)] object pCollection);
    }
    /// <summary>
    /// Besides ResetParam, this wrapper declares only the class-info and error-info members, with
    /// no session, recordset or save hooks.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("CA8EFEDD-833F-469F-AA7A-232E649D30F5"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ParametryAutoWykonFunDodClass : IParametryAutoWykonFunDod, ParametryAutoWykonFunDod, CALREBEXLib.IProvideClassInfo, CALREBEXLib.IProvideClassInfo2, CALREBEXLib.ISupportErrorInfo
    {
        /// <summary>
        /// DispId 1999 matches the ResetParam of ParametryOperatoraClass, so late-bound code
        /// calling ResetParam by this identifier works on either class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1999)]
        public virtual extern void ResetParam();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void CALREBEXLib.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }
    /// <summary>
    /// Same shape as ParametryAutoWykonFunDodClass, but with its own CLSID, so each constructs a
    /// distinct COM object.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("86882420-EDCE-429E-A95F-3F36218D2B28"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ParametryOperatoraClass : IParametryOperatora, ParametryOperatora, CALREBEXLib.IProvideClassInfo, CALREBEXLib.IProvideClassInfo2, CALREBEXLib.ISupportErrorInfo
    {
        /// <summary>
        /// Takes no arguments, so any result shows up only as a side effect on the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1999)]
        public virtual extern void ResetParam();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void CALREBEXLib.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }
    /// <summary>
    /// Mirrors MonthYearExtClass member for member, with the same DispIds and IsEmpty default
    /// member, but under a different CLSID.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("4BCF2844-2BAD-40B8-A520-742A939F85A6"), ClassInterface(ClassInterfaceType.None), ComImport, DefaultMember("IsEmpty")]
    public class PeriodExtClass : IPeriodExt, PeriodExt, CALREBEXLib.IProvideClassInfo, CALREBEXLib.IProvideClassInfo2, CALREBEXLib.ISupportErrorInfo, IInitializeSession, IInitializeRS, ISessionable, ISaveable, IStateable, IVerifiable, IOnDeleteObject
    {
        /// <summary>
        /// DispId 9 here must agree with this coclass's own type library, not with that of
        /// MonthYearExtClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void Verify();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void InitializeParent([In, MarshalAs(UnmanagedType.IDispatch)] object _rParent);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10020)]
        public virtual extern void Init([In] int bReadOnly);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void CALREBEXLib.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern MelnoRio.SessionType InitializeSession([In, MarshalAs(UnmanagedType.Interface)] ISession pSession);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InitializeRS([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset pRS, [In] MelnoRio.InitializeType _iReason, [In, MarshalAs(UnmanagedType.BStr)] string _sPrefix, [In, MarshalAs(UnmanagedType.Interface)] ICollection _pCollection);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
        /// <summary>
        /// Reachable only through an ISaveable cast. The value is a plain int with no enum
        /// attached.
        /// </summary>
        extern int MelnoRio.ISaveable.ROSaveMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnSave([In] MelnoRio.SaveType _iAction);
        extern object MelnoRio.IStateable.State { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.IDispatch)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void MelnoRio.IVerifiable.Verify();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WillDelete([In, MarshalAs(UnmanagedType.IDispatch)] object pCollection);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteCompleted([In, MarshalAs(UnmanagedType.IDispatch)] object pCollection);
    }
    /// <summary>
    /// Adds code and execution members to the session and class-info set. It has no save, state or
    /// verify hooks.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("05A36B55-5D43-49F7-BAAE-37BE8A688B02"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class PrintToolClass : IPrintTool, PrintTool, IInitializeSession, CALREBEXLib.IProvideClassInfo, CALREBEXLib.IProvideClassInfo2, CALREBEXLib.ISupportErrorInfo, ISessionable
    {
        /// <summary>
        /// DispId 10001 is the identifier late-bound callers use, and the code arrives as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10001)]
        public virtual extern void AddCode([In, MarshalAs(UnmanagedType.BStr)] string szCode);
        /// <summary>
        /// vWhere goes in as a VARIANT, so any value convertible to a VARIANT is accepted. The
        /// VARIANT result comes back as an object whose runtime type depends on what COM returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10002)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Execute([In, MarshalAs(UnmanagedType.BStr)] string szProgId, [In, MarshalAs(UnmanagedType.Struct)] object vWhere, [In, MarshalAs(UnmanagedType.BStr)] string szCmd);
        /// <summary>
        /// Returns a SessionType integer cast to the enum, as in the other wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern MelnoRio.SessionType InitializeSession([In, MarshalAs(UnmanagedType.Interface)] ISession pSession);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void CALREBEXLib.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
    }
    /// <summary>
    /// Members are numbered implicitly from 0, so ssvUnknown is 0 and the default, and ssv2012 is
    /// 4. Inserting a member in the middle would shift the later numbers that COM sees.
    /// </summary>
    public enum SQLServerVersion
    {
        ssvUnknown,
        ssv2000,
        ssv2005,
        ssv2008,
        ssv2012
    }
    /// <summary>
    /// Implicit values 0, 1 and 2, with SaveStateFormatTypeXML as the default. Reordering the
    /// members changes what crosses to COM.
    /// </summary>
    public enum SaveStateFormatType
    {
        SaveStateFormatTypeXML,
        SaveStateFormatTypeADTG,
        SaveStateFormatTypeFile
    }
    /// <summary>
    /// Values are explicit, from 1 for stBeforeUpdate to 7 for stUpdateCollection. Reordering the
    /// lines therefore changes nothing, but editing a number does.
    /// </summary>
    public enum SaveType
    {
        stBeforeUpdate = 1,
        stUpdate = 2,
        stAfterUpdate = 3,
        stComplete = 4,
        stAbort = 5,
        stBeforeTrans = 6,
        stUpdateCollection = 7
    }
    /// <summary>
    /// Adds expression, code, object-registration and trace members to the session and class-info
    /// set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("DB7FAD44-950A-410A-A9FF-510D98FE0F49"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ScriptRunnerClass : IScriptRunner, ScriptRunner, CALREBEXLib.IProvideClassInfo, CALREBEXLib.IProvideClassInfo2, CALREBEXLib.ISupportErrorInfo, IInitializeSession, ISessionable
    {
        /// <summary>
        /// The expression is a BSTR. vContext is an optional VARIANT that callers may leave out,
        /// and the result comes back as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Eval([In, MarshalAs(UnmanagedType.BStr)] string sExpr, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vContext);
        /// <summary>
        /// DispId 24 belongs to this coclass and is separate from PrintToolClass's AddCode
        /// identifier of 10001.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
        public virtual extern void AddCode([In, MarshalAs(UnmanagedType.BStr)] string sCode);
        /// <summary>
        /// Takes no arguments, so its effect is visible only in later calls on the same COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
        public virtual extern void Reset();
        /// <summary>
        /// The object is registered under a BSTR name and must be passable as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
        public virtual extern void AddObject([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.IDispatch)] object pObj);
        /// <summary>
        /// The member name is spelled as declared here, and late-bound callers reach it through
        /// DispId 27. It returns nothing, unlike Eval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
        public virtual extern void ExecuteStatment([In, MarshalAs(UnmanagedType.BStr)] string sCode);
        /// <summary>
        /// Takes a CALREBEXLib.Trace interface before the expression. Otherwise it marshals like
        /// Eval, with an optional VARIANT context and a VARIANT result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(29)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object EvalTrace([In, MarshalAs(UnmanagedType.Interface)] CALREBEXLib.Trace pTrace, [In, MarshalAs(UnmanagedType.BStr)] string sExpr, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vContext);
        /// <summary>
        /// Looks up by BSTR name and returns an IDispatch pointer wrapped as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetObject([In, MarshalAs(UnmanagedType.BStr)] string sName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void CALREBEXLib.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern MelnoRio.SessionType InitializeSession([In, MarshalAs(UnmanagedType.Interface)] ISession pSession);
        /// <summary>
        /// Has no arguments or result, so failures arrive only as exceptions built from the
        /// HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
    }
}
