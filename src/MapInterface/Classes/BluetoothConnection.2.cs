using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth.GenericAttributeProfile;

namespace MapInterface.Classes
{
    public partial class BluetoothConnection
    {
        #region Device watcher (search)

        public void StopDeviceSearch()
        {
            if (_watcher == null) { return; }

            _watcher.Added -= Watcher_Added;
            _watcher.Updated -= Watcher_Updated;
            _watcher.Removed -= Watcher_Removed;
            _watcher.EnumerationCompleted -= Watcher_EnumerationCompleted;
            _watcher.Stopped -= Watcher_Stopped;

            if (_watcher.Status == DeviceWatcherStatus.Started || _watcher.Status == DeviceWatcherStatus.EnumerationCompleted)
            {
                _watcher.Stop();
            }
            _watcher = null;
        }

        #endregion

        #region Connect / disconnect / pair

        public async Task<bool> TryDisconnect()
        {
            if (!_isConnected) { return false; }

            if (_subscribedForCharacteristicNotifications)
            {
                try
                {
                    await _eFFCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                }
                catch
                {
                }
                _eFFCharacteristic.ValueChanged -= Characteristic_ValueChanged;
                _subscribedForCharacteristicNotifications = false;
            }

            _eFFService?.Dispose();
            _connectedBleDevice?.Dispose();
            _eFFCharacteristic = null;
            _eFFService = null;
            _connectedBleDevice = null;
            _isConnected = false;
            return true;
        }

        #endregion
    }
}
