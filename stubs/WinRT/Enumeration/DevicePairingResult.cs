// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

namespace Windows.Devices.Enumeration
{
    public sealed class DevicePairingResult
    {
        internal DevicePairingResult(DevicePairingResultStatus status)
        {
            Status = status;
        }

        public DevicePairingResultStatus Status { get; }
    }
}
