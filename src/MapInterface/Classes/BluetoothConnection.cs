/*
 * Manages one Bluetooth LE link for the main form. A device watcher fills a list of discovered
 * devices, and the connect, pair and disconnect methods drive a selected device through its GATT
 * service and characteristic. The watcher handlers put each found device in a named list, or in a
 * holding list until a name arrives, and the search stops itself once the first enumeration
 * finishes. TryConnect opens the device, finds the service matching TargetService and then the
 * characteristic matching TargetCharacteristic, and subscribes to its value changes; TryDisconnect
 * undoes those steps. WriteDataAsync sends bytes to that characteristic, and received values are
 * handed to the form on its UI thread. The shared flags _isConnected and _pairingBusy keep
 * connecting and pairing from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using Windows.Security.Cryptography;
using Windows.Storage.Streams;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using System.Drawing;

//Bluetooth Device Watcher
//https://docs.microsoft.com/en-us/windows/uwp/devices-sensors/device-information-2#enumerating-bluetooth-le-devices
//https://github.com/Microsoft/Windows-universal-samples/tree/master/Samples/BluetoothDeviceInformation

namespace MapInterface.Classes
{
    /// <summary>
    /// Holds the state for one connection at a time. Its fields are written by the async connect
    /// and disconnect methods and by watcher callbacks, which do not run on the form's thread.
    /// </summary>
    public class BluetoothConnection
    {
        #region Variables

        /// <summary>
        /// The form whose status strip, BeginInvoke and ReceiveData are used to show write activity
        /// and to deliver received bytes.
        /// </summary>
        private readonly Form1 _mainForm;

        // UUID of the target service and its data characteristic
        public static Guid TargetService = new Guid("0000ffe0-0000-1000-8000-00805f9b34fb");
        /// <summary>
        /// Both Uuids are matched exactly with SingleOrDefault during TryConnect; a device lacking
        /// either one fails with the same "make sure" message.
        /// </summary>
        public static Guid TargetCharacteristic = new Guid("0000ffe1-0000-1000-8000-00805f9b34fb");

        /// <summary>
        /// Query string passed to DeviceInformation.CreateWatcher, together with
        /// DeviceInformationKind.AssociationEndpoint, to choose which endpoints the watcher
        /// reports.
        /// </summary>
        private const string AQS_ALL_BLUETOOTH_LE_DEVICES = @"(System.Devices.Aep.ProtocolId:=""{bb7bb05e-5972-42b5-94fc-76eaa7084d49}"")";

        private DeviceWatcher _watcher = null;

        /// <summary>
        /// Extra properties the watcher fetches with each result, so every DeviceInformation
        /// carries the address and connection state.
        /// </summary>
        private readonly string[] REQUESTED_PROPERTIES = { 
            "System.Devices.Aep.DeviceAddress", 
            "System.Devices.Aep.IsConnected", 
            "System.Devices.Aep.Bluetooth.Le.IsConnectable" 
        };

        /// <summary>
        /// Devices whose Name is non-empty; GetDevices hands out this list itself.
        /// </summary>
        private readonly List<BleDevice> _bleDevices = new List<BleDevice>();
        /// <summary>
        /// Devices reported without a name, kept by id until an update supplies one and moves them
        /// to _bleDevices.
        /// </summary>
        private readonly List<DeviceInformation> _unknownDevices = new List<DeviceInformation>();

        /// <summary>
        /// Set in this order by TryConnect as each lookup succeeds, and cleared together by
        /// TryDisconnect.
        /// </summary>
        private BluetoothLEDevice _connectedBleDevice = null;
        private GattDeviceService _eFFService = null;
        private GattCharacteristic _eFFCharacteristic = null;

        /// <summary>
        /// True only while TryPairing awaits PairAsync; TryConnect and TryPairing both refuse to
        /// start while it is set.
        /// </summary>
        private bool _pairingBusy = false;
        /// <summary>
        /// Set only after the notification subscription succeeds. It gates TryConnect, TryPairing,
        /// TryDisconnect and the delivery of received data.
        /// </summary>
        private bool _isConnected = false;
        /// <summary>
        /// Prevents a second subscription to ValueChanged: TryConnect fails while it is set, and
        /// TryDisconnect clears it.
        /// </summary>
        private bool _subscribedForCharacteristicNotifications = false;

        #region Error Codes

        //BleProximity
        //https://code.msdn.microsoft.com/BleProximity-c5b2ffe5/sourcecode?fileId=120680&pathId=2113581646

        private const int E_BLUETOOTH_ATT_WRITE_NOT_PERMITTED = unchecked((int)0x80650003);
        /// <summary>
        /// HRESULTs compared with Exception.HResult in exception filters. The unchecked cast keeps
        /// the bit pattern, since these values exceed int.MaxValue.
        /// </summary>
        private const int E_BLUETOOTH_ATT_INVALID_PDU = unchecked((int)0x80650004);
        private const int E_ACCESSDENIED = unchecked((int)0x80070005);
        private const int E_DEVICE_NOT_AVAILABLE = unchecked((int)0x800710df);    // HRESULT_FROM_WIN32(ERROR_DEVICE_NOT_AVAILABLE)

        #endregion

        #endregion

        public BluetoothConnection(Form1 mainForm)
        {
            _mainForm = mainForm;
        }

        #region Device methods

        /// <summary>
        /// Returns the live list, not a copy, so the caller sees devices that later watcher events
        /// add or remove.
        /// </summary>
        public List<BleDevice> GetDevices()
        {
            return _bleDevices;
        }

        public bool IsConnected()
        {
            return _isConnected;
        }

        #endregion

        #region Device watcher (search)

        /// <summary>
        /// Returns at once if a watcher already exists, so repeated calls don't start a second
        /// search. The handlers are attached before Start so no early result is missed.
        /// </summary>
        public void StartDeviceSearch()
        {
            if (_watcher != null) { return; }

            // Start Bluetooth search/watcher
            _watcher = DeviceInformation.CreateWatcher(
                    AQS_ALL_BLUETOOTH_LE_DEVICES,
                    REQUESTED_PROPERTIES,
                    DeviceInformationKind.AssociationEndpoint);

            _watcher.Added += Watcher_Added;
            _watcher.Updated += Watcher_Updated;
            _watcher.Removed += Watcher_Removed;
            _watcher.EnumerationCompleted += Watcher_EnumerationCompleted;
            _watcher.Stopped += Watcher_Stopped;

            _watcher.Start();
        }

        /// <summary>
        /// Detaches the handlers first, so no callback runs against a watcher that is being torn
        /// down. Stop is called only in the two states in which the watcher is running.
        /// </summary>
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
            // Clearing the field lets StartDeviceSearch create a fresh watcher, and makes the
            // sender checks in the handlers reject late events from this one.
            _watcher = null;
        }

        private void Watcher_Added(DeviceWatcher sender, DeviceInformation deviceInfo)
        {
            // Watcher events arrive on background threads, so each list handler takes the same
            // lock before touching the two lists.
            lock (this)
            {
                // Ignores events from a watcher that has since been stopped or replaced.
                if (sender != this._watcher) { return; }

                // Make sure device isn't already present in the list.
                if (FindKnownDevice(deviceInfo.Id) != null) { return; }

                // Example: a device first reported with Name "" goes to _unknownDevices; when an
                // update gives it a name, Watcher_Updated moves it to _bleDevices.
                if (deviceInfo.Name != string.Empty)
                {
                    // If device has a friendly name display it immediately.
                    _bleDevices.Add(new BleDevice(deviceInfo));
                }
                else
                {
                    // Add it to a list in case the name gets updated later.
                    _unknownDevices.Add(deviceInfo);
                }
            }
        }

        private void Watcher_Updated(DeviceWatcher sender, DeviceInformationUpdate deviceInfoUpdate)
        {
            lock (this)
            {
                if (sender != this._watcher) { return; }

                // A device that is already named just has its properties refreshed in place.
                BleDevice bleDeviceInfo = FindKnownDevice(deviceInfoUpdate.Id);
                if (bleDeviceInfo != null)
                {
                    bleDeviceInfo.Update(deviceInfoUpdate);
                    return;
                }

                DeviceInformation deviceInfo = FindUnknownDevice(deviceInfoUpdate.Id);
                if (deviceInfo != null)
                {
                    deviceInfo.Update(deviceInfoUpdate);
                    // If device has been updated with a friendly name it's no longer unknown.
                    if (deviceInfo.Name != string.Empty)
                    {
                        // The same DeviceInformation object is wrapped into a BleDevice and then
                        // dropped from the holding list.
                        _bleDevices.Add(new BleDevice(deviceInfo));
                        _unknownDevices.Remove(deviceInfo);
                    }
                }
            }
        }

        private void Watcher_Removed(DeviceWatcher sender, DeviceInformationUpdate devUpdate)
        {
            lock (this)
            {
                if (sender != this._watcher) { return; }

                // Both lists are checked, because the id may be held in either one.
                BleDevice bleDeviceInfo = FindKnownDevice(devUpdate.Id);
                if (bleDeviceInfo != null)
                {
                    _bleDevices.Remove(bleDeviceInfo);
                }

                DeviceInformation deviceInfo = FindUnknownDevice(devUpdate.Id);
                if (deviceInfo != null)
                {
                    _unknownDevices.Remove(deviceInfo);
                }
            }
        }

        /// <summary>
        /// The search covers a single enumeration pass. Once the initial set of devices has been
        /// reported, the watcher is stopped and cleared, so later arrivals are not seen until
        /// StartDeviceSearch runs again.
        /// </summary>
        private void Watcher_EnumerationCompleted(DeviceWatcher sender, object args)
        {
            if (sender == _watcher)
            {
                StopDeviceSearch();
            }
        }

        /// <summary>
        /// StopDeviceSearch detaches this handler before it calls Stop, so this handler runs only
        /// when the watcher stops on its own; it then clears the state so a new search can start.
        /// </summary>
        private void Watcher_Stopped(DeviceWatcher sender, object args)
        {
            if (sender == _watcher)
            {
                StopDeviceSearch();
            }
        }

        /// <summary>
        /// Linear search by DeviceInformation.Id; returns null when the id is absent.
        /// </summary>
        private BleDevice FindKnownDevice(string id)
        {
            foreach (BleDevice deviceInfo in _bleDevices)
            {
                if (deviceInfo.DeviceInformation.Id == id)
                {
                    return deviceInfo;
                }
            }

            return null;
        }

        private DeviceInformation FindUnknownDevice(string id)
        {
            foreach (DeviceInformation deviceInfo in _unknownDevices)
            {
                if (deviceInfo.Id == id)
                {
                    return deviceInfo;
                }
            }

            return null;
        }

        #endregion
        
        #region Connect / disconnect / pair

        /// <summary>
        /// The steps run in a fixed order, each needing the previous result: open the device by id,
        /// read its GATT services, pick TargetService, request access, read its characteristics,
        /// pick TargetCharacteristic, write the client configuration descriptor, then attach
        /// ValueChanged. Failures detected along the way return Success false with a message for
        /// the user.
        /// </summary>
        public async Task<ConnectReturnInfo> TryConnect(BleDevice targetDevice)
        {
            ConnectReturnInfo returnInfo = new ConnectReturnInfo();

            if (_pairingBusy)
            {
                returnInfo.Success = false;
                returnInfo.Message = "Pairing is busy! Please wait...";
                return returnInfo;
            }

            if (_isConnected)
            {
                returnInfo.Success = false;
                returnInfo.Message = "Already connected!";
                return returnInfo;
            }

            if (targetDevice == null)
            {
                returnInfo.Success = false;
                returnInfo.Message = "Device not selected!";
                return returnInfo;
            }

            //Get device from selected id
            try
            {
                // Only the device-not-available HRESULT is caught here, and it maps to the hint to
                // turn Bluetooth on.
                _connectedBleDevice = await Windows.Devices.Bluetooth.BluetoothLEDevice.FromIdAsync(targetDevice.Id);

                if (_connectedBleDevice == null)
                {
                    returnInfo.Success = false;
                    returnInfo.Message = "Unable to connect";
                    return returnInfo;
                }
            }
            catch (Exception ex) when (ex.HResult == E_DEVICE_NOT_AVAILABLE)
            {
                returnInfo.Success = false;
                returnInfo.Message = "Make sure that bluetooth is active!";
                return returnInfo;
            }

            if (_connectedBleDevice == null)
            {
                returnInfo.Success = false;
                returnInfo.Message = "Connection failed!";
                return returnInfo;
            }

            //Get service object from device
            GattDeviceServicesResult result = await _connectedBleDevice.GetGattServicesAsync(BluetoothCacheMode.Uncached);
            if (result.Status != GattCommunicationStatus.Success)
            {
                returnInfo.Success = false;
                returnInfo.Message = "Connection failed: " + result.Status;
                return returnInfo;
            }

            //Select target service
            _eFFService = result.Services.SingleOrDefault(x => x.Uuid == TargetService);

            if (_eFFService == null)
            {
                returnInfo.Success = false;
                returnInfo.Message = "Connection failed! Make sure that you are connecting to alleTix.";
                return returnInfo;
            }

            //Request access to the service.

            try
            {
                // Access to the service may be denied; any status other than Allowed ends the
                // attempt.
                DeviceAccessStatus accessStatus = await _eFFService.RequestAccessAsync();
                if (accessStatus != DeviceAccessStatus.Allowed)
                {
                    returnInfo.Success = false;
                    returnInfo.Message = "Connection not allowed!";
                    return returnInfo;
                }

                //Get target characteristic from the service object
                GattCharacteristicsResult characteristicResult = await _eFFService.GetCharacteristicsAsync(BluetoothCacheMode.Uncached);
                if (characteristicResult.Status != GattCommunicationStatus.Success)
                {
                    returnInfo.Success = false;
                    returnInfo.Message = "Reading services failed!\r\nTry restarting program.";
                    return returnInfo;
                }

                //Select target characteristic
                _eFFCharacteristic = characteristicResult.Characteristics.SingleOrDefault(x => x.Uuid == TargetCharacteristic);

                if (_eFFCharacteristic == null)
                {
                    returnInfo.Success = false;
                    returnInfo.Message = "Connection failed! Make sure that you are connecting to alleTix.";
                    return returnInfo;
                }

                //Subscribe for characteristic notifications
                if (_subscribedForCharacteristicNotifications)
                {
                    returnInfo.Success = false;
                    returnInfo.Message = "Connecting failed!";
                    return returnInfo;
                }

                // Indicate is preferred when the characteristic supports both modes; if it
                // supports neither, None is written and no values will be pushed.
                GattClientCharacteristicConfigurationDescriptorValue cccdValue = GattClientCharacteristicConfigurationDescriptorValue.None;
                if (_eFFCharacteristic.CharacteristicProperties.HasFlag(GattCharacteristicProperties.Indicate))
                {
                    cccdValue = GattClientCharacteristicConfigurationDescriptorValue.Indicate;
                }
                else if (_eFFCharacteristic.CharacteristicProperties.HasFlag(GattCharacteristicProperties.Notify))
                {
                    cccdValue = GattClientCharacteristicConfigurationDescriptorValue.Notify;
                }

                try
                {
                    GattCommunicationStatus status = await _eFFCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(cccdValue);
                    if (status != GattCommunicationStatus.Success)
                    {
                        returnInfo.Success = false;
                        returnInfo.Message = "Connecting failed!";
                        return returnInfo;
                    }

                    // The handler is attached only after the descriptor write succeeds.
                    // _isConnected is set last, so the check in Characteristic_ValueChanged passes
                    // only from this point on.
                    _eFFCharacteristic.ValueChanged += Characteristic_ValueChanged;
                    _subscribedForCharacteristicNotifications = true;
                    _isConnected = true;

                    returnInfo.Success = true;
                    returnInfo.Message = "Connected";
                    return returnInfo;
                }
                catch
                {
                    returnInfo.Success = false;
                    returnInfo.Message = "Connecting failed!";
                    return returnInfo;
                }
            }
            catch
            {
                returnInfo.Success = false;
                returnInfo.Message = "Unable to connect!";
                return returnInfo;
            }
        }

        /// <summary>
        /// Refused while connected or while another pairing runs. _pairingBusy is held across
        /// PairAsync, which also blocks TryConnect for that time.
        /// </summary>
        public async Task<PairingReturnInfo> TryPairing(BleDevice targetDevice)
        {
            PairingReturnInfo returnInfo = new PairingReturnInfo();

            if (_isConnected)
            {
                returnInfo.Success = false;
                returnInfo.Message = "Already connected!";
                return returnInfo;
            }

            if (_pairingBusy)
            {
                returnInfo.Success = false;
                returnInfo.Message = "Pairing is not ready!";
                return returnInfo;
            }

            if (targetDevice == null)
            {
                returnInfo.Success = false;
                returnInfo.Message = "Device not selected!";
                return returnInfo;
            }

            _pairingBusy = true;

            //Pair device
            DevicePairingResult result = await targetDevice.DeviceInformation.Pairing.PairAsync();

            //Check result
            switch (result.Status)
            {
                case DevicePairingResultStatus.Paired:
                    returnInfo.Success = true;
                    returnInfo.Message = "Paired.";
                    break;
                case DevicePairingResultStatus.AlreadyPaired:
                    returnInfo.Success = true;
                    returnInfo.Message = "Device already paired!";
                    break;
                default:
                    returnInfo.Success = false;
                    returnInfo.Message = "Pairing failed!";
                    break;
            }

            _pairingBusy = false;

            return returnInfo;
        }

        /// <summary>
        /// Returns false when nothing is connected, and true after the teardown.
        /// </summary>
        public async Task<bool> TryDisconnect()
        {
            if (!_isConnected) { return false; }

            if (_subscribedForCharacteristicNotifications)
            {
                try
                {
                    // A failure here, for example when the device is already gone, is ignored so
                    // that the local cleanup below still runs.
                    await _eFFCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                }
                catch
                {
                }
                _eFFCharacteristic.ValueChanged -= Characteristic_ValueChanged;
                _subscribedForCharacteristicNotifications = false;
            }

            // The service and device are disposed before the fields are nulled, and _isConnected
            // is cleared last.
            _eFFService?.Dispose();
            _connectedBleDevice?.Dispose();
            _eFFCharacteristic = null;
            _eFFService = null;
            _connectedBleDevice = null;
            _isConnected = false;
            return true;
        }

        #endregion 

        #region Send / Receive

        /// <summary>
        /// Returns false without writing when no characteristic has been found. AsBuffer wraps the
        /// byte array for the WinRT write call.
        /// </summary>
        public async Task<bool> WriteDataAsync(byte[] dataBytes)
        {
            if (_eFFCharacteristic == null)
            {
                return false;
            }

            var buffer = dataBytes.AsBuffer();

            try
            {
                //Set status: writing
                _mainForm.statusStrip.Invoke(new EventHandler(delegate(object sender, EventArgs eArgs) {
                    _mainForm.toolStripStatusLabel_connection_status.BackColor = Color.Lime;
                }));

                // The result reports the GATT status; the method returns true only for Success.
                GattWriteResult result = await _eFFCharacteristic.WriteValueWithResultAsync(buffer);

                //Set status: idle
                _mainForm.statusStrip.Invoke(new EventHandler(delegate (object sender, EventArgs eArgs) {
                    _mainForm.toolStripStatusLabel_connection_status.BackColor = Color.Transparent;
                }));

                return result.Status == GattCommunicationStatus.Success;
            }
            catch (Exception ex) when (ex.HResult == E_BLUETOOTH_ATT_INVALID_PDU)
            {
                return false;
            }
            catch (Exception ex) when (ex.HResult == E_BLUETOOTH_ATT_WRITE_NOT_PERMITTED || ex.HResult == E_ACCESSDENIED)
            {
                return false;
            }
            catch
            {
                //Device was probably disconnected or out of range.
                return false;
            }
        }

        /// <summary>
        /// Runs on a background thread for each value the device pushes. The bytes are copied into
        /// a new array, and BeginInvoke queues delivery to the form without waiting.
        /// </summary>
        private void Characteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            //Browse stream
            CryptographicBuffer.CopyToByteArray(args.CharacteristicValue, out byte[] data);
            // _isConnected is read when the queued action runs, so values that arrive just before
            // TryDisconnect are dropped rather than delivered after it.
            _mainForm.BeginInvoke(new Action(() => { if (_isConnected) _mainForm.ReceiveData(data); }));
        }
        

        #endregion
    }
}
