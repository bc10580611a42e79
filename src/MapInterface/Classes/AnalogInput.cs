/*
 * Represents one analog input as an id, its latest raw reading and an optional Sensor that turns
 * raw counts into real values. The conversion, formatting and unit methods all fall back to the
 * raw number, the format "0" and the unit "RAW" when no sensor is set, so callers need not check
 * for null.
 */
namespace MapInterface.Classes
{
    public class AnalogInput
    {
        private readonly int _id;
        private int _valueRaw;
        private Sensor _sensor;

        public AnalogInput(int id, int valueRaw, Sensor sensor)
        {
            _id = id;
            _valueRaw = valueRaw;
            _sensor = sensor;
        }

        public int GetId()
        {
            return _id;
        }

        public int GetValueRaw()
        {
            return _valueRaw;
        }

        public void SetValueRaw(int valueRaw)
        {
            _valueRaw = valueRaw;
        }

        public Sensor GetSensor()
        {
            return _sensor;
        }

        public void SetSensor(Sensor sensor)
        {
            _sensor = sensor;
        }

        public double ConvertRawToRealValue(int valueRaw)
        {
            return (_sensor == null) ? valueRaw : _sensor.ConvertRawToRealValue(valueRaw);
        }

        /// <summary>
        /// Builds a .NET custom numeric format: no sensor or zero decimals gives "0", and three
        /// decimals give "0.000".
        /// </summary>
        public string GetValueFormatter()
        {
            if (_sensor == null || _sensor.GetDecimalPlaces() == 0)
            {
                return "0";
            }
            return "0." + new string('0', _sensor.GetDecimalPlaces());
        }

        public string GetFormattedValueString(int valueRaw)
        {
            // Commas become dots, so cultures with a decimal comma still show a point.
            return ConvertRawToRealValue(valueRaw).ToString(GetValueFormatter()).Replace(',', '.');
        }

        public string GetUnit()
        {
            return (_sensor == null) ? "RAW" : _sensor.GetUnit();
        }
    }
}
