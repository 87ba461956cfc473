/*
 * Declares two COM-imported coclasses, a path-mapping collection and a single mapping, whose
 * extern members the interop runtime forwards to the unmanaged objects by dispatch id. Both expose
 * Refresh at 100 and Save at 0x65 (101), and the collection also reads entries by Item or foreach
 * and changes them with Add and Remove.
 */
namespace FPCLib {
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("F7ABF58C-B2C7-4634-846E-8079C021962E"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    public class FPCPathMappingsClass : IFPCPathMappings, FPCPathMappings, IEnumerable
    {
        /// <summary>
        /// The -4 id together with the enumerator custom marshaler turns the COM enumerator into an
        /// IEnumerator for foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FPCPathMapping Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Add uses 0x66 (102) and Remove uses 0x67 (103); Index and v are marshaled as VARIANTs,
        /// so any value that maps to a VARIANT, such as a number or a string, can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FPCPathMapping Add([In, MarshalAs(UnmanagedType.BStr)] string InternalPath, [In] bool SameAsInternal, [In, MarshalAs(UnmanagedType.BStr)] string ExternalPath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object v);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        public virtual extern void Refresh();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        public virtual extern void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
    }
    /// <summary>
    /// For late-bound access, a single mapping's default member is InternalPath, and omitting both
    /// of its Save arguments passes false and then true.
    /// </summary>
    [ComImport, Guid("A427A436-A44E-4088-BE8F-B02281FFA24B"), DefaultMember("InternalPath"), ClassInterface(ClassInterfaceType.None)]
    public class FPCPathMappingClass : IFPCPathMapping, FPCPathMapping
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        public virtual extern void Refresh();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        public virtual extern void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
    }
}
