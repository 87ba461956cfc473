/*
 * Declares a creatable COM-imported coclass that joins FPCPersistClass's import, export and
 * persistence members, under the same dispatch ids, to a collection of policies read by Item or
 * foreach and changed by Add and Remove. Every extern member is forwarded by the interop runtime
 * to the unmanaged object through its DispId, and Progress events come in through the
 * IFPCPersistSink source interface.
 */
namespace FPCLib {
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FCanCreate marks the coclass as creatable, so new FPCPoliciesClass() activates the COM
    /// object through this Guid; DefaultMember makes Item the late-bound default.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("FPCLib.IFPCPersistSink\0\0"), Guid("74F5CA1B-9A68-4422-A8AD-6E1254AEEA12"), DefaultMember("Item"), ClassInterface(ClassInterfaceType.None)]
    public class FPCPoliciesClass : IFPCEEPolicies, FPCPolicies, IFPCPersistSink_Event, IEnumerable
    {
        /// <summary>
        /// Both Export and Import take the document as IUnknown, and an omitted password or comment
        /// is sent as the string "0".
        /// </summary>
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Export([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Import([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x77)]
        public virtual extern void ExportToFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");
        /// <summary>
        /// ImportFromFile sits at 0x76 and ExportToFile at 0x77, which reverses the order of Export
        /// at 0x6a and Import at 0x6b.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x76)]
        public virtual extern void ImportFromFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x71)]
        public virtual extern bool CanImport([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] bool bValidateSchema = false);
        /// <summary>
        /// LoadDocProperties at 0x6c (108) returns nothing directly; the document's item type,
        /// optional data and comment come back through the three out parameters.
        /// </summary>
        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadDocProperties([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [Out, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("0")] out string ItemType, [Out, Optional, DefaultParameterValue(0)] out int OptionalData, [Out, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string Comment);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        public virtual extern void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        public virtual extern void Refresh();
        /// <summary>
        /// Restricted member; hEvent is a uint handle value. Pair it with
        /// CancelWaitForChanges.
        /// </summary>
        [DispId(0x6f), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void WaitForChanges([In] uint hEvent);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(0x70)]
        public virtual extern void CancelWaitForChanges();
        [DispId(0x73), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetServiceRestartMask();
        /// <summary>
        /// Hidden member that returns an int bitmask.
        /// </summary>
        [DispId(0x74), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetDirtyFeatureMask();
        /// <summary>
        /// Because the out parameter ends the list and C# lets no optional parameter come before a
        /// required one, the defaults are set with attributes, and they match Import's false,
        /// false, true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x75), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ImportAsNew([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] string EncryptionPassword, [In, Optional, DefaultParameterValue(false)] bool CleanCollections, [In, Optional, DefaultParameterValue(false)] bool fResetRequiredServices, [In, Optional, DefaultParameterValue(true)] bool fReloadConfiguration, [Out, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string pbstrNewItemKey);
        /// <summary>
        /// v is marshaled as a VARIANT, so any value that maps to one, such as a number or a
        /// string, can be passed; Remove at 0x67 (103) takes the same kind of argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FPCPolicy Item([MarshalAs(UnmanagedType.Struct)] object v);
        /// <summary>
        /// The -4 id together with the enumerator marshaler converts the COM enumerator into an
        /// IEnumerator for foreach.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] object v);
        /// <summary>
        /// Add at 0x66 (102) takes only a name string and returns an FPCPolicy interface.
        /// </summary>
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FPCPolicy Add([MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Subscribing attaches to the COM connection point for IFPCPersistSink, which is the same
        /// event source that FPCPersistClass uses.
        /// </summary>
        public virtual extern event IFPCPersistSink_ProgressEventHandler Progress;
    }
}
