/*
 * Binds a COM VPN configuration object, with each call forwarded by interface ID and DispId to the
 * COM implementation. Configuration leaves through Export or ExportToFile and comes back through
 * Import, ImportFromFile or ImportAsNew. CanImport and LoadDocProperties can inspect a document
 * before it is imported, and Save and Refresh push or reload the object's state. Declaration order
 * is the vtable order of this dual interface, so inserting, removing or reordering members
 * misroutes every later call.
 */
namespace FPCLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("11AC59EA-AD42-464B-975E-E2D8E4A4DBB0"), ComImport, TypeLibType(0x10c0)]
    public interface IFPCVpnConfiguration : IFPCPersist
    {
        /// <summary>
        /// pDocument is marshaled as a bare IUnknown, so the compiler accepts any object and the
        /// managed side checks no document type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6a)]
        void Export([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)]
        void Import([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [DispId(0x77), MethodImpl(MethodImplOptions.InternalCall)]
        void ExportToFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x76)]
        void ImportFromFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [DispId(0x71), MethodImpl(MethodImplOptions.InternalCall)]
        bool CanImport([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] bool bValidateSchema = false);
        /// <summary>
        /// DefaultParameterValue lets late-bound callers omit the three out values, but C# callers
        /// must still pass out variables for all three; the BSTR results arrive as managed strings.
        /// </summary>
        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadDocProperties([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string ItemType, [Optional, DefaultParameterValue(0)] out int OptionalData, [Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string Comment);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        /// <summary>
        /// This member is restricted. hEvent is a handle passed as uint, so it
        /// holds only 32 bits.
        /// </summary>
        [DispId(0x6f), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForChanges([In] uint hEvent);
        /// <summary>
        /// Also restricted, so macro and script clients that honor type-library flags do not see
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(0x70)]
        void CancelWaitForChanges();
        /// <summary>
        /// Returns a plain int, and this binding gives its bits no meaning, so the caller has to
        /// decode them.
        /// </summary>
        [DispId(0x73), MethodImpl(MethodImplOptions.InternalCall)]
        int GetServiceRestartMask();
        /// <summary>
        /// FHidden marks this member hidden; the binding still needs it to keep the
        /// vtable slots aligned.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x74), MethodImpl(MethodImplOptions.InternalCall)]
        int GetDirtyFeatureMask();
        /// <summary>
        /// Takes the same inputs as Import plus a trailing out BSTR, pbstrNewItemKey. C# callers
        /// must supply an out variable for it even though the attributes mark it optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x75), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ImportAsNew([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] string EncryptionPassword, [In, Optional, DefaultParameterValue(false)] bool CleanCollections, [In, Optional, DefaultParameterValue(false)] bool fResetRequiredServices, [In, Optional, DefaultParameterValue(true)] bool fReloadConfiguration, [Out, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string pbstrNewItemKey);
        /// <summary>
        /// A call with only ObtainFromDHCP leaves both server names at their declared defaults;
        /// SetWINSConfiguration repeats the same parameter shape.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        void SetDNSConfiguration([In] bool ObtainFromDHCP, [In, MarshalAs(UnmanagedType.BStr)] string newPrimaryName = "0", [In, MarshalAs(UnmanagedType.BStr)] string newBackupName = "0");
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        void SetWINSConfiguration([In] bool ObtainFromDHCP, [In, MarshalAs(UnmanagedType.BStr)] string newPrimaryName = "0", [In, MarshalAs(UnmanagedType.BStr)] string newBackupName = "0");
        /// <summary>
        /// NetworkName has no In attribute, but a BStr string marshals in by default, so it behaves
        /// like the [In] strings above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        void SetNetworkToObtainDHCP([MarshalAs(UnmanagedType.BStr)] string NetworkName);
    }
}
