/*
 * Declares a COM-imported collection of FPCPolicyInTemplate items that offers only Item and
 * GetEnumerator, so here entries can be read by index or by foreach but not added or removed; the
 * interop runtime forwards both calls to the unmanaged object.
 */
namespace FPCLib {
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("C6D57696-2B06-453B-98EF-1125722EF273"), DefaultMember("Item")]
    public class FPCPoliciesInTemplateClass : IFPCPoliciesInTemplate, FPCPoliciesInTemplate, IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        public virtual extern FPCPolicyInTemplate Item([MarshalAs(UnmanagedType.Struct)] object v);
        /// <summary>
        /// The -4 id together with the enumerator marshaler yields an IEnumerator over the COM
        /// enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
