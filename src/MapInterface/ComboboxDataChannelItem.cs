/*
 * Combo box entry that copies a data channel's name for display and its id for selection.
 */
using MapInterface.Classes;

namespace MapInterface
{
    public class ComboboxDataChannelItem
    {
        public ComboboxDataChannelItem(DataChannel dataChannel)
        {
            Text = dataChannel.GetName();
            Id = dataChannel.GetId();
        }

        public string Text { get; private set; }
        public int Id { get; private set; }
    }
}
