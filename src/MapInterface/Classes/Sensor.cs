/*
 * Describes one sensor and converts its raw 8-bit readings to real values, either by linear
 * interpolation over a table of raw/value points or by a fifth-degree polynomial of the voltage.
 * The _useFunction flag decides which of the two ConvertRawToRealValue, GetMinRawValue and
 * GetMaxRawValue use, while the table and the six coefficients are both kept either way. Points
 * added through SetInterpolationValue keep the table sorted by raw value with one point per raw
 * value, which the interpolation scan depends on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MapInterface.Classes
{
    public class Sensor
    {
        /// <summary>
        /// Set only by the constructor; the loader passes the bare file name without its folder.
        /// </summary>
        readonly string _filename;
        string _name;
        string _manufacturer;
        string _partNumber;
        string _unit;
        byte _decimalPlaces;
        bool _useFunction;

        /// <summary>
        /// Each new point is added to the current list and then the field is replaced by a sorted
        /// copy, so a list obtained earlier from GetInterpolationValues no longer follows later
        /// changes.
        /// </summary>
        List<DataValuePair> _interpolationValues;

        double _coeffA;
        double _coeffB;
        double _coeffC;
        double _coeffD;
        double _coeffE;
        double _coeffF;

        public Sensor(string name, string manufacturer, string partNumber, string unit, byte decimalPlaces, string filename="")
        {
            _filename = filename;
            _name = name;
            _manufacturer = manufacturer;
            _partNumber = partNumber;
            _unit = unit;
            _decimalPlaces = decimalPlaces;
            _useFunction = false;

            _interpolationValues = new List<DataValuePair>();

            _coeffA = 0.0;
            _coeffB = 0.0;
            _coeffC = 0.0;
            _coeffD = 0.0;
            _coeffE = 0.0;
            _coeffF = 0.0;
        }

        public string GetFilename()
        {
            return _filename;
        }

        public string GetName()
        {
            return _name;
        }

        public string GetManufacturer()
        {
            return _manufacturer;
        }

        public string GetPartNumber()
        {
            return _partNumber;
        }

        public string GetUnit()
        {
            return _unit;
        }

        public byte GetDecimalPlaces()
        {
            return _decimalPlaces;
        }
        
        public bool UseFunction()
        {
            return _useFunction;
        }

        /// <summary>
        /// Returns the live list, so points added or edited through it skip the ordering and
        /// duplicate checks of SetInterpolationValue.
        /// </summary>
        public List<DataValuePair> GetInterpolationValues()
        {
            return _interpolationValues;
        }

        /// <summary>
        /// Hands back a copy so callers can't alter the stored point; an index outside the list
        /// makes ElementAt throw, which becomes a null result.
        /// </summary>
        public DataValuePair GetInterpolationValueAt(int index)
        {
            DataValuePair dataValuePair = new DataValuePair();

            try
            {
                DataValuePair pair = _interpolationValues.ElementAt(index);

                dataValuePair.RawVoltage = pair.RawVoltage;
                dataValuePair.Value = pair.Value;

                return dataValuePair;
            }
            catch
            {
                return null;
            }
        }
        
        //Polynomial & exponential coefficients
        public double GetCoeffA()
        {
            return _coeffA;
        }

        public double GetCoeffB()
        {
            return _coeffB;
        }

        public double GetCoeffC()
        {
            return _coeffC;
        }

        public double GetCoeffD()
        {
            return _coeffD;
        }

        public double GetCoeffE()
        {
            return _coeffE;
        }

        public double GetCoeffF()
        {
            return _coeffF;
        }
        
        public void SetName(string name)
        {
            _name = name;
        }

        public void SetManufacturer(string manufacturer)
        {
            _manufacturer = manufacturer;
        }

        public void SetPartNumber(string partNumber)
        {
            _partNumber = partNumber;
        }

        public void SetUnit(string unit)
        {
            _unit = unit;
        }

        public void SetDecimalPlaces(byte decimalPlaces)
        {
            _decimalPlaces = decimalPlaces;
        }

        public void UseFunction(bool state)
        {
            _useFunction = state;
        }

        public void SetInterpolationValue(byte rawVoltage, double sensorValue)
        {
            var newValue = new DataValuePair
            {
                RawVoltage = rawVoltage,
                Value = sensorValue
            };

            // A point with the same raw value is updated in place rather than added, so each raw
            // value appears once; setting raw 100 twice keeps only the second value.
            var existingValue = _interpolationValues.SingleOrDefault(x => x.RawVoltage == newValue.RawVoltage);

            if (existingValue == null)
            {
                _interpolationValues.Add(newValue);
                // Ascending raw order is what the scan in ConvertRawToRealValue and the first/last
                // lookups in GetMinRawValue and GetMaxRawValue rely on.
                _interpolationValues = _interpolationValues.OrderBy(x => x.RawVoltage).ToList();
            }
            else
            {
                existingValue.Value = sensorValue;
            }
        }

        public void SetFunctionCoeffs(double a, double b, double c, double d, double e, double f)
        {
            _coeffA = a;
            _coeffB = b;
            _coeffC = c;
            _coeffD = d;
            _coeffE = e;
            _coeffF = f;
        }

        public void SetCoeffA(double a)
        {
            _coeffA = a;
        }

        public void SetCoeffB(double b)
        {
            _coeffB = b;
        }

        public void SetCoeffC(double c)
        {
            _coeffC = c;
        }

        public void SetCoeffD(double d)
        {
            _coeffD = d;
        }

        public void SetCoeffE(double e)
        {
            _coeffE = e;
        }

        public void SetCoeffF(double f)
        {
            _coeffF = f;
        }

        /// <summary>
        /// An invalid index makes RemoveAt throw; the exception is swallowed and reported as false.
        /// </summary>
        public bool RemoveInterpolationValueAt(int index)
        {
            try
            {
                _interpolationValues.RemoveAt(index);

                return true;
            }
            catch
            {
                return false;
            }     
        }

        public void ClearInterpolationValues()
        {
            _interpolationValues.Clear();
        }
        
        /// <summary>
        /// In table mode this finds the first point whose raw value is at least the reading and
        /// interpolates from the point before it; readings below the first point take its value and
        /// readings past the last take the last value, so nothing is extrapolated. With points (10,
        /// 0.0) and (20, 100.0), a reading of 15 gives 50.0, 5 gives 0.0 and 30 gives 100.0.
        /// </summary>
        public double ConvertRawToRealValue(int valueRaw)
        {
            if (_useFunction)
            {
                return CalculateFunction(valueRaw);
            }

            if (_interpolationValues.Count == 0)
            {
                // An empty table in table mode yields 0.
                return 0;
            }

            double result = 0;
            bool found = false;

            for (int i = 0; i < _interpolationValues.Count; i++)
            {
                if (valueRaw <= _interpolationValues.ElementAt(i).RawVoltage)
                {
                    result = i == 0 ? _interpolationValues.ElementAt(i).Value: Mapper.MapDouble(valueRaw, _interpolationValues.ElementAt(i - 1).RawVoltage, _interpolationValues.ElementAt(i).RawVoltage, _interpolationValues.ElementAt(i - 1).Value, _interpolationValues.ElementAt(i).Value);
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                result = _interpolationValues.ElementAt(_interpolationValues.Count - 1).Value;
            }

            return result;
        }

        //RawVoltage should be in range of [0,255]
        public double CalculateFunction(int rawVoltage)
        {
            const double maxVoltage = 5.0;
            // Dividing by 255.0 keeps the arithmetic in floating point; raw 51 becomes 51 / 255 *
            // 5 = 1.0 V.
            double voltage = (rawVoltage / 255.0) * maxVoltage; 

            return CalculateFunction(voltage);
        }

        //Voltage should be in range of [0.0,5.0]
        public double CalculateFunction(double voltage)
        {
            //f(x) = a*x^5 +b*x^4 + c*x^3 + d*x^2 + e*x + f

            return _coeffA*Math.Pow(voltage,5) + _coeffB*Math.Pow(voltage,4) + _coeffC*Math.Pow(voltage,3) + _coeffD* Math.Pow(voltage,2) + _coeffE*voltage + _coeffF;
        }

        public string GetMenuText()
        {
            // Produces text such as "Oil pressure [bar]".
            return $"{GetName()} [{GetUnit()}]";
        }

        public byte GetMinRawValue()
        {
            // Function mode and an empty table report the full 0..255 raw span; otherwise the
            // sorted table's first point is the lower bound.
            if (_useFunction || _interpolationValues.Count == 0)
            {
                return 0;
            }

            return _interpolationValues.ElementAt(0).RawVoltage;
        }

        public byte GetMaxRawValue()
        {
            if (_useFunction || _interpolationValues.Count == 0)
            {
                return 255;
            }

            return _interpolationValues.ElementAt(_interpolationValues.Count() - 1).RawVoltage;
        }
    }     

    /// <summary>
    /// A mutable class, so SetInterpolationValue can change a stored point's value through the
    /// reference SingleOrDefault returns.
    /// </summary>
    public class DataValuePair
    {
        public byte RawVoltage { get; set; }
        public double Value { get; set; }
    }
}
