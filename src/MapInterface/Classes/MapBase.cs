/*
 * Holds a rectangular integer grid indexed by row and column, together with one scale array for
 * each axis, and ties it to a WinForms DataGridView. UpdateMapColors shades cells from the grid
 * values, and CalculateMapCoordinates records the on-screen pixel centre of each displayed row and
 * column. GetMapCoordinate then turns a live pair of axis readings into a point between those
 * centres. SetScaleX and SetScaleY replace an axis scale and can resample the grid onto it.
 * Interpolate fills a rectangle from its corner values. Subclasses supply the sizes, the arrays
 * and the text formatting.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MapInterface.Classes
{
    /// <summary>
    /// Derived classes must allocate _map, _mapColor, the scale arrays and the coordinate arrays to
    /// match _mapSizeY and _mapSizeX, because no member here allocates or resizes them.
    /// </summary>
    public abstract class MapBase
    {
        /// <summary>
        /// Source of the color settings used by UpdateMapColors and of the data channels used by
        /// the fine X lookup in GetMapCoordinate.
        /// </summary>
        protected Form1 _parent;
        protected int _mapSizeX;
        protected int _mapSizeY;
        /// <summary>
        /// Indexed as [y, x], meaning [row, column], throughout this class, and _mapColor uses the
        /// same order.
        /// </summary>
        protected int[,] _map;
        protected int _mapMinAllowedValue;
        protected int _mapMaxAllowedValue;
        protected int[] _scaleX;
        protected int[] _scaleY;
        protected int _scaleXMinAllowedValue;
        protected int _scaleXMaxAllowedValue;
        protected int _scaleYMinAllowedValue;
        protected int _scaleYMaxAllowedValue;
        /// <summary>
        /// Strict direction that SetScaleY demands of a new scale. It also selects the comparisons
        /// used when searching the Y scale.
        /// </summary>
        protected bool _scaleYOrderHighToLow;
        protected bool _scaleXOrderHighToLow;
        protected Color[,] _mapColor;
        /// <summary>
        /// Pixel centres of the grid columns and rows, filled by CalculateMapCoordinates;
        /// GetMapCoordinate reads them, so that method must run after the grid is laid out.
        /// </summary>
        protected int[] _mapCoordX;
        protected int[] _mapCoordY;

        protected bool _useTextDecrementColor;
        /// <summary>
        /// Threshold below which UpdateMapColors paints a cell's text red, when
        /// _useTextDecrementColor is set.
        /// </summary>
        protected int _zeroCorrectionValue;

        public abstract String GetScaleXFormattedValue(int index);
        public abstract String GetScaleYFormattedValue(int index);
        public abstract String GetScaleXUnitFormattedValue();
        public abstract String GetScaleYUnitFormattedValue();

        /// <summary>
        /// Colors come from the actual data range, not from the allowed range. The midpoint rounds
        /// half up, so min 10 and max 21 give (31*0.5+0.5)=16. Values below the midpoint take a
        /// color built from the low and mid settings, and values above it from the mid and high
        /// settings. When every cell holds the same value, min, mid and max are all equal, so every
        /// cell gets the mid color. Cell styles are updated only when a grid is passed.
        /// </summary>
        public void UpdateMapColors(DataGridView grid = null)
        {
            int minValue = _map.Cast<int>().Min();
            int maxValue = _map.Cast<int>().Max();

            int midValue = (int) ((minValue + maxValue)*0.5 + 0.5);

            for (int m = 0; m < _mapSizeY; m++)
            {
                for (int n = 0; n < _mapSizeX; n++)
                {
                    int v = _map[m, n];
                    // FromArgb(255, ...) forces full opacity on the configured mid color. The two
                    // branches below build opaque colors from separate R, G and B channels.
                    if (v == midValue) _mapColor[m, n] = Color.FromArgb(255, _parent.Settings.FuelMap_color_mid);

                    if (v < midValue)
                    {
                        byte red = (byte)Mapper.MapInt(v, minValue, midValue, _parent.Settings.FuelMap_color_low.R, _parent.Settings.FuelMap_color_mid.R);
                        byte grn = (byte)Mapper.MapInt(v, minValue, midValue, _parent.Settings.FuelMap_color_low.G, _parent.Settings.FuelMap_color_mid.G);
                        byte blu = (byte)Mapper.MapInt(v, minValue, midValue, _parent.Settings.FuelMap_color_low.B, _parent.Settings.FuelMap_color_mid.B);
                        _mapColor[m, n] = Color.FromArgb(red, grn, blu);
                    }
                    else if (v > midValue)
                    {
                        byte red = (byte)Mapper.MapInt(v, midValue, maxValue, _parent.Settings.FuelMap_color_mid.R, _parent.Settings.FuelMap_color_high.R);
                        byte grn = (byte)Mapper.MapInt(v, midValue, maxValue, _parent.Settings.FuelMap_color_mid.G, _parent.Settings.FuelMap_color_high.G);
                        byte blu = (byte)Mapper.MapInt(v, midValue, maxValue, _parent.Settings.FuelMap_color_mid.B, _parent.Settings.FuelMap_color_high.B);
                        _mapColor[m, n] = Color.FromArgb(red, grn, blu);
                    }

                }
            }
            if (grid != null)
            {
                for (int m = 0; m < _mapSizeY; m++)
                {
                    for (int n = 0; n < _mapSizeX; n++)
                    {
                        // The DataGridView indexer takes [column, row], hence [n, m] here against
                        // [m, n] for the arrays.
                        grid[n, m].Style.BackColor = _mapColor[m, n];
                        if (_useTextDecrementColor)
                        {
                            grid[n, m].Style.ForeColor = (_map[m, n] < _zeroCorrectionValue) ? Color.Red : Color.Black;
                        }
                    }
                }
            }
        }

        public int GetMapSizeX()
        {
            return _mapSizeX;
        }

        public int GetMapSizeY()
        {
            return _mapSizeY;
        }

        public int GetMapMinValue()
        {
            return _map.Cast<int>().Min();
        }

        public int GetMapMaxValue()
        {
            return _map.Cast<int>().Max();
        }

        /// <summary>
        /// Unlike the midpoint in UpdateMapColors, this uses the allowed limits, not the current
        /// data, and keeps the half: limits of 0 and 255 give 127.5.
        /// </summary>
        public double GetMapMidValue()
        {
            return (_mapMinAllowedValue + _mapMaxAllowedValue)/2.0;
        } 


        public int GetMapValue(int y, int x)
        {
            return _map[y, x];
        }

        public void SetMapValue(int y, int x, int value)
        {
            _map[y, x] = value;
        }

        public Color GetMapColor(int y, int x)
        {
            return _mapColor[y, x];
        }

        public int GetScaleXRawValue(int index)
        {
            return _scaleX[index];
        }

        public int GetScaleYRawValue(int index)
        {
            return _scaleY[index];
        }

        /// <summary>
        /// Returns false and changes nothing when the length differs from the row count or the
        /// values are not strictly ordered in the configured direction. Equal neighbours are
        /// rejected too. With interpolate false, only the scale labels change and the grid values
        /// stay on their rows. With interpolate true, the grid is resampled so that each new scale
        /// value gets the values the old table gave at that point.
        /// </summary>
        public bool SetScaleY(int[] newScale, bool interpolate)
        {

            if (newScale.Length != _mapSizeY)
            {
                return false;
            }

            for (int i = 1; i < newScale.Length; i++)
            {
                if (_scaleYOrderHighToLow)
                {
                    if (newScale[i-1] <= newScale[i]) return false;
                }
                else
                {
                    if (newScale[i-1] >= newScale[i]) return false;
                }

            }

            if (!interpolate) // when interpolate = true, then keep old map and recalculate it on new load scale values
            {
                for (int i = 0; i < _mapSizeY; i++)
                {
                    _scaleY[i] = newScale[i];
                }
                return true;
            }
            else
            {
                // Resampled rows go into a separate array, because reading from _map while
                // overwriting it would feed already-changed rows into later calculations.
                int[,] newMap = new int[_mapSizeY, _mapSizeX];
                for (int y = 0; y < _mapSizeY; y++)
                {
                    for (int x = 0; x < _mapSizeX; x++)
                    {
                        newMap[y,x] = 0;
                    }
                }
                for (int newValRow = 0; newValRow < _mapSizeY; newValRow++)
                {
                    int nv = newScale[newValRow];
                    bool newValIsDone = false;
                    for (int scaleRow = 0; scaleRow < _mapSizeY; scaleRow++)
                    {
                        // Finds the first old entry that the new value reaches. For an ascending
                        // old scale [0, 50, 100] and a new value of 75, entries 0 and 50 fail and
                        // entry 100 matches at scaleRow 2. Rows 1 and 2 are then passed to MapInt
                        // with the bounds 50 and 100.
                        if (_scaleYOrderHighToLow ? nv >= _scaleY[scaleRow] : nv <= _scaleY[scaleRow])
                        {
                            // A new value at or before the first old entry copies row 0 unchanged,
                            // so values outside the old range are clamped rather than
                            // extrapolated.
                            if (scaleRow == 0)
                            {
                                for (int newMapCol = 0; newMapCol < _mapSizeX; newMapCol++)
                                {
                                    newMap[newValRow, newMapCol] = _map[0, newMapCol];
                                }
                            }
                            else
                            {
                                
                                for (int newMapCol = 0; newMapCol < _mapSizeX; newMapCol++)
                                {
                                    newMap[newValRow, newMapCol] = Mapper.MapInt(nv, _scaleY[scaleRow - 1], _scaleY[scaleRow], _map[scaleRow - 1, newMapCol], _map[scaleRow, newMapCol]);         
                                }
                            }
                            newValIsDone = true;
                            break;
                        }
                    }
                    // No old entry was reached, so the value lies beyond the end of the old scale
                    // and takes the last row, for example 120 against [0, 50, 100].
                    if (!newValIsDone)
                    {
                        for (int newMapCol = 0; newMapCol < _mapSizeX; newMapCol++)
                        {
                            newMap[newValRow, newMapCol] = (_map[_mapSizeY - 1, newMapCol]);
                        }
                    }
                }
                // The scale and the grid are committed together only after every row has been
                // computed from the old scale.
                for (int y = 0; y < _mapSizeY; y++)
                {
                    _scaleY[y] = newScale[y];
                    for (int x = 0; x < _mapSizeX; x++)
                    {
                        _map[y, x] = newMap[y,x];
                    }
                }
                return true;
            }


        }

        /// <summary>
        /// Mirrors SetScaleY along columns. The new values must number _mapSizeX and be strictly
        /// ordered in the _scaleXOrderHighToLow direction. Otherwise the method returns false and
        /// nothing changes. Values outside the old scale copy the first or last column.
        /// </summary>
        public bool SetScaleX(int[] newScale, bool interpolate)
        {

            if (newScale.Length != _mapSizeX)
            {
                return false;
            }

            for (int i = 1; i < newScale.Length; i++)
            {
                if (_scaleXOrderHighToLow)
                {
                    if (newScale[i-1] <= newScale[i]) return false;
                }
                else
                {
                    if (newScale[i-1] >= newScale[i]) return false;
                }

            }

            if (!interpolate)
            {
                for (int j = 0; j < _mapSizeX; j++)
                {
                    _scaleX[j] = newScale[j];
                }
                return true;
            }
            else
            {
                int[,] newMap = new int[_mapSizeY,_mapSizeX];
                for (int y = 0; y < _mapSizeY; y++)
                {
                    for (int x = 0; x < _mapSizeX; x++)
                    {
                        newMap[y,x] = 0;
                    }
                }
                for (int newValCol = 0; newValCol < _mapSizeX; newValCol++)
                {
                    int nv = newScale[newValCol];
                    bool newValIsDone = false;
                    for (int scaleCol = 0; scaleCol < _mapSizeX; scaleCol++)
                    {
                        if (_scaleXOrderHighToLow ? nv >= _scaleX[scaleCol] : nv <= _scaleX[scaleCol])
                        {
                            if (scaleCol == 0)
                            {
                                for (int newMapRow = 0; newMapRow < _mapSizeY; newMapRow++)
                                {
                                    newMap[newMapRow, newValCol] = _map[newMapRow, 0];
                                }
                            }
                            else
                            {
                                
                                for (int newMapRow = 0; newMapRow < _mapSizeY; newMapRow++)
                                {
                                    newMap[newMapRow, newValCol] = Mapper.MapInt(nv, _scaleX[scaleCol - 1], _scaleX[scaleCol], _map[newMapRow, scaleCol - 1], _map[newMapRow, scaleCol]);
                                }
                            }
                            newValIsDone = true;
                            break;
                        }
                    }
                    if (!newValIsDone)
                    {
                        for (int newMapRow = 0; newMapRow < _mapSizeY; newMapRow++)
                        {
                            newMap[newMapRow, newValCol] = (_map[newMapRow, _mapSizeX - 1]);
                        }
                    }
                }
                for (int x = 0; x < _mapSizeX; x++)
                {
                    _scaleX[x] = newScale[x];
                    for (int y = 0; y < _mapSizeY; y++)
                    {
                        _map[y, x] = newMap[y,x];
                    }
                }
                return true;
            }


        }

        /// <summary>
        /// Stores the pixel centre of each column and row, for example a column at X 40 with width
        /// 30 gives 55. The coordinate arrays must be at least as long as the grid's column and row
        /// counts. Call this again whenever the grid layout or scrolling changes.
        /// </summary>
        public void CalculateMapCoordinates(DataGridView g)
        {
            for (int i = 0; i < g.ColumnCount; i++)
            {
                Rectangle r = g.GetColumnDisplayRectangle(i, false);
                _mapCoordX[i] = r.Location.X + (r.Width/2);
            }
            for (int i = 0; i < g.RowCount; i++)
            {
                Rectangle r = g.GetRowDisplayRectangle(i, false);
                _mapCoordY[i] = r.Location.Y + (r.Height/2);
            }
        }

        /// <summary>
        /// function calculates x and y coordinates (for real time checking pointer position
        /// </summary>
        public Point GetMapCoordinate(int valueRawY, int valueRawX, bool fineX = false , int?  xDataChannel = null)
        {
            // Readings outside either scale clamp to the first or last centre. Inside the scale,
            // the reading and its bracketing scale entries are passed to MapInt with the two
            // neighbouring pixel centres.
            Point p = new Point();

            if (!_scaleYOrderHighToLow)
            {
                if (valueRawY <= _scaleY[0])
                {
                    p.Y = _mapCoordY[0];
                }
                else if (valueRawY >= _scaleY[_mapSizeY-1])
                {
                    p.Y = _mapCoordY[_mapSizeY - 1];
                }
                else
                {
                    for (int i = 1; i < _mapSizeY; i++)
                    {
                        if (valueRawY <= _scaleY[i])
                        {
                            p.Y = Mapper.MapInt(valueRawY, _scaleY[i-1], _scaleY[i], _mapCoordY[i-1], _mapCoordY[i]);
                            break;
                        }
                    }
                }
            }
            else
            {
                // For a descending scale, each comparison is reversed. With [100, 50, 0] and a
                // reading of 70, neither edge test matches, and the loop stops at i=1 because 70 >
                // 50. The bracket 100..50 is used.
                if (valueRawY >= _scaleY[0])
                {
                    p.Y = _mapCoordY[0];
                }
                else if (valueRawY <= _scaleY[_mapSizeY - 1])
                {
                    p.Y = _mapCoordY[_mapSizeY - 1];
                }
                else
                {
                    for (int i = 1; i < _mapSizeY; i++)
                    {
                        if (valueRawY > _scaleY[i])
                        {
                            p.Y = Mapper.MapInt(valueRawY, _scaleY[i-1], _scaleY[i], _mapCoordY[i - 1], _mapCoordY[i]);
                            break;
                        }
                    }
                }
            }

            // Both X branches compare against the scale as if it ascends, whatever
            // _scaleXOrderHighToLow holds.
            if (!fineX)
            {
                if (valueRawX <= _scaleX[0])
                {
                    p.X = _mapCoordX[0];
                }
                else if (valueRawX >= _scaleX[_mapSizeX-1])
                {
                    p.X = _mapCoordX[_mapSizeX - 1];
                }
                else
                {
                    for (int i = 1; i < _mapSizeX; i++)
                    {
                        if (valueRawX <= _scaleX[i])
                        {
                            p.X = Mapper.MapInt(valueRawX, _scaleX[i-1], _scaleX[i], _mapCoordX[i-1], _mapCoordX[i]);
                            break;
                        }
                    }
                }
            }
            else
            {
                // In fine mode the reading is compared against scale entries converted through the
                // given data channel rather than raw entries, so xDataChannel must be supplied.
                // Calling .Value on a null int? throws InvalidOperationException.
                var channel = _parent.DataChannels[xDataChannel.Value];
                if (valueRawX <= channel.ConvertRawToReal(_scaleX[0]))
                {
                    p.X = _mapCoordX[0];
                }
                else if (valueRawX >= channel.ConvertRawToReal(_scaleX[_mapSizeX-1]))
                {
                    p.X = _mapCoordX[_mapSizeX - 1];
                }
                else
                {
                    for (int i = 1; i < _mapSizeX; i++)
                    {
                        if (valueRawX <= channel.ConvertRawToReal(_scaleX[i]))
                        {
                            // The converted bounds are truncated to int before mapping.
                            p.X = Mapper.MapInt(valueRawX, (int) channel.ConvertRawToReal(_scaleX[i-1]), (int) channel.ConvertRawToReal(_scaleX[i]), _mapCoordX[i-1], _mapCoordX[i]);
                            break;
                        }
                    }
                }
            }

            return p;
        }
        public int GetMapMinAllowedValue()
        {
            return _mapMinAllowedValue;
        }

        public int GetMapMaxAllowedValue()
        {
            return _mapMaxAllowedValue;
        }

        public int GetScaleXMinAllowedValue()
        {
            return _scaleXMinAllowedValue;
        }

        public int GetScaleXMaxAllowedValue()
        {
            return _scaleXMaxAllowedValue;
        }

        public int GetScaleYMinAllowedValue()
        {
            return _scaleYMinAllowedValue;
        }

        public int GetScaleYMaxAllowedValue()
        {
            return _scaleYMaxAllowedValue;
        }

        /// <summary>
        /// Rewrites every cell in the inclusive rectangle, corners included. Each cell comes from
        /// the four corner values, weighted by the cell's scale positions rather than by its index,
        /// so unevenly spaced scales give unevenly spaced values. For each cell the left and right
        /// edges are first mapped along Y, and the two results are then mapped along X.
        /// </summary>
        public void Interpolate(int colMin, int rowMin, int colMax, int rowMax)
        {
            //get tables for interpolation
            int topLeft = _map[rowMin, colMin];
            // The corners are read before the loop, because the loop overwrites these same cells
            // and later cells must still see the original corner values.
            int topRight = _map[rowMin, colMax];
            int bottomLeft = _map[rowMax, colMin];
            int bottomRight = _map[rowMax, colMax];

            for (int col = colMin; col <= colMax;col ++)
            {
                for (int row = rowMin; row <= rowMax; row++)
                {
                    int yMin = _scaleY[rowMin];
                    int yMax = _scaleY[rowMax];
                    int yVal = _scaleY[row];
                    // If yMin equals yMax or xMin equals xMax, MapInt receives an empty range.
                    // That happens when rowMin equals rowMax, colMin equals colMax, or the scale
                    // repeats a value.
                    int v1 = Mapper.MapInt(yVal, yMin, yMax, topLeft, bottomLeft);
                    int v2 = Mapper.MapInt(yVal, yMin, yMax, topRight, bottomRight);
                    int xMin = _scaleX[colMin];
                    int xMax = _scaleX[colMax];
                    int xVal = _scaleX[col];
                    _map[row, col] = Mapper.MapInt(xVal, xMin, xMax, v1, v2);
                }
            }
        }
    }
}
