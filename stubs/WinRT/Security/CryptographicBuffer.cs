// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Storage.Streams;

namespace Windows.Security.Cryptography
{
    public static class CryptographicBuffer
    {
        public static void CopyToByteArray(IBuffer buffer, out byte[] value)
        {
            if (buffer == null)
            {
                value = null;
                return;
            }

            // Accepts only buffers made by AsBuffer; WinRT copies from any IBuffer.
            if (!(buffer is WindowsRuntimeBuffer source))
            {
                throw new ArgumentException("Unsupported buffer implementation.", nameof(buffer));
            }

            value = (byte[])source.Data.Clone();
        }
    }
}
