// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

using Windows.Storage.Streams;

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public static class WindowsRuntimeBufferExtensions
    {
        public static IBuffer AsBuffer(this byte[] source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            return new WindowsRuntimeBuffer(source);
        }
    }
}
