/*
 * Binds a COM PPP settings object that carries only Save and Refresh, and Save's flags default to
 * false and then true.
 */
namespace FPCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(0x10c0), Guid("E99F3088-C372-4DD1-BEF7-314516E5F1F4")]
    public interface IFPCVpnPPPSettings
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
    }
}
