/*
 * Binds a COM IPsec settings object for a VPN network, offering only Save and Refresh, with Save
 * defaulting its two flags to false and true.
 */
namespace FPCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9B5D4518-89C9-4785-95B3-A488D8587FAA"), ComImport, TypeLibType(0x10c0)]
    public interface IFPCVpnNetworkIPSecSettings
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
    }
}
