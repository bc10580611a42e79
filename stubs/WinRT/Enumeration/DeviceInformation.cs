// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

using System.Collections.Generic;

namespace Windows.Devices.Enumeration
{
    public sealed class DeviceInformation
    {
        internal DeviceInformation(string id, string name)
        {
            Id = id;
            Name = name;
            Pairing = new DeviceInformationPairing(id);
        }

        public string Id { get; }

        public string Name { get; }

        public DeviceInformationPairing Pairing { get; }

        /// <summary>
        /// All three arguments are ignored here; WinRT uses them to choose devices.
        /// </summary>
        public static DeviceWatcher CreateWatcher(string aqsFilter, IEnumerable<string> additionalProperties, DeviceInformationKind kind)
        {
            return new DeviceWatcher();
        }

        public void Update(DeviceInformationUpdate updateInfo)
        {
        }
    }
}
