// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using WinRT.Stub;

namespace Windows.Devices.Enumeration
{
    public sealed class DeviceWatcher
    {
        private const int ScanMilliseconds = 300;

        private readonly object _sync = new object();

        private int _run;

        internal DeviceWatcher()
        {
        }

        public event TypedEventHandler<DeviceWatcher, DeviceInformation> Added;

#pragma warning disable CS0067
        /// <summary>
        /// Never raised here, unlike WinRT, which raises these as devices change or disappear.
        /// </summary>
        public event TypedEventHandler<DeviceWatcher, DeviceInformationUpdate> Updated;

        public event TypedEventHandler<DeviceWatcher, DeviceInformationUpdate> Removed;
#pragma warning restore CS0067

        public event TypedEventHandler<DeviceWatcher, object> EnumerationCompleted;

        public event TypedEventHandler<DeviceWatcher, object> Stopped;

        public DeviceWatcherStatus Status { get; private set; }

        public void Start()
        {
            int run;
            lock (_sync)
            {
                if (Status != DeviceWatcherStatus.Created && Status != DeviceWatcherStatus.Stopped)
                {
                    throw new InvalidOperationException("The device watcher is already started.");
                }

                Status = DeviceWatcherStatus.Started;
                run = ++_run;
            }

            Task.Run(() => Enumerate(run));
        }

        public void Stop()
        {
            lock (_sync)
            {
                if (Status != DeviceWatcherStatus.Started && Status != DeviceWatcherStatus.EnumerationCompleted)
                {
                    return;
                }

                Status = DeviceWatcherStatus.Stopped;
            }

            Stopped?.Invoke(this, null);
        }

        private void Enumerate(int run)
        {
            Thread.Sleep(ScanMilliseconds);

            if (!IsRunning(run))
            {
                return;
            }

            // Reports only the one simulated device after a fixed delay; WinRT reports each
            // matching device it finds.
            Added?.Invoke(this, new DeviceInformation(SimulatedController.DeviceId, SimulatedController.DeviceName));

            lock (_sync)
            {
                if (!IsRunning(run))
                {
                    return;
                }

                Status = DeviceWatcherStatus.EnumerationCompleted;
            }

            EnumerationCompleted?.Invoke(this, null);
        }

        private bool IsRunning(int run)
        {
            lock (_sync)
            {
                return run == _run && Status == DeviceWatcherStatus.Started;
            }
        }
    }
}
