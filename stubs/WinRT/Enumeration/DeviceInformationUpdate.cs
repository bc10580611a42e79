// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

namespace Windows.Devices.Enumeration
{
    public sealed class DeviceInformationUpdate
    {
        internal DeviceInformationUpdate(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }
}
