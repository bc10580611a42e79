/*
 * Holds one set of settings for the map interface (fuel map, gauge, text and indicator colors,
 * analog input ids, 3D view flags, sensor filenames, logging and display channel choices, vehicle
 * description text, RPM mode and device id) together with the defaults they fall back to. A new
 * instance either takes every default through ResetDefault or copies another instance, building
 * new arrays so the two instances do not share them. The Parse methods turn text read from a tune
 * file into checked values: numbers are clamped to a range, scale lists are kept in rising or
 * falling order, and anything that will not parse falls back to a default. Most of them return the
 * value for the caller to store. ParseLoggingDataChannels and ParseDataVisualSlot instead write
 * straight into the existing arrays, so those arrays must already be allocated, which both
 * construction paths do.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MapInterface.Classes
{
    public class Settings
    {

        // vars for reset defaults
        public static readonly int[] _HOLD_TIMES = new int[SIZE_STARTUP_TEMP] { 5, 5, 5, 5, 5, 4, 4, 3, 1, 0 };
        public static readonly int[] _DECAY_TIMES = new int[SIZE_STARTUP_TEMP] { 50, 50, 50, 50, 50, 50, 40, 30, 20, 0 };
        public static readonly int[] _CRANK_PULSES = new int[SIZE_STARTUP_TEMP] { 2, 2, 2, 3, 4, 4, 4, 4, 4, 0 };
        public static readonly int[] _CRANK_HOLD_PULSES = new int[SIZE_STARTUP_TEMP] { 5, 5, 5, 8, 6, 4, 4, 3, 2, 0 };
        /// <summary>
        /// Fuel map low, mid and high colors that ResetDefault copies into FuelMap_color_low,
        /// FuelMap_color_mid and FuelMap_color_high.
        /// </summary>
        public static Color Default_Color_low_def = Color.FromArgb(170, 213, 255);    // (hexcode) aad5ff
        public static Color Default_Color_mid_def = Color.FromArgb(255, 255, 255);    // (hexcode) ffffff
        public static Color Default_Color_high_def = Color.FromArgb(245, 182, 180);   // (hexcode) f5b6b4
        /// <summary>
        /// Default analog input ids for the fuel map and the comp map, copied by ResetDefault.
        /// ParseAnalogInput falls back to whatever defaultId its caller passes in.
        /// </summary>
        public static int Default_FuelMap_analogInput_id = 1;
        public static int Default_CompMap_analogInput_id = 2;
        /// <summary>
        /// Only the adjust value is copied by ResetDefault. The default of 30 sits in the middle of
        /// the 0 to 60 range given by the min and max fields below.
        /// </summary>
        public static int Default_Injector_Dead_Time = 750;
        public static int Default_Injector_Dead_Time_Adjust = 30;
        public static int Default_Injector_Dead_Time_Adjust_Min = 0;
        public static int Default_Injector_Dead_Time_Adjust_Max = 60;
        /// <summary>
        /// Starting flags for the 3D map view, copied by ResetDefault into the matching Map3D_
        /// properties.
        /// </summary>
        public static bool Default_Map3D_autoscale = false;
        public static bool Default_Map3D_axisTitles = true;
        public static bool Default_Map3D_wireframeOnly = false;
        public static bool Default_Map3D_simpleShading = false;
        /// <summary>
        /// Gauge, text and indicator light colors that ResetDefault assigns one to one to the
        /// matching instance properties.
        /// </summary>
        public static Color Default_Color_gauge_numbers = Color.FromArgb(0, 0, 0);
        public static Color Default_Color_gauge_unit = Color.FromArgb(0, 0, 0);          //(hexcode) 000000
        public static Color Default_Color_gauge_needle = Color.FromArgb(255, 128, 64);    //(hexcode) ff8040
        public static Color Default_Color_gauge_face_edge = Color.FromArgb(225, 225, 225);//(hexcode) e1e1e1
        public static Color Default_Color_gauge_face_center = Color.FromArgb(255, 255, 255); //(hexcode) ffffff
        public static Color Default_Color_gauge_scale = Color.FromArgb(0, 128, 255); //(hexcode) 0080ff
        public static Color Default_Color_text_foreground = Color.FromArgb(95, 95, 95); //(hexcode) 5f5f5f
        public static Color Default_Color_text_background = Color.FromArgb(212, 212, 212); //(hexcode) d4d4d4
        public static Color Default_Color_indicatorLight_active = Color.FromArgb(170, 213, 255); //(hexcode) aad5ff
        public static Color Default_Color_indicatorLight_inactive = Color.FromArgb(0, 0, 0); //(hexcode) 000000
        /// <summary>
        /// Indexed by channel number: true at 0 to 4, 6, 7, 8 and 22. ResetDefault copies the first
        /// NUM_DATA_CHANNELS entries. ParseLoggingDataChannels reads an entry at index i whenever
        /// the entry it parsed for i is missing or invalid.
        /// </summary>
        public static readonly bool[] Default_Logging_DataChannels = new bool[] { true, true, true, true, true, 
            false, true, true, true, false, false, false, false, false, false,
         false, false, false, false, false, false, false, true };
        /// <summary>
        /// One display color per channel, in the same channel order as
        /// Default_Logging_DataChannels.
        /// </summary>
        public static readonly Color[] Default_Logging_DataChannelColors = new Color[] { Color.White, Color.Yellow, 
        Color.Lime, Color.Cyan, Color.DodgerBlue, Color.Red, Color.Magenta, Color.Orange, Color.Pink, Color.Salmon, Color.Gray, Color.Transparent,
        Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent,
        Color.Transparent, Color.Transparent, Color.Transparent, Color.White };
        /// <summary>
        /// Background, tick line and border colors for the log view and its scatter plot.
        /// </summary>
        public static readonly Color Default_Color_log_background = Color.Black;
        public static readonly Color Default_Color_log_scatter_tickLines = Color.DimGray;
        public static readonly Color Default_Color_log_scatter_borders = Color.DimGray;
        /// <summary>
        /// Seven channel numbers, one for each of the NUM_DATA_VISUAL_SLOTS slots. Every one is
        /// below NUM_DATA_CHANNELS, so each passes the range check in ParseDataVisualSlot.
        /// </summary>
        public static readonly int[] Default_DataVisualSlot_DataChannels = new int[] { 0, 1, 2, 3, 4, 6, 7 };
        /// <summary>
        /// ResetDefault sets RPM_mode from the RPM_MODE_1 constant directly, not from this field.
        /// </summary>
        public static byte Default_RPM_mode = RPM_MODE_1;
        /// <summary>
        /// The -1 id is applied by ResetDefault only when it is called with isConnected false,
        /// including from the constructor when no previous settings are given.
        /// </summary>
        public static int Default_DeviceId = -1;

        /// <summary>
        /// Named channel numbers from 10 to 21. Number 19 has no name, and every value stays below
        /// NUM_DATA_CHANNELS.
        /// </summary>
        public enum eDataChannels
        {
            MAP_ADDITION = 10,
            INJ_ACTIVITY = 11,
            FAULT_CODES_ACTIVE = 12,
            FAULT_CODES_STORED = 13,
            ADD_FLAGS = 14,
            STARTUP_PHASE = 15,
            WARMUP_HOLD = 16,
            WARMUP_DECAY = 17,
            STARTUP_TEMP = 18,
            CRANK_PULSE_COUNT = 20,
            CRANK_HOLD_PULSE_COUNT = 21
        }



        // vars
        public const int NUM_ANALOG_INPUTS = 2;
        /// <summary>
        /// Length of DataVisualSlot_DataChannels and the number of slots ParseDataVisualSlot
        /// visits.
        /// </summary>
        public const int NUM_DATA_VISUAL_SLOTS = 7;
        /// <summary>
        /// Length of Logging_DataChannels. It is also the exclusive upper bound for a slot's
        /// channel number in ParseDataVisualSlot and for a channel number in the old logging
        /// format.
        /// </summary>
        public const int NUM_DATA_CHANNELS = 22;
        public const int FUELMAP_LINE_POINTS = 50;
        /// <summary>
        /// Table dimensions kept here as shared constants. The methods of this class do not read
        /// them.
        /// </summary>
        public const int SIZE_MAP_RPM = 11;
        public const int SIZE_MAP_LOAD = 11;
        public const int SIZE_COMP_SCALE = 11;
        public const int SIZE_COMP_ETHANOL_SCALE = 11;
        public const int SIZE_STARTUP_TEMP = 10;
        public const int SIZE_STARTUP_ECONT = 6;
        /// <summary>
        /// The four accepted RPM mode codes, 0 to 3. ParseRpmMode returns its default for any other
        /// byte.
        /// </summary>
        public const byte RPM_MODE_1 = 0x00;
        public const byte RPM_MODE_2 = 0x01;
        public const byte RPM_MODE_3 = 0x02;
        public const byte RPM_MODE_4 = 0x03;
        /// <summary>
        /// Instance settings. Both the constructor copy path and ResetDefault assign every one of
        /// these properties, so a new instance never leaves one unset.
        /// </summary>
        public Color FuelMap_color_low { get; set; }
        public Color FuelMap_color_mid { get; set; }
        public Color FuelMap_color_high { get; set; }
        public int FuelMap_analogInput_id { get; set; }
        public int CompMap_analogInput_id { get; set; }
        public int Injector_dead_time_adjust { get; set; }
        public bool Map3D_autoscale { get; set; }
        public bool Map3D_axisTitles { get; set; }
        public bool Map3D_wireframeOnly { get; set; }
        public bool Map3D_simpleShading { get; set; }
        public string Analog_in_1_sensor_filename { get; set; }
        public string Analog_in_2_sensor_filename { get; set; }
        public Color Gauge_color_numbers { get; set; }
        public Color Gauge_color_unit { get; set; }
        public Color Gauge_color_needle { get; set; }
        public Color Gauge_color_face_edge { get; set; }
        public Color Gauge_color_face_center { get; set; }
        public Color Gauge_color_scale { get; set; }
        public Color Text_color_foreground { get; set; }
        public Color Text_color_background { get; set; }
        public Color IndicatorLight_color_active { get; set; }
        public Color IndicatorLight_color_inactive { get; set; }
        /// <summary>
        /// The parse methods write into this array by index, so it must hold at least
        /// NUM_DATA_CHANNELS entries. Replacing it through the setter with a shorter array would
        /// make those writes throw.
        /// </summary>
        public bool[] Logging_DataChannels { get; set; }
        /// <summary>
        /// Written by index in ParseDataVisualSlot for indices 0 to 6, so it needs at least
        /// NUM_DATA_VISUAL_SLOTS entries.
        /// </summary>
        public int[] DataVisualSlot_DataChannels { get; set; }
        public string CarMake { get; set; }
        public string CarModel { get; set; }
        public string CarYear { get; set; }
        public string CarEngine { get; set; }
        public string CarInfo { get; set; }
        public string CarUsedFuel { get; set; }
        public string Author { get; set; }
        public string Company { get; set; }
        public byte RPM_mode { get; set; }
        /// <summary>
        /// ResetDefault(true) leaves this value as it is, so the id survives a reset while
        /// connected.
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// Read only in the old logging format of ParseLoggingDataChannels, where a channel is
        /// switched on only if _parent.DataChannels reports VisualUse for it.
        /// </summary>
        private Form1 _parent;

        /// <summary>
        /// With no oldSettings, every property takes its default. Otherwise every property is
        /// copied from oldSettings, and the two arrays are duplicated.
        /// </summary>
        public Settings(Form1 parent, Settings oldSettings = null)
        {
            _parent = parent;
            if (oldSettings == null)
            {
                // isConnected is false here, so DeviceId also takes Default_DeviceId (-1).
                ResetDefault(false);
            }
            else
            {
                // Color is a struct and strings are immutable, so these plain assignments leave
                // the new instance independent of oldSettings for every non-array property.
                FuelMap_color_low = oldSettings.FuelMap_color_low;
                FuelMap_color_mid = oldSettings.FuelMap_color_mid;
                FuelMap_color_high = oldSettings.FuelMap_color_high;
                FuelMap_analogInput_id = oldSettings.FuelMap_analogInput_id;
                CompMap_analogInput_id = oldSettings.CompMap_analogInput_id;
                Injector_dead_time_adjust = oldSettings.Injector_dead_time_adjust;
                Map3D_autoscale = oldSettings.Map3D_autoscale;
                Map3D_axisTitles = oldSettings.Map3D_axisTitles;
                Map3D_wireframeOnly = oldSettings.Map3D_wireframeOnly;
                Map3D_simpleShading = oldSettings.Map3D_simpleShading;
                Analog_in_1_sensor_filename = oldSettings.Analog_in_1_sensor_filename;
                Analog_in_2_sensor_filename = oldSettings.Analog_in_2_sensor_filename;
                Gauge_color_numbers = oldSettings.Gauge_color_numbers;
                Gauge_color_unit = oldSettings.Gauge_color_unit;
                Gauge_color_needle = oldSettings.Gauge_color_needle;
                Gauge_color_face_edge = oldSettings.Gauge_color_face_edge;
                Gauge_color_face_center = oldSettings.Gauge_color_face_center;
                Gauge_color_scale = oldSettings.Gauge_color_scale;
                Text_color_foreground = oldSettings.Text_color_foreground;
                Text_color_background = oldSettings.Text_color_background;
                IndicatorLight_color_active = oldSettings.IndicatorLight_color_active;
                IndicatorLight_color_inactive = oldSettings.IndicatorLight_color_inactive;
                // A new array is filled element by element, so a later in-place write by a parse
                // method on one instance does not show in the other. oldSettings must have at
                // least 22 logging entries, or the loop throws IndexOutOfRangeException.
                Logging_DataChannels = new bool[NUM_DATA_CHANNELS];
                for (int i = 0; i < NUM_DATA_CHANNELS; i++)
                {
                    Logging_DataChannels[i] = oldSettings.Logging_DataChannels[i];
                }
                // Same duplication for the seven display slots. oldSettings needs at least
                // NUM_DATA_VISUAL_SLOTS entries here.
                DataVisualSlot_DataChannels = new int[NUM_DATA_VISUAL_SLOTS];
                for (int i = 0; i < NUM_DATA_VISUAL_SLOTS; i++)
                {
                    DataVisualSlot_DataChannels[i] = oldSettings.DataVisualSlot_DataChannels[i];
                }
                CarMake = oldSettings.CarMake;
                CarModel = oldSettings.CarModel;
                CarYear = oldSettings.CarYear;
                CarEngine = oldSettings.CarEngine;
                CarInfo = oldSettings.CarInfo;
                CarUsedFuel = oldSettings.CarUsedFuel;
                Author = oldSettings.Author;
                Company = oldSettings.Company;
                RPM_mode = oldSettings.RPM_mode;

                // DeviceId is copied as it is, including -1 when oldSettings was never given a
                // real id.
                DeviceId = oldSettings.DeviceId;
            }
        }

        /// <summary>
        /// Reset setting values back to defaults
        /// </summary>
        public void ResetDefault(bool isConnected)
        {
            // Each property is overwritten from the static defaults. The arrays are replaced
            // rather than cleared, so a reference to an old array held elsewhere keeps its old
            // values.
            FuelMap_color_low = Default_Color_low_def;
            FuelMap_color_mid = Default_Color_mid_def;
            FuelMap_color_high = Default_Color_high_def;
            FuelMap_analogInput_id = Default_FuelMap_analogInput_id;
            CompMap_analogInput_id = Default_CompMap_analogInput_id;
            Injector_dead_time_adjust = Default_Injector_Dead_Time_Adjust;
            Map3D_autoscale = Default_Map3D_autoscale;
            Map3D_axisTitles = Default_Map3D_axisTitles;
            Map3D_wireframeOnly = Default_Map3D_wireframeOnly;
            Map3D_simpleShading = Default_Map3D_simpleShading;
            // Empty filenames mean no sensor is chosen. ParseSensorFilename shows no message for
            // an empty setting.
            Analog_in_1_sensor_filename = "";
            Analog_in_2_sensor_filename = "";
            Gauge_color_numbers = Default_Color_gauge_numbers;
            Gauge_color_unit = Default_Color_gauge_unit;
            Gauge_color_needle = Default_Color_gauge_needle;
            Gauge_color_face_edge = Default_Color_gauge_face_edge;
            Gauge_color_face_center = Default_Color_gauge_face_center;
            Gauge_color_scale = Default_Color_gauge_scale;
            Text_color_foreground = Default_Color_text_foreground;
            Text_color_background = Default_Color_text_background;
            IndicatorLight_color_active = Default_Color_indicatorLight_active;
            IndicatorLight_color_inactive = Default_Color_indicatorLight_inactive;
            // The defaults are copied into a fresh array, not assigned by reference, so in-place
            // parsing never changes the static defaults.
            Logging_DataChannels = new bool[NUM_DATA_CHANNELS];
            for (int i = 0; i < NUM_DATA_CHANNELS; i++)
            {
                Logging_DataChannels[i] = Default_Logging_DataChannels[i];
            }
            DataVisualSlot_DataChannels = new int[NUM_DATA_VISUAL_SLOTS];
            for (int i = 0; i < NUM_DATA_VISUAL_SLOTS; i++)
            {
                DataVisualSlot_DataChannels[i] = Default_DataVisualSlot_DataChannels[i];
            }
            // Vehicle and author description fields are cleared to empty strings, not null.
            CarMake = "";
            CarModel = "";
            CarYear = "";
            CarEngine = "";
            CarInfo = "";
            CarUsedFuel = "";
            Author = "";
            Company = "";
            RPM_mode = RPM_MODE_1;
            // While a device is connected, its id is kept so a reset does not detach the settings
            // from that device.
            if (!isConnected)
            {
                DeviceId = Default_DeviceId;
            }
        }

        /// <summary>
        /// Validate map row strings and get values
        /// </summary>
        /// <param name="mapRowValueStrings">List of numbers in string format</param>
        /// <param name="targetCount">how many values should be found (ie. number of columns in the map</param>
        /// <param name="minAllowedValue">Lowwest allowed value</param>
        /// <param name="maxAllowedValue">Highest allowed value</param>
        /// <returns>List of values</returns>
        public List<int> ParseMapRowValues(List<string> mapRowValueStrings, int targetCount, int minAllowedValue, int maxAllowedValue)
        {
            // The result always has exactly targetCount entries. A list of the wrong length gives
            // all zeros. For example, 10 strings with a targetCount of 11 gives eleven zeros, and
            // no string is parsed.
            List<int> mapRowValues = new List<int>();
            // A null list throws NullReferenceException here, because Count is read before
            // anything else.
            if (mapRowValueStrings.Count != targetCount)
            {
                for (int j = 0; j < targetCount; j++)
                {
                    mapRowValues.Add(0);
                }
            }
            else
            {
                for (int j = 0; j < mapRowValueStrings.Count; j++)
                {
                    int setMapCellValue = 0;
                    // Each parsed cell is clamped. With min 0 and max 255, "300" gives 255 and
                    // "-5" gives 0.
                    if (int.TryParse(mapRowValueStrings.ElementAt(j), out setMapCellValue))
                    {
                        if (setMapCellValue < minAllowedValue)
                        {
                            setMapCellValue = minAllowedValue;
                        }
                        if (setMapCellValue > maxAllowedValue)
                        {
                            setMapCellValue = maxAllowedValue;
                        }
                        mapRowValues.Add(setMapCellValue);
                    }
                    else
                    {
                        // Text that does not parse becomes 0 and is not clamped, so a row with a
                        // minAllowedValue above 0 can still hold a 0 from this path.
                        mapRowValues.Add(0);
                    }
                }
            }
            return mapRowValues;
        }
        /// <summary>
        /// Parse string setting for row number
        /// </summary>
        public int ParseMapRowNumber(string rowStringValue, int minAllowedRowNumber, int maxAllowedRowNumber)
        {
            // Turns a row number written from 1 into an index from 0, then clamps it to the
            // allowed range.
            int rowNumber = 0;
            if (!int.TryParse(rowStringValue, out rowNumber))
            {
                // Unparsable text returns minAllowedRowNumber directly, without the decrement
                // applied below.
                return minAllowedRowNumber;
            }
            // The decrement happens before clamping. "1" gives 0, and "12" with a max of 10
            // becomes 11 and is then clamped to 10.
            rowNumber--;
            if (rowNumber < minAllowedRowNumber)
            {
                rowNumber = minAllowedRowNumber;
            }
            if (rowNumber > maxAllowedRowNumber)
            {
                rowNumber = maxAllowedRowNumber;
            }
            return rowNumber;
        }

        /// <summary>
        /// Parse values entry string to values
        /// </summary>
        /// <param name="scaleValueStrings">Strings to be parsed</param>
        /// <param name="targetCount">Target number of items in values array (ie. columns in the map)</param>
        /// <param name="minAllowedValue">minAllowedValue</param>
        /// <param name="maxAllowedValue">maxAllowedValue</param>
        /// <returns>List of validated values</returns>
        public List<int> ParseScaleValues(List<string> scaleValueStrings, int targetCount, int minAllowedValue, int maxAllowedValue, bool highToLowOrder)
        {
            // Builds a scale of exactly targetCount entries that rises step by step, or falls when
            // highToLowOrder is set. Each entry is checked against the previous output entry, not
            // against the raw input.
            List<int> scaleValues = new List<int>();
            // With the wrong number of strings, none are parsed, and a ramp one unit apart
            // starting from minAllowedValue is generated instead.
            if (scaleValueStrings.Count != targetCount)
            {
                // invalid number of items in list
                // guess some arbirary numbers
                if (!highToLowOrder)
                {
                    // Rising ramp: with min 0 and targetCount 11 this gives 0, 1, ... 10. The
                    // values are not checked against maxAllowedValue.
                    int bTempToAdd = minAllowedValue;
                    for (int j = 0; j < targetCount; j++)
                    {
                        scaleValues.Add(bTempToAdd);
                        bTempToAdd++;
                    }
                }
                else
                {
                    // Falling ramp from min + count - 1 down to min: with min 0 and count 11 this
                    // gives 10, 9, ... 0. The counter is a byte, so a start above 255 wraps
                    // around.
                    byte bTempToAdd = (byte)(minAllowedValue + (targetCount - 1));
                    for (int j = 0; j < targetCount; j++)
                    {
                        scaleValues.Add(bTempToAdd);
                        bTempToAdd--;
                    }
                }
            }
            else
            {
                int scaleValueTemp;
                if (!highToLowOrder)
                {
                    // Rising order, with min 0 and max 100: "10", "5", "50", "200" gives 10, then
                    // 11 (5 is not above 10), then 50, then 100 (clamped).
                    for (int j = 0; j < scaleValueStrings.Count; j++)
                    {
                        if (int.TryParse(scaleValueStrings.ElementAt(j), out scaleValueTemp))
                        {
                            // The first entry has no previous value to compare with, so it is only
                            // clamped to the range.
                            if (j == 0)
                            {
                                // bottom row, should be min allowed value
                                if (scaleValueTemp < minAllowedValue)
                                {
                                    scaleValueTemp = minAllowedValue;
                                }
                                if (scaleValueTemp > maxAllowedValue)
                                {
                                    scaleValueTemp = maxAllowedValue;
                                }
                                scaleValues.Add(scaleValueTemp);
                            }
                            else
                            {
                                // An entry is added on every pass of the loop, so index j - 1
                                // always exists when j is above 0.
                                if (scaleValueTemp <= scaleValues.ElementAt(j - 1))
                                {
                                    // because values MUST increment for each item in list, adjust value
                                    int incrementAmount = scaleValues.ElementAt(j - 1) + 1;
                                    if (incrementAmount > maxAllowedValue)
                                    {
                                        incrementAmount = maxAllowedValue;
                                    }
                                    // The adjusted value goes through a byte cast, so it keeps its
                                    // value only while it is 255 or less.
                                    scaleValues.Add((byte)incrementAmount);
                                }
                                else
                                {
                                    // This value already exceeds the previous entry, which is at
                                    // least the min, so only the max clamp can change it.
                                    if (scaleValueTemp < minAllowedValue)
                                    {
                                        scaleValueTemp = minAllowedValue;
                                    }
                                    if (scaleValueTemp > maxAllowedValue)
                                    {
                                        scaleValueTemp = maxAllowedValue;
                                    }
                                    scaleValues.Add(scaleValueTemp);
                                }
                            }
                        }
                        else
                        {
                            // value not found, creat mostly like value
                            if (j == 0)
                            {
                                // bottom row, should be min allowed value
                                scaleValues.Add(minAllowedValue);
                            }
                            else
                            {
                                // because values MUST increment for each item in list, adjust value
                                int incrementAmount = scaleValues.ElementAt(j - 1) + 1;
                                if (incrementAmount > maxAllowedValue)
                                {
                                    incrementAmount = maxAllowedValue;
                                }
                                scaleValues.Add((byte)incrementAmount);
                            }
                        }
                    }
                }
                else
                {
                    // Falling order, with min 0 and max 100: "90", "95", "40", "-5" gives 90, then
                    // 89 (95 is not below 90), then 40, then 0 (clamped).
                    for (int j = 0; j < scaleValueStrings.Count; j++)
                    {
                        if (int.TryParse(scaleValueStrings.ElementAt(j), out scaleValueTemp))
                        {
                            if (j == 0)
                            {
                                // bottom row, should be max allowed value
                                if (scaleValueTemp < minAllowedValue)
                                {
                                    scaleValueTemp = minAllowedValue;
                                }
                                if (scaleValueTemp > maxAllowedValue)
                                {
                                    scaleValueTemp = maxAllowedValue;
                                }
                                scaleValues.Add(scaleValueTemp);
                            }
                            else
                            {
                                if (scaleValueTemp >= scaleValues.ElementAt(j - 1))
                                {
                                    // because values MUST decrement for each item in list, adjust value
                                    int decrementAmount = scaleValues.ElementAt(j - 1) - 1;
                                    if (decrementAmount < minAllowedValue)
                                    {
                                        decrementAmount = minAllowedValue;
                                    }
                                    scaleValues.Add((byte)decrementAmount);
                                }
                                else
                                {
                                    if (scaleValueTemp < minAllowedValue)
                                    {
                                        scaleValueTemp = minAllowedValue;
                                    }
                                    if (scaleValueTemp > maxAllowedValue)
                                    {
                                        scaleValueTemp = maxAllowedValue;
                                    }
                                    scaleValues.Add(scaleValueTemp);
                                }
                            }
                        }
                        else
                        {
                            // value not found, creat mostly like value
                            if (j == 0)
                            {
                                // bottom row, should be max allowed value
                                scaleValues.Add(maxAllowedValue);
                            }
                            else
                            {
                                // because values MUST decrement for each item in list, adjust value
                                int decrementAmount = scaleValues.ElementAt(j - 1) - 1;
                                if (decrementAmount < minAllowedValue)
                                {
                                    decrementAmount = minAllowedValue;
                                }
                                scaleValues.Add((byte)decrementAmount);
                            }
                        }
                    }
                }
            }
            return scaleValues;
        }
        /// <summary>
        /// Parse list of string values into a color object
        /// </summary>
        /// <param name="rgbStrings">Must contain 3 string values; red, green, blue</param>
        /// <returns>Valid (or default) color</returns>
        public Color ParseColorSetting(List<string> rgbStrings, Color defaultColor)
        {
            // default (because value might not parse or get set below)
            Color colorToSet = defaultColor;
            // Any exception inside the try, whether from int.Parse on bad or null text, a null
            // list, or Color.FromArgb with a component outside 0 to 255, leaves defaultColor as
            // the result.
            try
            {
                List<int> rgbValues = rgbStrings.Select(int.Parse).ToList();
                // A list that parses but does not hold exactly three numbers also keeps the
                // default. Alpha is fixed at 255, so a parsed color is always opaque.
                if (rgbValues.Count == 3)
                {
                    colorToSet = Color.FromArgb(255, rgbValues[0], rgbValues[1], rgbValues[2]);
                }
            }
            catch
            {
                // failed to parse but we have a default color already set
            }
            return colorToSet;
        }
        /// <summary>
        /// Try to get a valid sensor filename (or leave it alone as user defined)
        /// </summary>
        /// <param name="setting">Setting value from tune file</param>
        /// <param name="sensors">List of sensors objects</param>
        /// <param name="tuneDeviceId">Integer value of current device id</param>
        /// <returns>Valid (or default) filename string</returns>
        public string ParseSensorFilename(string setting, List<Sensor> sensors, int tuneDeviceId)
        {
            // SingleOrDefault gives null when no sensor has this filename, and throws
            // InvalidOperationException when more than one does.
            Sensor matchedSensor = sensors.SingleOrDefault(x => x.GetFilename() == setting);
            // The not-found message is shown only for these two device ids, and only for a
            // non-empty setting. For other devices, an unknown name passes through silently.
            if (tuneDeviceId == alleTix.EFLEXPRO_GEN1 || tuneDeviceId == alleTix.EFLEXMOTO_PRO_GEN1) //bad data on these devices, set defaults
            {
                if (!String.IsNullOrEmpty(setting) && matchedSensor == null)
                {
                    MessageBox.Show($"Sensor \"{setting}\" not found in Sensors folder." + Environment.NewLine +
                        "Using default values.", "Note", MessageBoxButtons.OK);
                }
            }

            // An unmatched setting is returned unchanged, so a filename with no sensor behind it
            // is kept rather than cleared.
            return matchedSensor != null
                ? matchedSensor.GetFilename()
                : setting;
        }

        /// <summary>
        /// Get analog input ID from setting, or replace with default value
        /// </summary>
        /// <param name="setting">Integer as string</param>
        /// <param name="defaultId">ID number to return if setting is not valid</param>
        /// <param name="analogInputs">List of analog input objects</param>
        /// <returns>Valid (or default) id from analog inputs</returns>
        public int ParseAnalogInput(string setting, int defaultId, AnalogInput[] analogInputs)
        {
            int settingAsInt;
            // Unparsable text returns defaultId without looking at the inputs.
            if (!int.TryParse(setting, out settingAsInt))
            {
                return defaultId;
            }

            // The id must belong to one of analogInputs. With inputs 1 and 2, "2" gives 2 and "5"
            // gives defaultId. A duplicated id makes SingleOrDefault throw.
            AnalogInput matchedAnalogInput = analogInputs.SingleOrDefault(x => x.GetId() == settingAsInt);

            return matchedAnalogInput != null
                ? matchedAnalogInput.GetId()
                : defaultId;
        }

        /// <summary>
        /// Parses an integer and clamps it. Text that does not parse returns defaultSetting, which
        /// is not clamped.
        /// </summary>
        public int ParseCrankPulses(string setting, int defaultSetting, int min, int max)
        {
            int setting_crankPulses;
            if (!int.TryParse(setting, out setting_crankPulses))
            {
                return defaultSetting;
            }
            else
            {
                if (setting_crankPulses < min) setting_crankPulses = min;
                if (setting_crankPulses > max) setting_crankPulses = max;
            }
            return setting_crankPulses;
        }

        /// <summary>
        /// Same parse and clamp: with min 0 and max 60, "75" gives 60, "-3" gives 0 and "x" gives
        /// defaultSetting.
        /// </summary>
        public int ParseInjectorDeadTime(string setting, int defaultSetting, int min, int max)
        {
            int setting_val;
            if (!int.TryParse(setting, out setting_val))
            {
                return defaultSetting;
            }
            else
            {
                if (setting_val < min) setting_val = min;
                if (setting_val > max) setting_val = max;
            }
            return setting_val;
        }

        /// <summary>
        /// Same parse and clamp as ParseInjectorDeadTime, using the caller's own min and max.
        /// </summary>
        public int ParseInjectorMinPulse(string setting, int defaultSetting, int min, int max)
        {
            int setting_val;
            if (!int.TryParse(setting, out setting_val))
            {
                return defaultSetting;
            }
            else
            {
                if (setting_val < min) setting_val = min;
                if (setting_val > max) setting_val = max;
            }
            return setting_val;
        }
        /// <summary>
        /// Convert string into a number and return bool value based on false = 0, true = 1
        /// </summary>
        /// <param name="setting">String entry to parse</param>
        /// <param name="defaultState">Default value (returned if value cannot be parsed)</param>
        /// <returns>Boolean value</returns>
        public bool ParseBoolSetting(string setting, bool defaultState)
        {
            int parsedInt;
            // int.TryParse accepts surrounding spaces, a leading sign and leading zeros, so " 1",
            // "+1" and "01" all count as 1.
            if (!int.TryParse(setting, out parsedInt))
            {
                return defaultState;
            }
            switch (parsedInt)
            {
                case 0:
                    return false;
                case 1:
                    return true;
                // Any other number, such as 2 or -1, keeps defaultState rather than being read as
                // true.
                default:
                    return defaultState;
            }
        }

        /// <summary>
        /// Fills Logging_DataChannels in place from XML elements whose first attribute holds a
        /// channel number. The tuneVersion string chooses between two layouts.
        /// </summary>
        public void ParseLoggingDataChannels(IEnumerable<XElement> elements, string tuneVersion)
        {
            // The string must match "1.01" exactly. Any other text, including null, takes the new
            // list format.
            if (tuneVersion == "1.01")
            {
                //old, for tunes <= 1.01: clear all options first
                for (int i = 0; i < Logging_DataChannels.Count(); i++)
                {
                    Logging_DataChannels[i] = false;
                }
                foreach (XElement element in elements)
                {
                    int val;
                    // An element without attributes makes FirstAttribute null and throws here.
                    if (int.TryParse(element.FirstAttribute.Value, out val))
                    {
                        // A listed channel is switched on only if it is below NUM_DATA_CHANNELS
                        // and the parent's DataChannels entry reports VisualUse.
                        if (val < NUM_DATA_CHANNELS && _parent.DataChannels[val].VisualUse())
                        {
                            Logging_DataChannels[val] = true;
                        }
                    }
                }
            }
            else //new list format
            {
                int parsedVal = 0;
                // Visits indices 0 to elements.Count() - 1, so channels at or beyond the element
                // count keep their current values. Attributes "0" = "1", "1" = "7" and "5" = "0"
                // give true for 0, the default for 1 and 2, and never reach 5.
                for (int i = 0; i < elements.Count(); i++)
                {
                    // The element is matched by attribute text equal to the index. Two elements
                    // with the same number make SingleOrDefault throw.
                    var loggingChannel = elements.SingleOrDefault(x => x.FirstAttribute.Value == i.ToString());
                    bool goodValue;
                    if (loggingChannel != null)
                    {
                        if (int.TryParse(loggingChannel.Value, out parsedVal))
                        {
                            // Only 0 or 1 is accepted. Any other value, a missing element or
                            // unparsable text takes the default for that channel.
                            if (parsedVal == 0 || parsedVal == 1)
                            {
                                goodValue = true;
                            }
                            else
                            {
                                goodValue = false;
                            }
                        }
                        else
                        {
                            goodValue = false;
                        }
                    }
                    else
                    {
                        goodValue = false;
                    }

                    if (goodValue)
                    {
                        // parsedVal is shared across passes but read only when this pass parsed
                        // it, because goodValue is true only after a successful TryParse.
                        Logging_DataChannels[i] = (parsedVal == 1);
                    }
                    else
                    {
                        Logging_DataChannels[i] = Default_Logging_DataChannels[i];
                    }
                }
            }
        }

        /// <summary>
        /// Fills all seven display slots in place. Attribute "1" maps to index 0, and so on up to
        /// "7".
        /// </summary>
        public void ParseDataVisualSlot(IEnumerable<XElement> elements)
        {
            int parsedVal = 0;
            for (int i = 0; i < NUM_DATA_VISUAL_SLOTS; i++)
            {
                // Two elements with the same slot number make SingleOrDefault throw, and an
                // element without attributes throws on FirstAttribute.
                var slotElement = elements.SingleOrDefault(x => x.FirstAttribute.Value == (i + 1).ToString());
                bool goodValue;
                if (slotElement != null)
                {
                    if (int.TryParse(slotElement.Value, out parsedVal))
                    {
                        // A channel number from 0 to 21 is accepted. For example, slot "3" with
                        // "25" fails, and index 2 takes the default channel 2.
                        if (parsedVal >= 0 && parsedVal < NUM_DATA_CHANNELS)
                        {
                            goodValue = true;
                        }
                        else
                        {
                            goodValue = false;
                        }
                    }
                    else
                    {
                        goodValue = false;
                    }
                }
                else
                {
                    goodValue = false;
                }

                if (goodValue)
                {
                    DataVisualSlot_DataChannels[i] = parsedVal;
                }
                else
                {
                    DataVisualSlot_DataChannels[i] = Default_DataVisualSlot_DataChannels[i];
                }
            }
        }

        /// <summary>
        /// Parse string value as byte to check for valid rpm mode value, return default if not valid
        /// </summary>
        /// <param name="setting">String setting from XML file to parse</param>
        /// <param name="defaultValue">Value to be returned if setting is not valid</param>
        /// <returns>Valid (or default) value of rpm mode</returns>
        public byte ParseRpmMode(string setting, byte defaultValue)
        {
            byte byteValue;
            // byte.TryParse rejects negatives and values over 255, so "-1" and "300" both return
            // defaultValue.
            if (!byte.TryParse(setting, out byteValue))
            {
                return defaultValue;
            }
            // Only codes 0 to 3 pass. "2" gives 2, and "4" gives defaultValue.
            if (byteValue == RPM_MODE_1 || byteValue == RPM_MODE_2 || byteValue == RPM_MODE_3 || byteValue == RPM_MODE_4)
            {
                return byteValue;
            }
            return defaultValue;
        }
    }
}
