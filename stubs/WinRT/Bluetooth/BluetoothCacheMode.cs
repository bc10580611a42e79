// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

namespace Windows.Devices.Bluetooth
{
    public enum BluetoothCacheMode
    {
        Cached = 0,
        Uncached = 1
    }
}
