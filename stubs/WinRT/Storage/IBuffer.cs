// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }
}
