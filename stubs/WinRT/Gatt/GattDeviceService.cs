// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public sealed class GattDeviceService : IDisposable
    {
        private readonly IReadOnlyList<GattCharacteristic> _characteristics;

        internal GattDeviceService(Guid uuid, IReadOnlyList<GattCharacteristic> characteristics)
        {
            Uuid = uuid;
            _characteristics = characteristics;
        }

        public Guid Uuid { get; }

        public Task<DeviceAccessStatus> RequestAccessAsync()
        {
            // Always Allowed here; WinRT can report access denied.
            return Task.FromResult(DeviceAccessStatus.Allowed);
        }

        public Task<GattCharacteristicsResult> GetCharacteristicsAsync(BluetoothCacheMode cacheMode)
        {
            // The cache mode is ignored.
            return Task.FromResult(new GattCharacteristicsResult(GattCommunicationStatus.Success, _characteristics));
        }

        public void Dispose()
        {
        }
    }
}
