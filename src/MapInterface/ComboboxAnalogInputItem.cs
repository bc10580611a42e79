/*
 * Combo box entry for an analog input, shown as "Analog in" plus its id, with that id kept for
 * lookup.
 */
using MapInterface.Classes;

namespace MapInterface
{
    public class ComboboxAnalogInputItem
    {
        public ComboboxAnalogInputItem(AnalogInput analogInput)
        {
            Text = string.Format("Analog in {0}", analogInput.GetId());
            Id = analogInput.GetId();
        }

        public string Text { get; private set; }
        public int Id { get; private set; }
    }
}
