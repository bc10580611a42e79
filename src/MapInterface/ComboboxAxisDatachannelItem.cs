using MapInterface.Classes;

namespace MapInterface
{
    public class ComboboxAxisDatachannelItem : ComboboxDataChannelItem
    {
        public ComboboxAxisDatachannelItem(DataChannel dataChannel) : base(dataChannel)
        {
        }
    }
}
