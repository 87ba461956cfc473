/*
 * Declares the managed face of a COM coclass, identified by its Guid, whose extern InternalCall
 * members the interop runtime forwards to the unmanaged object through each member's DispId.
 * Entries are read by Item or by foreach, changed by the Add, Remove and Everyone-user members,
 * and handled as a whole by Refresh and Save.
 */
namespace FPCLib {
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so callers reach these members through
    /// the implemented interfaces, and DefaultMember makes Item the late-bound default.
    /// </summary>
    [ComImport, Guid("2A323787-487C-471D-85C3-CEE9F001E4CD"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    public class FPCNonWindowsUsersClass : IFPCNonWindowsUsers, FPCNonWindowsUsers, IEnumerable
    {
        /// <summary>
        /// DispId 0 is the dispatch value member; IndexOrUsername is marshaled as a VARIANT, and an
        /// omitted Namespace sends the literal string "0", not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FPCNonWindowsUser Item([In, MarshalAs(UnmanagedType.Struct)] object IndexOrUsername, [In, MarshalAs(UnmanagedType.BStr)] string Namespace = "0");
        /// <summary>
        /// DispId -4 is the standard new-enum id, and the custom marshaler wraps the COM enumerator
        /// as an IEnumerator so that foreach works.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        public virtual extern void Refresh();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FPCNonWindowsUser Add([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Namespace);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FPCNonWindowsUser AddEveryoneUserOfNamespace([In, MarshalAs(UnmanagedType.BStr)] string Namespace);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object IndexOrUsername, [In, MarshalAs(UnmanagedType.BStr)] string Namespace = "0");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void RemoveEveryoneUserOfNamespace([In, MarshalAs(UnmanagedType.BStr)] string Namespace);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        public virtual extern void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
    }
}
