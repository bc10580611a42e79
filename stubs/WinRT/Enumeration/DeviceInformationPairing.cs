// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Windows.Devices.Enumeration
{
    public sealed class DeviceInformationPairing
    {
        private static readonly HashSet<string> _pairedIds = new HashSet<string>();

        private readonly string _deviceId;

        internal DeviceInformationPairing(string deviceId)
        {
            _deviceId = deviceId;
        }

        public bool IsPaired
        {
            get
            {
                lock (_pairedIds)
                {
                    return _pairedIds.Contains(_deviceId);
                }
            }
        }

        /// <summary>
        /// Always succeeds here and is kept only in this process; WinRT pairs over the radio and
        /// can fail.
        /// </summary>
        public Task<DevicePairingResult> PairAsync()
        {
            lock (_pairedIds)
            {
                DevicePairingResultStatus status = _pairedIds.Add(_deviceId)
                    ? DevicePairingResultStatus.Paired
                    : DevicePairingResultStatus.AlreadyPaired;
                return Task.FromResult(new DevicePairingResult(status));
            }
        }
    }
}
