// Stand-in for the Windows Bluetooth LE API (WinRT), for MapInterface on Mono.

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}
