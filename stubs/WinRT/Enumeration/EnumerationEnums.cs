// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

namespace Windows.Devices.Enumeration
{
    public enum DeviceAccessStatus
    {
        Unspecified = 0,
        Allowed = 1
    }

    public enum DeviceInformationKind
    {
        Unknown = 0,
        AssociationEndpoint = 5
    }

    public enum DevicePairingResultStatus
    {
        Paired = 0,
        AlreadyPaired = 3
    }

    public enum DeviceWatcherStatus
    {
        Created = 0,
        Started = 1,
        EnumerationCompleted = 2,
        Stopped = 4
    }
}
