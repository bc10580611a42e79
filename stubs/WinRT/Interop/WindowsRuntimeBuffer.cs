// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

using Windows.Storage.Streams;

namespace System.Runtime.InteropServices.WindowsRuntime
{
    internal sealed class WindowsRuntimeBuffer : IBuffer
    {
        public WindowsRuntimeBuffer(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; }

        public uint Length
        {
            get { return (uint)Data.Length; }
        }
    }
}
