/*
 * Holds one measurement channel: its identity and display metadata, its current value, and
 * optional helpers that display or convert it. Each new or reset value is pushed to whichever of
 * the gauge and analog input are attached. Conversion, formatting and unit lookup each go through
 * a fixed priority chain over the attached converters, and the first non-null one decides.
 * Temperature channels read the Celsius setting from the parent form on every call, so they need a
 * parent.
 */
using System;

namespace MapInterface.Classes
{
    public class DataChannel
    {
        /// <summary>
        /// Read only in the temperature branches, for SettingsRuntime.UseCelsius. A channel built
        /// with a temperature converter but no parent throws when formatting or asking for its
        /// unit.
        /// </summary>
        private Form1 _parent;
        private readonly int _id;
        private readonly string _logName = "";
        private readonly bool _visualUse;
        private readonly string _name;
        private readonly string _unit;
        private readonly string _formatter;
        private int _valueRaw;
        private Gauge _gauge;
        private readonly AnalogInput _analogInput;
        private readonly RpmConverter _rpmConverter;
        private readonly ValueConverter _valueConverter;
        private readonly TemperatureConverter _temperatureConverter;
        /// <summary>
        /// A copy of the constructor's initial value that ResetValue restores later.
        /// </summary>
        private readonly int _resetValue;
        /// <summary>
        /// This class only stores the range and hands it back; nothing here enforces it. It starts
        /// at 0 to 255 until SetRawMinMaxValues replaces both bounds, with no check that min is at
        /// most max.
        /// </summary>
        private int _rawValueMin;
        private int _rawValueMax = 255;
        /// <summary>
        /// The device ids searched by Supports. The array is kept as passed in.
        /// </summary>
        private int[] _supportedDevices;

        public DataChannel(int id, String logName, bool visualUse, string name, string unit, string valueFormatter, int initialValueRaw, Gauge gauge, int[] supportedDevices, AnalogInput analogInput = null, RpmConverter rpmConverter = null, Form1 parent = null, ValueConverter valueConverter = null, TemperatureConverter temperatureConverter = null)
        {
            _id = id;
            _logName = logName;
            _visualUse = visualUse;
            _name = name;
            _unit = unit;
            _formatter = valueFormatter;
            _valueRaw = initialValueRaw;
            _gauge = gauge;
            _supportedDevices = supportedDevices;
            _analogInput = analogInput;
            _rpmConverter = rpmConverter;
            _valueConverter = valueConverter;
            _temperatureConverter = temperatureConverter;
            _resetValue = initialValueRaw;
            // The cast to byte keeps only the low 8 bits, so an initial value of 300 reaches the
            // analog input as 44. The gauge is not given the initial value here.
            _analogInput?.SetValueRaw((byte)_valueRaw);
            _parent = parent;
        }

        public bool Supports(int deviceId)
        {
            // Linear search through the supported ids; Array.Exists throws if the array is null.
            return Array.Exists(_supportedDevices, element => element == deviceId);
        }

        public void SetRawMinMaxValues(int min, int max)
        {
            _rawValueMin = min;
            _rawValueMax = max;
        }

        public int GetRawMinValue()
        {
            return _rawValueMin;
        }

        public int GetRawMaxValue()
        {
            return _rawValueMax;
        }

        /// <summary>
        /// Only channels with an rpm converter are clamped to 0..25500: -5 is stored as 0 and 30000
        /// as 25500. Other channels store any int unchanged. The stored value is then forwarded to
        /// the gauge and the analog input.
        /// </summary>
        public void SetValueRaw(int valueRaw)
        {
            if (_rpmConverter != null)
            {
                if (valueRaw < 0)
                {
                    valueRaw = 0;
                }
                if (valueRaw > 25500)
                {
                    valueRaw = 25500;
                }
                _valueRaw = valueRaw;
            }
            else
            {
                _valueRaw = valueRaw;
            }
            _gauge?.SetValueRaw(_valueRaw);
            _analogInput?.SetValueRaw(_valueRaw);
        }

        public void ResetValue()
        {
            _valueRaw = _resetValue;
            // The gauge gets its own reset call rather than SetValueRaw, so it may handle a reset
            // differently from an ordinary update.
            _gauge?.ResetValue(_resetValue);
            _analogInput?.SetValueRaw(_resetValue);
        }

