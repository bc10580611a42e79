/*
 * Data channel combo entry that also records a checked state and the channel's array index, both
 * fixed at construction.
 */
using MapInterface.Classes;

namespace MapInterface
{
    public class LogDataChannelItem : ComboboxDataChannelItem
    {
        public LogDataChannelItem(DataChannel dataChannel, bool isChecked, int arrayIndex) : base(dataChannel)
        {
            IsChecked = isChecked;
            ArrayIndex = arrayIndex;
        }

        public bool IsChecked { get; private set; }
        public int ArrayIndex { get; private set; }
    }
}
