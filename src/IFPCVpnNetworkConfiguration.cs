/*
 * Binds a COM VPN network configuration object that exposes only Save and Refresh; a bare Save()
 * passes false, then true.
 */
namespace FPCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("4208177F-8BE5-4D32-91C7-B1B26EC69AA7"), TypeLibType(0x10c0), ComImport]
    public interface IFPCVpnNetworkConfiguration
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
    }
}
