namespace MapInterface.Classes
{
    public class ValueConverter
    {
        public virtual string GetFormattedValue(int valueRaw)
        {
            return valueRaw.ToString();
        }
    }
}
