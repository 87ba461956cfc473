/*
 * Declares a dual, dispatchable COM interface for a native collection of FPCLDTEntry objects. The
 * collection is persisted through Save, Refresh and XML export or import, either to document
 * objects or to files, and is read and edited through Item, GetEnumerator, Add and Remove. Every
 * body is supplied by the runtime's COM interop layer, and a failing HRESULT is rethrown as a
 * managed exception. Item as default member and GetEnumerator as the enumeration member let
 * foreach and late-bound callers treat the object as an ordinary collection.
 */
namespace FPCLib;

using global::System.Collections;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Runtime.InteropServices.CustomMarshalers;

/// <summary>
/// TypeLibType 4288 is FDispatchable (4096) plus FNonExtensible (128) plus FDual (64). With no
/// InterfaceType attribute, the interop default of a dual interface applies, so declaration order
/// still fixes the vtable layout.
/// </summary>
[TypeLibType(4288)]
[Guid("382909C7-CE6D-4E87-AA73-F1F412C3F33F")]
[ComImport]
[DefaultMember("Item")]
public interface IFPCLDT : IFPCPersist, IEnumerable
{
    /// <summary>
    /// Takes the same arguments as ObjectExport on IFPCItemInternal, with the document passed as a
    /// raw IUnknown.
    /// </summary>
    [DispId(106)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Export([In][MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string EncryptionPassword, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string Comment);

    [DispId(107)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Import([In][MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string EncryptionPassword, [In][Optional][DefaultParameterValue(false)] bool CleanCollections, [In][Optional][DefaultParameterValue(false)] bool fResetRequiredServices, [In][Optional][DefaultParameterValue(true)] bool fReloadConfiguration);

    /// <summary>
    /// Takes a file name in place of a document object; the remaining options match Export.
    /// </summary>
    [DispId(119)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ExportToFile([In][MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string EncryptionPassword, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string Comment);

    /// <summary>
    /// ImportFromFile has DispId 118 but sits after ExportToFile (119). Declaration order, not
    /// DispId, decides the vtable slot, so these two must stay in this order.
    /// </summary>
    [DispId(118)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ImportFromFile([In][MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string EncryptionPassword, [In][Optional][DefaultParameterValue(false)] bool CleanCollections, [In][Optional][DefaultParameterValue(false)] bool fResetRequiredServices, [In][Optional][DefaultParameterValue(true)] bool fReloadConfiguration);

    [DispId(113)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool CanImport([In][MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In][Optional][DefaultParameterValue(false)] bool bValidateSchema);

    [DispId(108)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadDocProperties([In][MarshalAs(UnmanagedType.IUnknown)] object pDocument, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string ItemType, [Optional][DefaultParameterValue(0)][Out] out int OptionalData, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string Comment);

    /// <summary>
    /// When omitted, the arguments are fResetRequiredServices false and fReloadConfiguration true,
    /// the same as the tail of Import.
    /// </summary>
    [DispId(101)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Save([In][Optional][DefaultParameterValue(false)] bool fResetRequiredServices, [In][Optional][DefaultParameterValue(true)] bool fReloadConfiguration);

    [DispId(100)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Refresh();

    /// <summary>
    /// This method is restricted. hEvent is passed as a 32-bit unsigned value.
    /// </summary>
    [DispId(111)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    void WaitForChanges([In] uint hEvent);

    /// <summary>
    /// FRestricted keeps this method out of reach of scripting callers, as with WaitForChanges. It
    /// is still callable from C#.
    /// </summary>
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(112)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void CancelWaitForChanges();

    /// <summary>
    /// The mask is returned as a signed int, so a value with the top bit set reads as negative.
    /// </summary>
    [DispId(115)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetServiceRestartMask();

    /// <summary>
    /// FHidden hides this method from type library browsers. It is still callable.
    /// </summary>
    [DispId(116)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetDirtyFeatureMask();

    /// <summary>
    /// Takes the same inputs as Import, plus pbstrNewItemKey, which receives a BSTR key from the
    /// native call.
    /// </summary>
    [DispId(117)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ImportAsNew([In][MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string EncryptionPassword, [In][Optional][DefaultParameterValue(false)] bool CleanCollections, [In][Optional][DefaultParameterValue(false)] bool fResetRequiredServices, [In][Optional][DefaultParameterValue(true)] bool fReloadConfiguration, [Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)][Out] out string pbstrNewItemKey);

    /// <summary>
    /// DispId 0 is DISPID_VALUE, which together with DefaultMember("Item") makes this the default
    /// member. v is marshaled as a VARIANT, so any VARIANT-compatible value can be passed, and the
    /// native collection interprets it.
    /// </summary>
    [DispId(0)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    FPCLDTEntry Item([MarshalAs(UnmanagedType.Struct)] object v);

    /// <summary>
    /// DispId -4 is DISPID_NEWENUM. EnumeratorToEnumVariantMarshaler wraps the returned
    /// IEnumVARIANT as an IEnumerator, which satisfies IEnumerable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IEnumerator GetEnumerator();

    /// <summary>
    /// DomainName crosses as a BSTR, and the returned entry comes back wrapped as an FPCLDTEntry
    /// interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(102)]
    [return: MarshalAs(UnmanagedType.Interface)]
    FPCLDTEntry Add([MarshalAs(UnmanagedType.BStr)] string DomainName);

    /// <summary>
    /// The key is marshaled as a VARIANT, in the same way as Item.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(103)]
    void Remove([MarshalAs(UnmanagedType.Struct)] object v);
}
