/*
 * Wraps a Windows DeviceInformation so a discovered Bluetooth device can sit directly in a list
 * box. Id and Name read through to the wrapped object, Update applies changes to it in place, and
 * ToString supplies the Name shown as the list entry.
 */
using Windows.Devices.Enumeration;

namespace MapInterface.Classes
{
    public class BleDevice
    {
        public BleDevice(DeviceInformation deviceInformation)
        {
            DeviceInformation = deviceInformation;
        }

        public DeviceInformation DeviceInformation { get; private set; }

        public string Id
        {
            get { return DeviceInformation.Id; }
        }

        public string Name
        {
            get { return DeviceInformation.Name; }
        }

        public void Update(DeviceInformationUpdate deviceInformationUpdate)
        {
            DeviceInformation.Update(deviceInformationUpdate);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
