/*
 * Declares the COM-imported interface of a users collection whose entries are reached by an index,
 * or by a user name plus a namespace string. Calls go through the runtime straight to the COM
 * object, so member order and DispIds must match the COM type. Unlike IFPCEEPolicies, it extends
 * only IEnumerable and declares its own Refresh and Save.
 */
namespace FPCLib
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Default interface of FPCNonWindowsUsersClass: its members in the class's order, with the
    /// class's DispIds.
    /// </summary>
    [Guid("D4CF67A5-AC6E-4CBB-892E-631D8A5DDB10"), ComImport, TypeLibType(0x10c0), DefaultMember("Item")]
    public interface IFPCNonWindowsUsers : IEnumerable
    {
        /// <summary>
        /// An omitted Namespace is sent as the text "0". FpcStandIn's Find treats that default as
        /// no namespace and matches the first user with that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FPCNonWindowsUser Item([In, MarshalAs(UnmanagedType.Struct)] object IndexOrUsername, [In, MarshalAs(UnmanagedType.BStr)] string Namespace = "0");

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void Refresh();

        /// <summary>
        /// Add needs both a user name and a namespace; AddEveryoneUserOfNamespace and
        /// RemoveEveryoneUserOfNamespace take only the namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FPCNonWindowsUser Add([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Namespace);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FPCNonWindowsUser AddEveryoneUserOfNamespace([In, MarshalAs(UnmanagedType.BStr)] string Namespace);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object IndexOrUsername, [In, MarshalAs(UnmanagedType.BStr)] string Namespace = "0");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void RemoveEveryoneUserOfNamespace([In, MarshalAs(UnmanagedType.BStr)] string Namespace);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
    }
}
