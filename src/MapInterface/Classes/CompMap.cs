/*
 * Holds a one-row correction table: an ascending scale of raw input values, one value per scale
 * point and one colour per cell, all in arrays whose length is fixed at construction. The
 * constructor fills a default table and colours it. Callers then edit it through SetMapValue,
 * SetScale and Interpolate and redraw it with UpdateColors, passing the DataGridView whose row 0
 * shows the table. CalculateMapCoordinates records column centre pixels from that grid and has to
 * run before GetMapPoint, which turns a live raw value into a marker position. Scale labels are
 * formatted by the analog input whose id is in the parent's settings, or shown as plain raw
 * numbers if there is no such input.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MapInterface.Classes
{
    public class CompMap
    {
        private Form1 _parent;
        private byte _scaleMinAllowedValue;
        private byte _scaleMaxAllowedValue;
        private int _mapMinAllowedValue;
        private int _mapMaxAllowedValue;
        private int _size;
        /// <summary>
        /// _map, _scale, _coordX and _color are parallel arrays indexed by column, each _size
        /// entries long.
        /// </summary>
        private int[] _map;
        private int[] _scale;
        private int[] _coordX;
        /// <summary>
        /// Pixel centre of grid row 0, shared by every marker position.
        /// </summary>
        private int _coordY;
        private Color[] _color;
        /// <summary>
        /// When true, SetScale without interpolation labels the columns with raw scale numbers
        /// instead of sensor values.
        /// </summary>
        private bool _rawValuesOnScale;

        /// <summary>
        /// size is a byte, so a table holds at most 255 columns. The allowed minimum and maximum
        /// values are only stored here and handed back by the getters.
        /// </summary>
        public CompMap(Form1 parent, byte size, byte minScaleAllowedValue, byte maxScaleAllowedValue, int minMapAllowedValue, int mapMaxAllowedValue, bool rawValuesOnScale)
        {
            _parent = parent;
            _scaleMinAllowedValue = minScaleAllowedValue;
            _scaleMaxAllowedValue = maxScaleAllowedValue;
            _mapMinAllowedValue = minMapAllowedValue;
            _mapMaxAllowedValue = mapMaxAllowedValue;
            _size = size;
            _map = new int[_size];
            _scale = new int[_size];
            _coordX = new int[_size];
            _coordY = 0;
            _color = new Color[_size];
            _rawValuesOnScale = rawValuesOnScale;

            GenerateDefaultMap();
            UpdateColors();
        }

        public void ResetMap()
        {
            // Rewrites the scale and the values but leaves _color as it was, so callers recolour
            // with UpdateColors.
            GenerateDefaultMap();
        }

        private void GenerateDefaultMap()
        {
            byte index;
            for (index = 0; index < _size; index++)
            {
                // Spreads the scale evenly from the minimum to the maximum allowed value. For
                // example, size 5 over 0..200 gives points 0, 50, 100, 150 and 200 with a
                // straight-line MapInt.
                _scale[index] = Mapper.MapInt(index, 0, _size - 1, _scaleMinAllowedValue, _scaleMaxAllowedValue);
            }

            for (index = 0; index < _size; index++)
            {
                // 100 is the neutral default, and UpdateColors paints values below it red.
                _map[index] = 100;
            }
        }

        public void UpdateColors(DataGridView grid = null)
        {
            // Colours follow the current spread of values, not the allowed limits, so a cell can
            // change colour when another cell is edited.
            int minMapValue = _map.Min();
            int maxMapValue = _map.Max();
            // Midpoint rounded half up: minimum 80 and maximum 121 give 100.5 + 0.5, which is 101.
            // When all values are equal, as after GenerateDefaultMap, every cell equals the
            // midpoint and gets the mid colour.
            int mapMidValue = (int)((minMapValue + maxMapValue) * 0.5 + 0.5);

            int index;
            for (index = 0; index < _size; index++)
            {
                int mapValue = _map[index];
                if (mapValue == mapMidValue)
                {
                    // FromArgb(255, colour) makes the mid colour fully opaque.
                    _color[index] = Color.FromArgb(255, _parent.Settings.FuelMap_color_mid);
                }
                else if (mapValue < mapMidValue)
                {
                    // Below the midpoint each channel runs from the low colour at the minimum to
                    // the mid colour at the midpoint. Above it, each channel runs from mid to the
                    // high colour at the maximum.
                    byte r = (byte)Mapper.MapInt(mapValue, minMapValue, mapMidValue, _parent.Settings.FuelMap_color_low.R, _parent.Settings.FuelMap_color_mid.R);
                    byte g = (byte)Mapper.MapInt(mapValue, minMapValue, mapMidValue, _parent.Settings.FuelMap_color_low.G, _parent.Settings.FuelMap_color_mid.G);
                    byte b = (byte)Mapper.MapInt(mapValue, minMapValue, mapMidValue, _parent.Settings.FuelMap_color_low.B, _parent.Settings.FuelMap_color_mid.B);
                    _color[index] = Color.FromArgb(r, g, b);
                }
                else if (mapValue > mapMidValue)
                {
                    byte r = (byte)Mapper.MapInt(mapValue, mapMidValue, maxMapValue, _parent.Settings.FuelMap_color_mid.R, _parent.Settings.FuelMap_color_high.R);
                    byte g = (byte)Mapper.MapInt(mapValue, mapMidValue, maxMapValue, _parent.Settings.FuelMap_color_mid.G, _parent.Settings.FuelMap_color_high.G);
                    byte b = (byte)Mapper.MapInt(mapValue, mapMidValue, maxMapValue, _parent.Settings.FuelMap_color_mid.B, _parent.Settings.FuelMap_color_high.B);
                    _color[index] = Color.FromArgb(r, g, b);
                }
            }

            if (grid != null)
            {
                for (index = 0; index < _size; index++)
                {
                    // Column i of row 0, so the grid must hold the table as a single row of at
                    // least _size columns.
                    grid[index, 0].Style.BackColor = _color[index];
                    grid[index, 0].Style.ForeColor = (_map[index] < 100 ? Color.Red : Color.Black);
                }
            }
        }

        public int Size()
        {
            return _size;
        }

        public int GetScaleRawValue(int index)
        {
            return _scale[index];
        }

        public string GetScaleSensorValue(int index)
        {
            // SingleOrDefault throws if more than one analog input shares the configured id. If
            // none matches, the raw scale number is shown.
            AnalogInput ai = _parent.AnalogInputs.SingleOrDefault(x => x.GetId() == _parent.Settings.CompMap_analogInput_id);
            if (ai != null)
            {
                return ai.GetFormattedValueString(_scale[index]);
            }
            else
            {
                return _scale[index].ToString();
            }
        }

        public string ConvertRawToSensorValueString(int valueRaw)
        {
            AnalogInput ai = _parent.AnalogInputs.SingleOrDefault(x => x.GetId() == _parent.Settings.CompMap_analogInput_id);
            if (ai == null)
            {
                return valueRaw.ToString();
            }
            // Commas become dots, so the label reads the same whatever the culture's decimal
            // separator.
            return ai.ConvertRawToRealValue(valueRaw).ToString(ai.GetValueFormatter()).Replace(',', '.');
        }

        public string GetScaleUnit()
        {
            AnalogInput ai = _parent.AnalogInputs.SingleOrDefault(x => x.GetId() == _parent.Settings.CompMap_analogInput_id);
            if (ai != null)
            {
                return ai.GetUnit();
            }
            return "RAW";
        }

        public int GetMapValue(int index)
        {
            return _map[index];
        }

        public bool SetScale(int[] newScale, bool interpolate, DataGridView targetGrid = null)
        {
            // The new scale must have exactly _size points and rise strictly. Any failure returns
            // false before anything is changed.
            if (newScale.Length != _size)
            {
                return false;
            }

            for (int i = 1; i < newScale.Length; i++)
            {
                if (newScale[i - 1] >= newScale[i])
                {
                    return false;
                }
            }

            // Without interpolation only the scale points move, and each column keeps its old
            // value.
            if (!interpolate)
            {
                for (int i = 0; i < _size; i++)
                {
                    _scale[i] = newScale[i];
                    if (targetGrid != null)
                    {
                        targetGrid.Columns[i].HeaderText = _rawValuesOnScale ? _scale[i].ToString() : GetScaleSensorValue(i);
                    }
                }
                return true;
            }

            int[] newMap = new int[_size];
            for (int i = 0; i < _size; i++) { newMap[i] = 0; }


            // With interpolation, each new scale point reads the old curve at its position, so the
            // table keeps its shape over the new axis. Example: old scale 10, 20, 30 with values
            // 100, 110, 120 and a new point 15. k = 1 is the first old point at or above 15,
            // giving MapInt(15, 10, 20, 100, 110), which is 105 for a straight-line map.
            for (int i = 0; i < _size; i++)
            {
                int value = newScale[i];
                bool found = false;
                for (int k = 0; k < _size; k++)
                {
                    if (value <= _scale[k])
                    {
                        // At or below the first old point the first value is copied. Above the
                        // last old point the flag stays false and the last value is copied.
                        if (k == 0)
                        {
                            newMap[i] = _map[0];
                        }
                        else
                        {
                            newMap[i] = Mapper.MapInt(value, _scale[k - 1], _scale[k], _map[k - 1], _map[k]);
                        }
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    newMap[i] = _map[_size - 1];
                }
            }

            // Scale and values are written only after every new value has been computed, because
            // the loop above still reads the old _scale and _map.
            for (int i = 0; i < _size; i++)
            {
                _scale[i] = newScale[i];
                if (targetGrid != null)
                {
                    targetGrid.Columns[i].HeaderText = ConvertRawToSensorValueString(_scale[i]);
                }

                _map[i] = newMap[i];
            }

            return true;
        }

        public void SetMapValue(int index, int value, DataGridView targetGrid = null)
        {
            // No check against the allowed minimum and maximum, and colours are not refreshed
            // here.
            _map[index] = value;
            if (targetGrid != null)
            {
                targetGrid[index, 0].Value = value.ToString();
            }
        }

        public void CalculateMapCoordinates(DataGridView g)
        {
            // Stores the horizontal centre of each displayed column. _coordX has _size entries, so
            // the grid must not have more columns than that.
            for (int i = 0; i < g.ColumnCount; i++)
            {
                Rectangle r = g.GetColumnDisplayRectangle(i, false);
                _coordX[i] = r.Location.X + r.Width / 2;
            }

            Rectangle ro = g.GetRowDisplayRectangle(0, false);
            _coordY = ro.Location.Y + ro.Height / 2;
        }

        /// <summary>
        /// value is a byte, so only raw readings 0..255 can be placed. Below the first scale point
        /// the marker sits on the first column and above the last on the last column. Between them,
        /// X is interpolated between the neighbouring column centres: scale points 50 and 100 at x
        /// 40 and 90 put value 75 at x 65.
        /// </summary>
        public Point GetMapPoint(byte value)
        {
            byte i;
            Point Result = new Point();

            Result.Y = _coordY;

            if (value <= _scale[0])
            {
                Result.X = _coordX[0];
            }
            else
            if (value >= _scale[_size - 1])
            {
                Result.X = _coordX[_size - 1];
            }
            else
            {
                for (i = 1; i < _size; i++)
                {
                    if (value <= _scale[i])
                    {
                        Result.X = Mapper.MapInt(value, _scale[i - 1], _scale[i], _coordX[i - 1], _coordX[i]);
                        break;
                    }
                }
            }
            return Result;
        }

        public int GetMapMinAllowedValue()
        {
            return _mapMinAllowedValue;
        }

        public int GetMapMaxAllowedValue()
        {
            return _mapMaxAllowedValue;
        }
        public byte GetScaleMinAllowedValue()
        {
            return _scaleMinAllowedValue;
        }

        public byte GetScaleMaxAllowedValue()
        {
            return _scaleMaxAllowedValue;
        }

        public void Interpolate(int colMin, int colMax)
        {
            // Rewrites columns colMin..colMax onto the straight line between the two end values,
            // spaced by each column's scale value rather than its index, and the ends keep their
            // values. With a straight-line MapDouble, scale 10, 20, 40 and end values 100 and 130
            // give column 1 the value 110. The (int) cast truncates fractions.
            double valueMin = _map[colMin];
            double valueMax = _map[colMax];
            double scaleMin = _scale[colMin];
            double scaleMax = _scale[colMax];
            for (int i = colMin; i <= colMax; i++)
            {
                double scaleValue = _scale[i];
                _map[i] = (int)Mapper.MapDouble(scaleValue, scaleMin, scaleMax, valueMin, valueMax);
            }
        }
    }
}
