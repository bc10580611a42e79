/*
 * Defines a fuel correction map as a MapBase grid, with RPM along X and engine load along Y, sized
 * by the caller and filled with defaults on construction. Cells and scales stay raw integers, and
 * labels are made on demand. RPM labels come from the supplied RpmConverter. Load labels come from
 * whichever analog input the parent's settings select for the fuel map, looked up again on every
 * call. With no matching input, load labels fall back to raw numbers and the unit "RAW".
 */
using System;
using System.Linq;


namespace MapInterface.Classes
{
    public class FuelMap : MapBase
    {
        private readonly RpmConverter _rpmConverter;

        public FuelMap(Form1 parent, int sizeLoad, int sizeRpm, int rpmScaleMinAllowedValue, int rpmScaleMaxAllowedValue, int loadScaleMinAllowedValue, int loadScaleMaxAllowedValue, int mapMinAllowedValue, int mapMaxAllowedValue, RpmConverter rawToRpmConverter)
        {
            _parent = parent;
            _scaleXMinAllowedValue = rpmScaleMinAllowedValue;
            _scaleXMaxAllowedValue = rpmScaleMaxAllowedValue;
            _scaleYMinAllowedValue = loadScaleMinAllowedValue;
            _scaleYMaxAllowedValue = loadScaleMaxAllowedValue;
            _mapMinAllowedValue = mapMinAllowedValue;
            _mapMaxAllowedValue = mapMaxAllowedValue;
            // Load scale values are stored descending (see GenerateDefaultMap) and RPM ascending.
            _scaleYOrderHighToLow = true;
            _scaleXOrderHighToLow = false;


            _mapSizeY = sizeLoad;
            _mapSizeX = sizeRpm;
            _map = new int[_mapSizeY, _mapSizeX];
            _scaleY = new int[_mapSizeY];
            _scaleX = new int[_mapSizeX];
            _mapCoordY = new int[_mapSizeY];
            _mapCoordX = new int[_mapSizeX];
            _mapColor = new System.Drawing.Color[_mapSizeY, _mapSizeX];
            _useTextDecrementColor = true;
            // Every cell of the default map is filled with this value.
            _zeroCorrectionValue = 100;
            // Defaults are generated before UpdateMapColors, so the first colors come from the
            // default cell values.
            GenerateDefaultMap();
            UpdateMapColors();
            _rpmConverter = rawToRpmConverter;
        }

        #region functions connected to default values

        public void ResetMap()
        {
            GenerateDefaultMap();
        }

        private void GenerateDefaultMap()
        {
            for (int i = _mapSizeY - 1; i >= 0; --i)
            {
                // After mapping, the first load entry is overwritten with 255.
                _scaleY[i] = Mapper.MapInt(i, 0, (_mapSizeY - 1), 250, 0);
                if (i == 0) _scaleY[i] = 255;
            }
            for (int i = 0; i < _mapSizeX; i++)
            {
                // The RPM scale is raw steps of 10 (0, 10, 20, ...); the converter turns these
                // into the displayed RPM.
                _scaleX[i] = i*10;
            }

            for (int y = 0; y < _mapSizeY; ++y)
            {
                for (int x = 0; x < _mapSizeX; x++)
                {
                    _map[y, x] = _zeroCorrectionValue;
                }
            }
        }

        #endregion

        public String GetLoadSensorValue(int index)
        {
            // SingleOrDefault throws if more than one input has the configured id; finding none
            // gives the raw fallback.
            var sensor = _parent.AnalogInputs.SingleOrDefault(x => x.GetId() == _parent.Settings.FuelMap_analogInput_id);
            return (sensor == null) ? _scaleY[index].ToString() : sensor.GetFormattedValueString(_scaleY[index]);
        }

        public String GetRpmValueString(int index)
        {
            return _rpmConverter.GetRealValueString(_scaleX[index], true);
        }

        public String ConvertRawToRpmValueString(int valueRaw)
        {
            return _rpmConverter.GetRealValueString(valueRaw, true);
        }

        public String ConvertRawToSensorValueString(byte rawValue)
        {
            var sensor = _parent.AnalogInputs.SingleOrDefault(x => x.GetId() == _parent.Settings.FuelMap_analogInput_id);
            if (sensor == null) return rawValue.ToString();
            // Formats the same way as AnalogInput.GetFormattedValueString, for a byte reading.
            return sensor.ConvertRawToRealValue(rawValue).ToString(sensor.GetValueFormatter()).Replace(',', '.');
        }

        public String GetLoadUnit()
        {
            var sensor = _parent.AnalogInputs.SingleOrDefault(x => x.GetId() == _parent.Settings.FuelMap_analogInput_id);
            return (sensor == null) ? "RAW" : sensor.GetUnit();
        }

        public override String GetScaleXFormattedValue(int index)
        {
            // On this array ElementAt works like the indexer, so an index outside the scale
            // throws.
            return ConvertRawToRpmValueString(_scaleX.ElementAt(index));
        }

        public override String GetScaleYFormattedValue(int index)
        {
            return GetLoadSensorValue(index);
        }

        public override String GetScaleXUnitFormattedValue()
        {
            return "RPM";
        }

        public override String GetScaleYUnitFormattedValue()
        {
            return String.Format("Load [{0}]", GetLoadUnit());
        }
    }
}
