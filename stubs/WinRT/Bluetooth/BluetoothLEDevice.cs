// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

using System;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using WinRT.Stub;

namespace Windows.Devices.Bluetooth
{
    public sealed class BluetoothLEDevice : IDisposable
    {
        private static readonly Guid UartService = new Guid("0000ffe0-0000-1000-8000-00805f9b34fb");
        private static readonly Guid UartCharacteristic = new Guid("0000ffe1-0000-1000-8000-00805f9b34fb");

        private BluetoothLEDevice()
        {
        }

        public static Task<BluetoothLEDevice> FromIdAsync(string deviceId)
        {
            BluetoothLEDevice device = deviceId == SimulatedController.DeviceId ? new BluetoothLEDevice() : null;
            return Task.FromResult(device);
        }

        /// <summary>
        /// cacheMode is ignored; unlike WinRT, which queries the device, this always reports
        /// success with one fixed service.
        /// </summary>
        public Task<GattDeviceServicesResult> GetGattServicesAsync(BluetoothCacheMode cacheMode)
        {
            var characteristic = new GattCharacteristic(
                UartCharacteristic,
                GattCharacteristicProperties.WriteWithoutResponse | GattCharacteristicProperties.Write | GattCharacteristicProperties.Notify);
            var service = new GattDeviceService(UartService, new[] { characteristic });
            return Task.FromResult(new GattDeviceServicesResult(GattCommunicationStatus.Success, new[] { service }));
        }

        public void Dispose()
        {
        }
    }
}
