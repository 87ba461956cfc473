/*
 * Declares a hidden COM-imported coclass whose extern members the interop runtime forwards to the
 * unmanaged object by dispatch id. It moves configuration between the object and a document, given
 * either as an IUnknown object or as an XML file name, through Export, Import, ImportAsNew and the
 * file forms. CanImport returns a bool for a document, and LoadDocProperties returns its item
 * type, optional data and comment through out parameters. Save and Refresh act on the object,
 * WaitForChanges and CancelWaitForChanges are a restricted pair, and Progress events arrive
 * through the IFPCPersistSink source interface.
 */
namespace FPCLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden hides the coclass in the type library; the ComSourceInterfaces string ends with the
    /// double null that its list format needs, and it names IFPCPersistSink as the event source
    /// behind IFPCPersistSink_Event.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("FPCLib.IFPCPersistSink\0\0"), Guid("7157D173-808C-44FF-BA13-76E19CF68897"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public class FPCPersistClass : IFPCPersist, FPCPersist, IFPCPersistSink_Event
    {
        /// <summary>
        /// An omitted EncryptionPassword or Comment arrives as the literal string "0", not as null
        /// or empty, while OptionalData is a required int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6a)]
        public virtual extern void Export([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6b)]
        public virtual extern void Import([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x77)]
        public virtual extern void ExportToFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x76)]
        public virtual extern void ImportFromFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0", [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x71)]
        public virtual extern bool CanImport([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] bool bValidateSchema = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6c)]
        public virtual extern void LoadDocProperties([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [Out, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("0")] out string ItemType, [Out, Optional, DefaultParameterValue(0)] out int OptionalData, [Out, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string Comment);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        public virtual extern void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        /// <summary>
        /// Refresh at 100 and Save at 0x65 (101) use the same ids as in the collection classes, so
        /// late-bound callers reach them by the same numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        public virtual extern void Refresh();
        /// <summary>
        /// hEvent is a 32-bit unsigned handle value. The method is restricted in the type library.
        /// CancelWaitForChanges is the paired call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6f), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void WaitForChanges([In] uint hEvent);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(0x70)]
        public virtual extern void CancelWaitForChanges();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x73)]
        public virtual extern int GetServiceRestartMask();
        /// <summary>
        /// FHidden hides this method in the type library, although it can still be called.
        /// </summary>
        [DispId(0x74), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int GetDirtyFeatureMask();
        /// <summary>
        /// C# lets no optional parameter come before a required one, and the out pbstrNewItemKey
        /// ends the list, so the Optional and DefaultParameterValue attributes carry the same
        /// false, false, true defaults as Import.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x75)]
        public virtual extern void ImportAsNew([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("0")] string EncryptionPassword, [In, Optional, DefaultParameterValue(false)] bool CleanCollections, [In, Optional, DefaultParameterValue(false)] bool fResetRequiredServices, [In, Optional, DefaultParameterValue(true)] bool fReloadConfiguration, [Out, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("0")] out string pbstrNewItemKey);
        /// <summary>
        /// Adding a handler to this extern event subscribes through the COM connection point for
        /// IFPCPersistSink, and removing the handler unsubscribes.
        /// </summary>
        public virtual extern event IFPCPersistSink_ProgressEventHandler Progress;
    }
}
