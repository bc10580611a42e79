// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Security.Cryptography;
using Windows.Storage.Streams;
using WinRT.Stub;

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public sealed class GattCharacteristic
    {
        private const int LinkLatencyMilliseconds = 15;

        private static readonly BlockingCollection<Action> _link = OpenLink();

        private volatile bool _notifying;

        internal GattCharacteristic(Guid uuid, GattCharacteristicProperties properties)
        {
            Uuid = uuid;
            CharacteristicProperties = properties;
        }

        public event TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> ValueChanged;

        public Guid Uuid { get; }

        public GattCharacteristicProperties CharacteristicProperties { get; }

        public Task<GattCommunicationStatus> WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue clientCharacteristicConfigurationDescriptorValue)
        {
            // Only stores the setting and reports Success; WinRT writes the descriptor to the
            // device and can fail.
            _notifying = clientCharacteristicConfigurationDescriptorValue != GattClientCharacteristicConfigurationDescriptorValue.None;
            if (!_notifying)
            {
                _link.Add(() => SimulatedController.Instance.EndSession());
            }

            return Task.FromResult(GattCommunicationStatus.Success);
        }

        public Task<GattWriteResult> WriteValueWithResultAsync(IBuffer value)
        {
            CryptographicBuffer.CopyToByteArray(value, out byte[] request);
            _link.Add(() => Transfer(request));
            // Reports success before the request is handled; WinRT completes the task after the
            // device answers.
            return Task.FromResult(new GattWriteResult(GattCommunicationStatus.Success));
        }

        private static BlockingCollection<Action> OpenLink()
        {
            var link = new BlockingCollection<Action>();
            var worker = new Thread(() =>
            {
                foreach (Action transfer in link.GetConsumingEnumerable())
                {
                    transfer();
                }
            })
            {
                IsBackground = true,
                Name = "Simulated BLE link"
            };
            worker.Start();
            return link;
        }

        private void Transfer(byte[] request)
        {
            Thread.Sleep(LinkLatencyMilliseconds);
            byte[] answer = SimulatedController.Instance.Handle(request);
            if (answer != null && _notifying)
            {
                ValueChanged?.Invoke(this, new GattValueChangedEventArgs(answer.AsBuffer()));
            }
        }
    }
}
