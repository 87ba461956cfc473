/*
 * Declares the COM interface through which managed code reaches a native configuration item: its
 * identity, its place among enclosing objects, refresh and save, change verification, XML document
 * export and import, lookup of related items and collections, and access checks. Every member
 * carries InternalCall, so the runtime's COM interop layer supplies each body and forwards the
 * call to the native object. No member uses PreserveSig, so a failing HRESULT from any call is
 * rethrown as a managed exception. Strings cross as BSTRs everywhere except CheckAccessChild.
 */
namespace FPCLib;

using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;

/// <summary>
/// InterfaceIsIUnknown binds calls through the vtable in declaration order, so DispId values play
/// no part in managed calls. Adding, removing or reordering members shifts every later slot and
/// sends calls to the wrong native method. TypeLibType 80 is FDual (64) plus FHidden (16).
/// </summary>
[ComImport]
[TypeLibType(80)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("6B4847DF-C7D4-4F6C-84C1-51746EB827F5")]
public interface IFPCItemInternal
{
    /// <summary>
    /// The GUID arrives as a BSTR string, unlike ClassID further down, which marshals as a
    /// System.Guid struct.
    /// </summary>
    [DispId(1)]
    string ObjectGUID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(2)]
    string ObjectKey { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(3)]
    FpcItemScope ObjectScope { [MethodImpl(MethodImplOptions.InternalCall)][DispId(3)] get; }

    /// <summary>
    /// Both arguments are optional for C# callers; omitting them passes ComObjStatus.objRefreshing
    /// and OneLevelOnly false.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void ObjectRefresh([In] ComObjStatus newStatus = ComObjStatus.objRefreshing, [In] bool OneLevelOnly = false);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void ObjectSave([In] ComObjStatus newStatus = ComObjStatus.objSaving);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    void ObjectVerifyChangeOnMe([In] FpcVerifyType VerifyType);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    void ObjectVerifyChangeOnItem([In] FpcVerifyType VerifyType, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Guid, [In][MarshalAs(UnmanagedType.BStr)] string Class, [In] FpcItemScope Scope);

    /// <summary>
    /// A returned interface pointer is wrapped in a runtime callable wrapper, and a null native
    /// pointer comes back as null. FindItem below does the same and returns this interface type, so
    /// lookups can be chained.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(8)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFPCCollectionInternal FindCollectionForObject([In] ComObjStatus newStatus, [In][MarshalAs(UnmanagedType.BStr)] string Class);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(9)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFPCItemInternal FindItem([In] ComObjStatus newStatus, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Class);

    /// <summary>
    /// pDocument is marshaled as a raw IUnknown, so the managed signature puts no type check on the
    /// document object. The omitted password and comment default to the string "0".
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    void ObjectExport([In][MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string EncryptionPassword, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string Comment);

    /// <summary>
    /// When omitted, the optional arguments are CleanCollections false, fResetRequiredServices
    /// false and fReloadConfiguration true.
    /// </summary>
    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ObjectImport([In][MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string EncryptionPassword, [In][Optional][DefaultParameterValue(false)] bool CleanCollections, [In][Optional][DefaultParameterValue(false)] bool fResetRequiredServices, [In][Optional][DefaultParameterValue(true)] bool fReloadConfiguration);

    /// <summary>
    /// The native result becomes the bool return value and crosses as a VARIANT_BOOL, the default
    /// for bool on COM interface members.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    bool ObjectCanImport([In][MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In][Optional][DefaultParameterValue(false)] bool bValidateSchema);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(13)]
    void ObjectLoadDocProperties([In][MarshalAs(UnmanagedType.IUnknown)] object pDocument, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string ItemType, [Optional][DefaultParameterValue(0)][Out] out int OptionalData, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string Comment);

    /// <summary>
    /// Has the same five string outputs as GetBindInfoForFW below. Only the slot differs, so
    /// swapping the two declarations would swap which native method each name reaches.
    /// </summary>
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetBindInfoForADAM([Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pServerName, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pServerAddress, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pUserName, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pUserDomain, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pPassword);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(16)]
    void GetBindInfoForFW([Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pServerName, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pServerAddress, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pUserName, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pUserDomain, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pPassword);

    [DispId(17)]
    IFPCItemInternal ParentObject { [MethodImpl(MethodImplOptions.InternalCall)][DispId(17)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(18)]
    FPC ParentFPC { [MethodImpl(MethodImplOptions.InternalCall)][DispId(18)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(19)]
    FPCArray ParentArray { [MethodImpl(MethodImplOptions.InternalCall)][DispId(19)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(20)]
    FPCPolicy ParentEnterprisePolicy { [MethodImpl(MethodImplOptions.InternalCall)][DispId(20)][return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// pfMemberOfCollection is an int rather than a bool, so callers test it against zero.
    /// </summary>
    [DispId(21)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ObjectGetUIDisplayInfo([MarshalAs(UnmanagedType.BStr)][Out] out string pDisplayName, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pDisplayClass, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pScopeName, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pParentArray, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pParentPolicy, [Optional][DefaultParameterValue(0)][Out] out int pfMemberOfCollection);

    [DispId(22)]
    bool ObjectIsWritable { [MethodImpl(MethodImplOptions.InternalCall)][DispId(22)] get; }

    /// <summary>
    /// Unlike the rest of the interface, the names pass as null-terminated UTF-16 pointers (LPWStr)
    /// instead of BSTRs. The outcome comes back through pResult rather than the return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(23)]
    void CheckAccessChild([In][MarshalAs(UnmanagedType.LPWStr)] string pszChildName, [In][MarshalAs(UnmanagedType.LPWStr)] string pszChildClassType, [In] uint DesiredAccess, out bool pResult);

    /// <summary>
    /// Marshaled as a 16-byte GUID structure.
    /// </summary>
    [DispId(24)]
    global::System.Guid ClassID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(24)] get; }

    /// <summary>
    /// Each argument crosses as its enum's underlying integer value; the third parameter keeps the
    /// name __MIDL_0010 as it stands.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(25)]
    void Enums([In] FpcExportImportOptionalData eExpImpOpt, [In] FpcProtocolCategory eProtCat, [In] FpcCopyElementsType __MIDL_0010);

    [DispId(26)]
    IFPCEEServer ParentServer { [MethodImpl(MethodImplOptions.InternalCall)][DispId(26)][return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// This is the only property with a setter. Its getter and setter take two consecutive vtable
    /// slots under DispId 27, getter first.
    /// </summary>
    [DispId(27)]
    bool EnableObjectContextInErrorDesc { [MethodImpl(MethodImplOptions.InternalCall)][DispId(27)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(27)] set; }
}
