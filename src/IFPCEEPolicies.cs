/*
 * Declares the COM-imported interface that a policies collection is called through. It starts with
 * the persistence members, from Export to ImportAsNew, and ends with Item, GetEnumerator, Remove
 * and Add. No method has a .NET body: MethodImpl(InternalCall) on a ComImport interface makes the
 * runtime forward each call to the COM object behind the wrapper. The member order therefore has
 * to match the COM vtable for early-bound calls, and the DispIds have to match for late-bound
 * calls through IDispatch. Item and Add return FPCPolicy wrappers, and GetEnumerator lets foreach
 * walk the collection.
 */
namespace FPCLib
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Default interface of FPCPoliciesClass: its members in the class's order, with the class's
    /// DispIds.
    /// </summary>
    [Guid("19314010-F529-4A3A-A30F-038875491D2C"), ComImport, TypeLibType(0x10c0), DefaultMember("Item")]
    public interface IFPCEEPolicies : IFPCPersist, IEnumerable
    {
        /// <summary>
        /// The new redeclarations give these members their own slots in this interface's layout,
        /// ahead of Item. A COM-imported interface takes no slots from the interfaces it extends,
        /// so dropping or reordering one would send every later call to the wrong method. An
        /// omitted EncryptionPassword or Comment is sent as the text "0", not as null or empty.
        /// </summary>
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall)]
        new void Export([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");

        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)]
        new void Import([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);

        /// <summary>
        /// ExportToFile and ImportFromFile take an XML file name where Export and Import take a
        /// document object; their other arguments are the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x77)]
        new void ExportToFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x76)]
        new void ImportFromFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x71)]
        new bool CanImport([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] bool bValidateSchema = false);

        /// <summary>
        /// The out parameters read back the item type, OptionalData and Comment that an export
        /// wrote into the document.
        /// </summary>
        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall)]
        new void LoadDocProperties([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [Out, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("0")] out string ItemType, [Out, Optional, DefaultParameterValue(0)] out int OptionalData, [Out, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string Comment);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        new void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        new void Refresh();

        /// <summary>
        /// FRestricted keeps WaitForChanges and CancelWaitForChanges out of reach of late-bound
        /// scripting callers; calls through this interface still reach them.
        /// </summary>
        [DispId(0x6f), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new void WaitForChanges([In] uint hEvent);

        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(0x70)]
        new void CancelWaitForChanges();

        [DispId(0x73), MethodImpl(MethodImplOptions.InternalCall)]
        new int GetServiceRestartMask();

        /// <summary>
        /// FHidden only hides these members from type-library browsers; they stay callable.
        /// </summary>
        [DispId(0x74), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        new int GetDirtyFeatureMask();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x75), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void ImportAsNew([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] string EncryptionPassword, [In, Optional, DefaultParameterValue(false)] bool CleanCollections, [In, Optional, DefaultParameterValue(false)] bool fResetRequiredServices, [In, Optional, DefaultParameterValue(true)] bool fReloadConfiguration, [Out, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string pbstrNewItemKey);

        /// <summary>
        /// DispId 0 makes Item the default member for IDispatch callers, matching
        /// DefaultMember("Item"). v is sent as a VARIANT, so it can carry either a number or a
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FPCPolicy Item([MarshalAs(UnmanagedType.Struct)] object v);

        /// <summary>
        /// DispId -4 is the standard enumerator member; the custom marshaler wraps the IEnumVARIANT
        /// the object returns as an IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Remove takes the same VARIANT as Item. Add takes only a name and returns a wrapper on
        /// the new policy.
        /// </summary>
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.Struct)] object v);

        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FPCPolicy Add([MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
