/*
 * Binds a COM L2TP and PPTP settings object that exposes Save and Refresh only; omitting Save's
 * arguments sends false and true.
 */
namespace FPCLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("D1786554-6A6C-4A40-BE05-E39CEB82B730"), TypeLibType(0x10c0), ComImport]
    public interface IFPCVpnNetworkL2tpPptpSettings
    {
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In] bool fResetRequiredServices = false, [In] bool fReloadConfiguration = true);
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
    }
}
