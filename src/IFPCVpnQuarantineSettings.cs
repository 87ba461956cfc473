/*
 * Binds a COM VPN quarantine settings object with just Save and Refresh, where Save called without
 * arguments passes false, then true.
 */
namespace FPCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("D36E2156-DF5F-4E91-8EA5-B7CB6A2C4FF1"), ComImport, TypeLibType(0x10c0)]
    public interface IFPCVpnQuarantineSettings
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void Refresh();
    }
}
