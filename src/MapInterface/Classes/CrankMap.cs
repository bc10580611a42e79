/*
 * Extends MapBase with a crank-time table: a two-dimensional correction map over temperature rows
 * and ethanol-content columns, plus a one-column pulse-count table with one entry per temperature
 * row. The constructor fixes both axes, fills the correction map with 100, copies the caller's
 * pulse counts and then colours the main map. The pulse table has its own colours, pixel
 * coordinates and interpolation. CalculateCrankPulseMapCoordinates reads the grid layout, after
 * which GetCrankPulseMapPoint can place a live temperature on it.
 */
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace MapInterface.Classes
{
    public class CrankMap : MapBase
    {
        private byte _crankPulseMapMinAllowedValue;
        private byte _crankPulseMapMaxAllowedValue;
        /// <summary>
        /// _crankPulseMap, _coordCrankPulseMapTemperature and _colorCrankPulseMap each hold one
        /// entry per temperature row.
        /// </summary>
        private int[] _crankPulseMap;
        private int[] _coordCrankPulseMapTemperature;
        /// <summary>
        /// Horizontal pixel centre of the single pulse column, shared by every pulse marker.
        /// </summary>
        private int _coordCrankPulseMapX;
        private Color[] _colorCrankPulseMap;

        public CrankMap(Form1 parent,
            byte crankMapMinAllowedValue, byte crankMapMaxAllowedValue,
            byte crankPulseMapMinAllowedValue, byte crankPulseMapMaxAllowedValue,
            int[] pulseCounts)
        {
            this._parent = parent;
            this._mapMinAllowedValue = crankMapMinAllowedValue;
            this._mapMaxAllowedValue = crankMapMaxAllowedValue;
            this._crankPulseMapMinAllowedValue = crankPulseMapMinAllowedValue;
            this._crankPulseMapMaxAllowedValue = crankPulseMapMaxAllowedValue;

            // Both axes run upward, matching the ascending scale arrays below.
            _scaleYOrderHighToLow = false;
            _scaleXOrderHighToLow = false;

            // _scaleY holds 10 points and _scaleX holds 6, and the code indexes them up to
            // _mapSizeY and _mapSizeX, so these sizes must not exceed those counts.
            _mapSizeY = Settings.SIZE_STARTUP_TEMP;     // Temperature
            _mapSizeX = Settings.SIZE_STARTUP_ECONT;     // Ethanol

            _map = new int[_mapSizeY, _mapSizeX];
            _crankPulseMap = new int[_mapSizeY];

            _mapCoordY = new int[_mapSizeY];
            _mapCoordX = new int[_mapSizeX];

            _coordCrankPulseMapTemperature = new int[_mapSizeY];
            _coordCrankPulseMapX = 0;

            _mapColor = new Color[_mapSizeY, _mapSizeX];
            _colorCrankPulseMap = new Color[_mapSizeY];

            // Fixed axes: nothing in this class changes these points after construction.
            _scaleY = new int[] { -20, -15, -10, -5, 0, 5, 10, 15, 20, 50 };
            _scaleX = new int[] { 10, 30, 50, 65, 75, 85 };

            _useTextDecrementColor = true;
            // Every correction cell starts at this neutral value.
            _zeroCorrectionValue = 100;

            // pulseCounts must hold at least _mapSizeY values, and only the first _mapSizeY are
            // copied.
            GenerateDefaultMaps(pulseCounts);
            UpdateMapColors();
        }

        public void ResetMap(int[] pulseCounts)
        {
            // Resets both tables but leaves their colours, so callers recolour afterwards.
            GenerateDefaultMaps(pulseCounts);
        }

        private void GenerateDefaultMaps(int[] pulseCounts)
        {
            int ethIndex;
            int tempIndex;
            for (tempIndex = 0; tempIndex < _mapSizeY; tempIndex++)
            {
                for (ethIndex = 0; ethIndex < _mapSizeX; ethIndex++)
                {
                    _map[tempIndex, ethIndex] = _zeroCorrectionValue;
                }
            }

            for (tempIndex = 0; tempIndex < _mapSizeY; tempIndex++)
            {
                _crankPulseMap[tempIndex] = pulseCounts[tempIndex];
            }
        }

        public void UpdateCrankPulseMapColors(DataGridView grid = null)
        {
            int minMapValue = _crankPulseMap.Min();
            int maxMapValue = _crankPulseMap.Max();
            // Uses the same colouring as the main map, over the pulse table's own spread. The
            // midpoint is rounded half up: counts 4 and 9 give 6.5 + 0.5, which is 7. If all
            // counts are equal, every row gets the mid colour.
            int mapMidValue = (int)((minMapValue + maxMapValue) * 0.5 + 0.5);

            for (int tempIndex = 0; tempIndex < _mapSizeY; tempIndex++)
            {
                int mapValue = _crankPulseMap[tempIndex];
                if (mapValue == mapMidValue)
                {
                    _colorCrankPulseMap[tempIndex] = Color.FromArgb(255, _parent.Settings.FuelMap_color_mid);
                }
                else if (mapValue < mapMidValue)
                {
                    // Counts under the midpoint blend from the low colour toward mid, and counts
                    // over it blend from mid toward high, reusing the fuel-map colour settings.
                    byte r = (byte)Mapper.MapInt(mapValue, minMapValue, mapMidValue, _parent.Settings.FuelMap_color_low.R, _parent.Settings.FuelMap_color_mid.R);
                    byte g = (byte)Mapper.MapInt(mapValue, minMapValue, mapMidValue, _parent.Settings.FuelMap_color_low.G, _parent.Settings.FuelMap_color_mid.G);
                    byte b = (byte)Mapper.MapInt(mapValue, minMapValue, mapMidValue, _parent.Settings.FuelMap_color_low.B, _parent.Settings.FuelMap_color_mid.B);
                    _colorCrankPulseMap[tempIndex] = Color.FromArgb(r, g, b);
                }
                else if (mapValue > mapMidValue)
                {
                    byte r = (byte)Mapper.MapInt(mapValue, mapMidValue, maxMapValue, _parent.Settings.FuelMap_color_mid.R, _parent.Settings.FuelMap_color_high.R);
                    byte g = (byte)Mapper.MapInt(mapValue, mapMidValue, maxMapValue, _parent.Settings.FuelMap_color_mid.G, _parent.Settings.FuelMap_color_high.G);
                    byte b = (byte)Mapper.MapInt(mapValue, mapMidValue, maxMapValue, _parent.Settings.FuelMap_color_mid.B, _parent.Settings.FuelMap_color_high.B);
                    _colorCrankPulseMap[tempIndex] = Color.FromArgb(r, g, b);
                }
            }

            if (grid != null)
            {
                for (int tempIndex = 0; tempIndex < _mapSizeY; tempIndex++)
                {
                    // Column 0 with one row per temperature, since the pulse grid is a single
                    // column.
                    grid[0, tempIndex].Style.BackColor = _colorCrankPulseMap[tempIndex];
                }
            }
        }

        public byte GetCrankPulseMapMinAllowedValue()
        {
            return _crankPulseMapMinAllowedValue;
        }

        public byte GetCrankPulseMapMaxAllowedValue()
        {
            return _crankPulseMapMaxAllowedValue;
        }

        public int GetCrankPulseMapValue(int temperatureIndex)
        {
            return _crankPulseMap[temperatureIndex];
        }

        public void SetCrankPulseMapValue(int temperatureIndex, int value, DataGridView targetGrid = null)
        {
            // No check against the allowed pulse range here, and colours change only when
            // UpdateCrankPulseMapColors runs.
            _crankPulseMap[temperatureIndex] = value;
            if (targetGrid != null)
            {
                targetGrid[0, temperatureIndex].Value = value.ToString();
            }
        }

        public void CalculateCrankPulseMapCoordinates(DataGridView g)
        {
            // Records each row's vertical centre, so the grid must not have more rows than
            // _mapSizeY.
            for (int i = 0; i < g.RowCount; i++)
            {
                Rectangle r = g.GetRowDisplayRectangle(i, false);
                _coordCrankPulseMapTemperature[i] = r.Location.Y + r.Height / 2;
            }

            Rectangle ro = g.GetColumnDisplayRectangle(0, false);
            _coordCrankPulseMapX = ro.Location.X + ro.Width / 2;
        }

        public Point GetCrankPulseMapPoint(int temperature)
        {
            int i;
            Point Result = new Point();
            Result.X = _coordCrankPulseMapX;
            // Outside the scale the marker clamps to the first or last row. Between, Y is
            // interpolated between neighbouring row centres: 12 lies two fifths of the way from
            // the 10 row's centre to the 15 row's.
            if(temperature <= _scaleY[0])
            {
                Result.Y = _coordCrankPulseMapTemperature[0];
            }
            else if(temperature >= _scaleY[_mapSizeY - 1])
            {
                Result.Y = _coordCrankPulseMapTemperature[_mapSizeY - 1];
            }
            else
            {
                for (i = 1; i < _mapSizeY; i++)
                {
                    if (temperature <= _scaleY[i])
                    {
                        Result.Y = Mapper.MapInt(temperature, _scaleY[i - 1], _scaleY[i], _coordCrankPulseMapTemperature[i - 1], _coordCrankPulseMapTemperature[i]);
                        break;
                    }
                }
            }
            return Result;
        }

        public void InterpolateCrankPulses(int rowMin, int rowMax)
        {
            // Rewrites rows rowMin..rowMax onto the line between the two end counts, spaced by
            // temperature rather than row index, and the result stays an integer. With a
            // straight-line MapInt, rows at 0, 5 and 10 with end counts 10 and 20 give the middle
            // row 15.
            int valueMin = _crankPulseMap[rowMin];
            int valueMax = _crankPulseMap[rowMax];
            int scaleMin = _scaleY[rowMin];
            int scaleMax = _scaleY[rowMax];
            for (int i = rowMin; i <= rowMax; i++)
            {
                int scaleValue = _scaleY[i];
                _crankPulseMap[i] = Mapper.MapInt(scaleValue, scaleMin, scaleMax, valueMin, valueMax);
            }
        }

        public override string GetScaleXFormattedValue(int index)
        {
            // ElementAt throws ArgumentOutOfRangeException for an index outside the array.
            return _scaleX.ElementAt(index).ToString();
        }

        public override string GetScaleYFormattedValue(int index)
        {
            return _scaleY.ElementAt(index).ToString();
        }

        public override string GetScaleXUnitFormattedValue()
        {
            return "EC [vol-%]";
        }

        public override string GetScaleYUnitFormattedValue()
        {
            // Only the unit label follows the runtime Celsius setting, and the scale numbers come
            // back unchanged.
            if (_parent.SettingsRuntime.UseCelsius)
            {
                return "Temp [°C]";
            }
            else
            {
                return "Temp [°F]";
            }
        }
    }
}
