/*
 * Declares the managed binding to a COM collection of FPCVendorParametersSet entries, with every
 * call routed by interface ID and DispId to the COM implementation. Callers look entries up, add
 * or remove them, walk them with foreach, and use Save or Refresh to push or reload the
 * collection. The interface is imported with no InterfaceType attribute, so the runtime treats it
 * as dual and member order fixes the vtable slots.
 */
namespace FPCLib
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("640818A1-C379-4B54-8A5C-AE68E5A61ED6"), ComImport, TypeLibType(0x10c0), DefaultMember("Item")]
    public interface IFPCVendorParametersSets : IEnumerable
    {
        /// <summary>
        /// DispId 0 makes Item the default member, and the key crosses as a VARIANT, so any type
        /// the COM side accepts can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        FPCVendorParametersSet Item([MarshalAs(UnmanagedType.Struct)] object v);
        /// <summary>
        /// The custom marshaler wraps the COM enumerator behind an IEnumerator, and new hides
        /// IEnumerable.GetEnumerator so foreach binds to this member.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new IEnumerator GetEnumerator();
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void Refresh();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)][return: MarshalAs(UnmanagedType.Interface)]
        FPCVendorParametersSet Add([In, MarshalAs(UnmanagedType.BStr)] string Id, [In] bool Encrypted = false, [In] bool EncryptionReadable = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        void Remove([MarshalAs(UnmanagedType.Struct)] object v);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6f), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void WaitForChanges([In] uint hEvent);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(0x70), MethodImpl(MethodImplOptions.InternalCall)]
        void CancelWaitForChanges();
    }
}
