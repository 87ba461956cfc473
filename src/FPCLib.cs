/*
 * Declares managed views of COM interfaces so C# code can drive configuration objects through
 * interop. Collection interfaces expose an Item lookup, an enumerator that the runtime adapts for
 * foreach, and Add/Remove, while IFPCPersist carries export, import, save and refresh operations
 * that IFPCPolicyRule repeats ahead of its own methods. Each CoClass-tagged interface shares the
 * IID of the interface it extends, so `new` on it creates the named COM class. Progress
 * notifications reach .NET handlers through IFPCPersistSink_Event, whose provider forwards
 * subscriptions to ComEventsHelper against the source object's connection point.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FPCLib
{
    #region COM Interfaces

    /// <summary>
    /// Only Refresh and Save are declared, so every other call on a mapping goes late-bound.
    /// DefaultMember names InternalPath as the member that late-bound callers reach when they use
    /// the object without naming a member.
    /// </summary>
    [ComImport]
    [DefaultMember("InternalPath")]
    [Guid("F8476F19-0248-4A54-BEEF-84AA34ACD848")]
    [TypeLibType(0x10C0)]
    public interface IFPCPathMapping
    {
        /// <summary>
        /// Refresh and Save use DispIds 100 and 101 here, and those two ids appear on every
        /// persistable interface in this namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void Refresh();

        /// <summary>
        /// Both flags are optional; a bare Save() sends fResetRequiredServices = false and
        /// fReloadConfiguration = true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
    }

    /// <summary>
    /// DefaultMember("Item") lets late-bound callers index the collection directly, and the
    /// IEnumerable base lets C# code iterate it with foreach.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [Guid("B505D2AC-4F70-4761-BAAD-B8A6AE2B96BA")]
    [TypeLibType(0x10C0)]
    public interface IFPCPathMappings : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM enumeration id. The custom marshaler wraps the
        /// IEnumVARIANT the object returns in a managed IEnumerator, so foreach yields each element
        /// as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 marks Item as the default member. The index is marshaled as a VARIANT, so the
        /// caller may pass any key type the COM object accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FPCPathMapping Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Both paths cross as BSTRs. The object creates the new mapping, which the method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FPCPathMapping Add([In, MarshalAs(UnmanagedType.BStr)] string InternalPath, [In] bool SameAsInternal, [In, MarshalAs(UnmanagedType.BStr)] string ExternalPath);

        /// <summary>
        /// Takes the same VARIANT key form as Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object v);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void Refresh();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
    }

    /// <summary>
    /// Methods appear in vtable order, which sets how the runtime calls them; reordering or
    /// removing one shifts every later slot and calls the wrong COM method.
    /// </summary>
    [ComImport]
    [Guid("37FEA673-89F3-4E50-B8A1-59A4A1A9B2F0")]
    [TypeLibType(0x10C0)]
    public interface IFPCPersist
    {
        /// <summary>
        /// pDocument crosses as a raw IUnknown pointer. When omitted, EncryptionPassword and
        /// Comment are sent as the string "0".
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        void Export([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData,
                    [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0",
                    [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");

        /// <summary>
        /// CleanCollections defaults to false; the last two flags default as in Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(107)]
        void Import([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData,
                    [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0",
                    [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false,
                    [In] bool fReloadConfiguration = true);

        /// <summary>
        /// Takes a file name as a BSTR in place of the IUnknown document that Export takes; the
        /// optional string defaults match Export.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(119)]
        void ExportToFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData,
                          [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0",
                          [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(118)]
        void ImportFromFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData,
                            [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0",
                            [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false,
                            [In] bool fReloadConfiguration = true);

        /// <summary>
        /// bValidateSchema defaults to false; the result comes back as a managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        bool CanImport([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] bool bValidateSchema = false);

        /// <summary>
        /// All three outputs are out parameters marked Optional with default values, so late-bound
        /// callers may leave them out; C# callers must still supply out variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        void LoadDocProperties([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [Optional, DefaultParameterValue("0"), Out, MarshalAs(UnmanagedType.BStr)] out string ItemType, [Optional, DefaultParameterValue(0), Out] out int OptionalData, [Optional, DefaultParameterValue("0"), Out, MarshalAs(UnmanagedType.BStr)] out string Comment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void Refresh();

        /// <summary>
        /// hEvent crosses as a 32-bit unsigned value. FRestricted marks this method, and
        /// CancelWaitForChanges below, as not to be called from macro languages.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(111)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void WaitForChanges([In] uint hEvent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(112)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void CancelWaitForChanges();

        /// <summary>
        /// The mask comes back as a plain int, with no enum type attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(115)]
        int GetServiceRestartMask();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(116)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int GetDirtyFeatureMask();

        /// <summary>
        /// Takes the same inputs as Import, plus pbstrNewItemKey, which returns a BSTR. FHidden
        /// keeps it out of object browsers, but it remains callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(117)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ImportAsNew([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData,
                         [In, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] string EncryptionPassword,
                         [In, Optional, DefaultParameterValue(false)] bool CleanCollections,
                         [In, Optional, DefaultParameterValue(false)] bool fResetRequiredServices,
                         [In, Optional, DefaultParameterValue(true)] bool fReloadConfiguration,
                         [Optional, DefaultParameterValue("0"), Out, MarshalAs(UnmanagedType.BStr)] out string pbstrNewItemKey);
    }

    /// <summary>
    /// InterfaceIsIDispatch makes this a dispatch-only interface, so calls go by DispId through
    /// IDispatch and not through a vtable.
    /// </summary>
    [ComImport]
    [Guid("D5DF7881-38EF-48D8-94F8-74B8994ECCC2")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFPCPersistSink
    {
        /// <summary>
        /// The runtime invokes Progress through IDispatch with DispId 1, the id the event provider
        /// registers handlers under.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Progress([In] int Percentage);
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate out of what COM sees. Its single int parameter mirrors
    /// Progress, so the percentage reaches each handler unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IFPCPersistSink_ProgressEventHandler([In] int Percentage);

    /// <summary>
    /// Source interface of the Progress event. Adding or removing a handler on a COM object makes
    /// the runtime create IFPCPersistSink_EventProvider for that object.
    /// </summary>
    [ComEventInterface(typeof(IFPCPersistSink), typeof(IFPCPersistSink_EventProvider))]
    [ComVisible(false)]
    public interface IFPCPersistSink_Event
    {
        /// <summary>
        /// Subscribing on an object typed as FPCPersist or FPCPolicies routes through this event
        /// and so through IFPCPersistSink_EventProvider.
        /// </summary>
        event IFPCPersistSink_ProgressEventHandler Progress;
    }

    /// <summary>
    /// Connects Progress handlers to the COM object's IFPCPersistSink connection point, DispId 1.
    /// </summary>
    internal sealed class IFPCPersistSink_EventProvider : IFPCPersistSink_Event
    {
        /// <summary>
        /// Holds the COM object whose connection points the handlers attach to; it is set once by
        /// the constructor.
        /// </summary>
        private readonly object m_ConnectionPointContainer;

        /// <summary>
        /// The runtime passes the source COM object here when a handler is first added or removed.
        /// </summary>
        public IFPCPersistSink_EventProvider(object pSrc)
        {
            m_ConnectionPointContainer = pSrc;
        }

        /// <summary>
        /// Uses explicit accessors, so no delegate field is kept; the subscription lives in the COM
        /// connection.
        /// </summary>
        public event IFPCPersistSink_ProgressEventHandler Progress
        {
            // Combine finds the connection point for IFPCPersistSink's IID on the container and
            // adds the delegate for DispId 1, creating the sink if needed.
            add { ComEventsHelper.Combine(m_ConnectionPointContainer, typeof(IFPCPersistSink).GUID, 1, value); }
            // Remove detaches only the given delegate; other handlers on the same connection stay
            // registered.
            remove { ComEventsHelper.Remove(m_ConnectionPointContainer, typeof(IFPCPersistSink).GUID, 1, value); }
        }
    }

    /// <summary>
    /// A read-only collection: it offers lookup and enumeration but no Add, Remove, Refresh or
    /// Save.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [TypeLibType(0x10C0)]
    [Guid("63B19C74-2D90-40B6-A432-C61C03DE7826")]
    public interface IFPCPoliciesInTemplate : System.Collections.IEnumerable
    {
        /// <summary>
        /// Unlike IFPCPathMappings.Item, the key has no In attribute, but it is still marshaled as
        /// a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FPCPolicyInTemplate Item([MarshalAs(UnmanagedType.Struct)] object v);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// No InterfaceType is given, so the interface is dual and calls go through its vtable. COM
    /// interop builds that vtable only from members the interface declares, so every IFPCPersist
    /// method is repeated here with new, in the same order, before the rule's own methods.
    /// </summary>
    [ComImport]
    [DefaultMember("Name")]
    [TypeLibType(0x1040)]
    [Guid("C4B4D0AC-DCAE-43BE-B2C5-6E30D3DC9FFC")]
    public interface IFPCPolicyRule : IFPCPersist
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        new void Export([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData,
                        [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0",
                        [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(107)]
        new void Import([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData,
                        [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0",
                        [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false,
                        [In] bool fReloadConfiguration = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(119)]
        new void ExportToFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData,
                              [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0",
                              [In, MarshalAs(UnmanagedType.BStr)] string Comment = "0");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(118)]
        new void ImportFromFile([In, MarshalAs(UnmanagedType.BStr)] string XmlFileName, [In] int OptionalData,
                                [In, MarshalAs(UnmanagedType.BStr)] string EncryptionPassword = "0",
                                [In] bool CleanCollections = false, [In] bool fResetRequiredServices = false,
                                [In] bool fReloadConfiguration = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        new bool CanImport([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] bool bValidateSchema = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        new void LoadDocProperties([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [Optional, DefaultParameterValue("0"), Out, MarshalAs(UnmanagedType.BStr)] out string ItemType, [Optional, DefaultParameterValue(0), Out] out int OptionalData, [Optional, DefaultParameterValue("0"), Out, MarshalAs(UnmanagedType.BStr)] out string Comment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        new void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        new void Refresh();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(111)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new void WaitForChanges([In] uint hEvent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(112)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new void CancelWaitForChanges();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(115)]
        new int GetServiceRestartMask();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(116)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new int GetDirtyFeatureMask();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(117)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void ImportAsNew([In, MarshalAs(UnmanagedType.IUnknown)] object pDocument, [In] int OptionalData,
                             [In, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] string EncryptionPassword,
                             [In, Optional, DefaultParameterValue(false)] bool CleanCollections,
                             [In, Optional, DefaultParameterValue(false)] bool fResetRequiredServices,
                             [In, Optional, DefaultParameterValue(true)] bool fReloadConfiguration,
                             [Optional, DefaultParameterValue("0"), Out, MarshalAs(UnmanagedType.BStr)] out string pbstrNewItemKey);

        /// <summary>
        /// DispIds 11, 12 and 16 belong to the rule itself, and each of the three methods sits
        /// after the inherited slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void SetAppliesAlways();

        /// <summary>
        /// The schedule is chosen by name, passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void SetSchedule([MarshalAs(UnmanagedType.BStr)] string ScheduleName);

        /// <summary>
        /// The range is given as two ints; the bounds go to the COM object with no checks in
        /// managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void SetLimitSourcePortRange([In] int PortLow, [In] int PortHi);
    }

    /// <summary>
    /// Shares IFPCPersist's IID, so a cast or QueryInterface reaches the same COM interface.
    /// CoClass lets `new FPCPersist()` create FPCPersistClass, and the added IFPCPersistSink_Event
    /// base exposes the Progress event.
    /// </summary>
    [ComImport]
    [Guid("37FEA673-89F3-4E50-B8A1-59A4A1A9B2F0")]
    [CoClass(typeof(FPCPersistClass))]
    public interface FPCPersist : IFPCPersist, IFPCPersistSink_Event
    {
    }

    /// <summary>
    /// Combines IFPCEEPolicies with the Progress event; `new FPCPolicies()` creates
    /// FPCPoliciesClass.
    /// </summary>
    [ComImport]
    [Guid("19314010-F529-4A3A-A30F-038875491D2C")]
    [CoClass(typeof(FPCPoliciesClass))]
    public interface FPCPolicies : IFPCEEPolicies, IFPCPersistSink_Event
    {
    }

    /// <summary>
    /// Adds no members; it exists so that `new FPCNonWindowsUsers()` creates
    /// FPCNonWindowsUsersClass.
    /// </summary>
    [ComImport]
    [Guid("D4CF67A5-AC6E-4CBB-892E-631D8A5DDB10")]
    [CoClass(typeof(FPCNonWindowsUsersClass))]
    public interface FPCNonWindowsUsers : IFPCNonWindowsUsers
    {
    }

    /// <summary>
    /// Same IID as IFPCPathMappings; the CoClass pairing lets Item and Add return this type and
    /// still be used as the full collection interface.
    /// </summary>
    [ComImport]
    [Guid("B505D2AC-4F70-4761-BAAD-B8A6AE2B96BA")]
    [CoClass(typeof(FPCPathMappingsClass))]
    public interface FPCPathMappings : IFPCPathMappings
    {
    }

    /// <summary>
    /// Item and Add on the mappings collection return this type, so results are typed by the
    /// coclass interface rather than by IFPCPathMapping.
    /// </summary>
    [ComImport]
    [Guid("F8476F19-0248-4A54-BEEF-84AA34ACD848")]
    [CoClass(typeof(FPCPathMappingClass))]
    public interface FPCPathMapping : IFPCPathMapping
    {
    }

    [ComImport]
    [Guid("63B19C74-2D90-40B6-A432-C61C03DE7826")]
    [CoClass(typeof(FPCPoliciesInTemplateClass))]
    public interface FPCPoliciesInTemplate : IFPCPoliciesInTemplate
    {
    }

    /// <summary>
    /// Types that this library only passes along as parameters and return values; none of their
    /// members is declared here.
    /// </summary>
    [ComImport]
    [Guid("BC60CC51-C113-4E96-9DF6-14B6FA2E209B")]
    public interface FPCPolicy
    {
    }

    [ComImport]
    [Guid("D2DE10ED-CBE9-4077-8947-56BEBA9A633B")]
    public interface FPCPolicyInTemplate
    {
    }

    [ComImport]
    [Guid("4633B5B7-9436-4A08-A987-0C1DE077BFA3")]
    public interface FPCNonWindowsUser
    {
    }

    [ComImport]
    [Guid("3DA9A444-2141-48C3-B6A4-120950C52EB0")]
    public interface FPCLDTEntry
    {
    }

    [ComImport]
    [Guid("A37BA1D9-1A00-4BFB-A8F2-CB70D814B796")]
    public interface FPCVendorParametersSet
    {
    }

    [ComImport]
    [Guid("56F5EE5A-D232-4542-820C-5C935DC186C2")]
    public interface FPC
    {
    }

    [ComImport]
    [Guid("DA75C4C2-ACCD-4959-B98C-5200C1478C44")]
    public interface FPCArray
    {
    }

    [ComImport]
    [Guid("370FC218-04F8-4317-B5AC-CD89A96DF8D7")]
    public interface IFPCEEServer
    {
    }

    [ComImport]
    [Guid("B9E07541-EA2C-4745-B02A-EFAD58F5693E")]
    public interface IFPCCollectionInternal
    {
    }
    #endregion

    #region COM Enums

    /// <summary>
    /// Values follow declaration order, so objRefreshing is 0 and objSaving is 1.
    /// </summary>
    public enum ComObjStatus
    {
        objRefreshing,
        objSaving
    }

    /// <summary>
    /// Declares no named values, so as with any C# enum its default is 0 and any other value must
    /// come from a cast of an int.
    /// </summary>
    public enum FpcItemScope
    {
    }

    public enum FpcVerifyType
    {
    }

    public enum FpcExportImportOptionalData
    {
    }

    public enum FpcProtocolCategory
    {
    }

    public enum FpcCopyElementsType
    {
    }

    public enum FpcBrowserConfigScriptFlag
    {
    }
    #endregion
}
