/*
 * Formats a raw integer value as its plain decimal string, unscaled.
 */
namespace MapInterface.Classes
{
    public class ValueConverter
    {
        public string GetFormattedValue(int valueRaw)
        {
            return valueRaw.ToString();
        }
    }
}