        /// <summary>
        /// The flag matters only for rpm channels. When it is true, the stored value is passed
        /// through the rpm converter's ConvertRealToRawValue. In every other case the stored value
        /// comes back as is.
        /// </summary>
        public int GetValueRaw(bool evnoviaRawValue)
        {
            if (_rpmConverter != null)
            {
                if (evnoviaRawValue)
                {
                    return _rpmConverter.ConvertRealToRawValue(_valueRaw);
                }
                else
                {
                    return _valueRaw;
                }
            }
            else
            {
                return _valueRaw;
            }
        }

        /// <summary>
        /// Uses the rpm converter when one is attached, otherwise returns the input unchanged.
        /// </summary>
        public int ConvertRealToRaw(int rawValue)
        {
            if (_rpmConverter != null)
            {
                return _rpmConverter.ConvertRealToRawValue(rawValue);
            }
            else
            {
                return rawValue;
            }
        }

        /// <summary>
        /// Checks the rpm converter before the analog input, the reverse of the formatting methods.
        /// Without either, the int is returned unchanged as a double.
        /// </summary>
        public double ConvertRawToReal(int rawValue)
        {
            if (_rpmConverter != null)
            {
                return _rpmConverter.ConvertRawToRealValue(rawValue);
            }
            else if (_analogInput != null)
            {
                return _analogInput.ConvertRawToRealValue(rawValue);
            }
            else
            {
                return rawValue;
            }
        }

        /// <summary>
        /// Priority: analog input, then rpm converter (with the flag false), then value converter,
        /// then temperature converter, then plain formatting with the stored format string. A
        /// temperature value is shown unchanged in Celsius mode and converted with
        /// CelsiusToFahrenheit otherwise.
        /// </summary>
        public String GetFormattedValueString()
        {
            if (_analogInput != null)
            {
                return _analogInput.GetFormattedValueString(_valueRaw);
            }
            else if (_rpmConverter != null)
            {
                return _rpmConverter.GetRealValueString(_valueRaw, false);
            }
            else if (_valueConverter != null)
            {
                return _valueConverter.GetFormattedValue(_valueRaw);
            }
            else if (_temperatureConverter != null)
            {
                if (_parent.SettingsRuntime.UseCelsius)
                {
                    return _valueRaw.ToString(_formatter);
                }
                else
                {
                    return _temperatureConverter.CelsiusToFahrenheit(_valueRaw).ToString(_formatter);
                }
            }
            else
            {
                return _valueRaw.ToString(_formatter);
            }
        }

        /// <summary>
        /// The same chain as the overload above, but it formats the given value instead of the
        /// stored one and passes the caller's flag on to the rpm converter.
        /// </summary>
        public String GetFormattedValueString(int rawValue, bool evnoviaRawValue)
        {
            if (_analogInput != null)
            {
                return _analogInput.GetFormattedValueString(rawValue);
            }
            else if (_rpmConverter != null)
            {
                return _rpmConverter.GetRealValueString(rawValue, evnoviaRawValue);
            }
            else if (_valueConverter != null)
            {
                return _valueConverter.GetFormattedValue(rawValue);
            }
            else if (_temperatureConverter != null)
            {
                if (_parent.SettingsRuntime.UseCelsius)
                {
                    return rawValue.ToString(_formatter);
                }
                else
                {
                    return _temperatureConverter.CelsiusToFahrenheit(rawValue).ToString(_formatter);
                }
            }
            else
            {
                return rawValue.ToString(_formatter);
            }
        }

        public int GetId()
        {
            return _id;
        }

        public String GetLogName()
        {
            return _logName;
        }

        public String GetName()
        {
            return _name;
        }

        public bool VisualUse()
        {
            return _visualUse;
        }

        /// <summary>
        /// The analog input's unit takes precedence. Temperature channels follow the current
        /// Celsius setting. Rpm and value-converter channels use the unit given to the constructor.
        /// </summary>
        public String GetUnit()
        {
            if (_analogInput != null)
            {
                return _analogInput.GetUnit();
            }
            else if (_temperatureConverter != null)
            {
                if (_parent.SettingsRuntime.UseCelsius)
                {
                    return "°C";
                }
                else
                {
                    return "°F";
                }
            }
            else
            {
                return _unit;
            }
        }

        public Gauge GetGauge()
        {
            return _gauge;
        }

        /// <summary>
        /// The new gauge is not given the current value; it first gets one on the next SetValueRaw
        /// or ResetValue.
        /// </summary>
        public void SetGauge(Gauge gauge)
        {
            _gauge = gauge;
        }
    }
}
