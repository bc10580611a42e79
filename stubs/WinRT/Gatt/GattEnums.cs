// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

using System;

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public enum GattCommunicationStatus
    {
        Success = 0
    }

    [Flags]
    public enum GattCharacteristicProperties : uint
    {
        None = 0,
        WriteWithoutResponse = 4,
        Write = 8,
        Notify = 16,
        Indicate = 32
    }

    public enum GattClientCharacteristicConfigurationDescriptorValue
    {
        None = 0,
        Notify = 1,
        Indicate = 2
    }
}
