/*
 * Combo box entry with caller-given text; a null sensor yields an empty filename rather than null.
 */
using MapInterface.Classes;

namespace MapInterface
{
    public class ComboboxSensorItem
    {
        public ComboboxSensorItem(string text, Sensor sensor)
        {
            Text = text;
            Filename = (sensor == null) ? "" : sensor.GetFilename();
        }

        public string Text { get; private set; }
        public string Filename { get; private set; }
    }
}
