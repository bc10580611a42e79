/*
 * Converts between one-byte raw values and RPM at 100 RPM per raw unit, and formats values with
 * the given format string. It also supplies gauge bounds: the redline starts at 6000 with 1000-RPM
 * ticks and steps up through fixed tables as UpdateRedline sees higher values. Once set, the
 * redline never goes back down.
 */
using System;

namespace MapInterface.Classes
{



    public class RpmConverter
    {

        private readonly Form1 _parent;
        private readonly String _formatter;
        private const byte REDLINE_VALUES = 10;
        private bool _maxed;
        /// <summary>
        /// These are parallel tables: each redline uses the tick interval at the same index.
        /// </summary>
        private int[] _redlines = {6000, 8000, 10000, 12000, 14000, 16000, 18000, 20000, 22000, 24000};
        private double[] _intervals = {1000.0, 1000, 1000, 1000, 2000, 2000, 2000, 2000, 2000, 2000};
        private int _redline = 6000;
        private double _interval = 1000;

        public RpmConverter(Form1 parentForm, String realValueFormatter)
        {
            _parent = parentForm;
            _formatter = realValueFormatter;
        }

        public int GetGaugeMinValue()
        {
            return 0;
        }

        public int GetGaugeMaxValue()
        {
            return _redline;
        }

        public double GetGaugeTickInterval()
        {
            return _interval;
        }
        
        public double ConvertRawToRealValue(int valueRaw)
        {
            return (valueRaw*100.0);
        }

        /// <summary>
        /// Rounds half up to the nearest raw unit and clamps to 0..255. For example, 6549 gives 65,
        /// 6550 gives 66 and 30000 gives 255.
        /// </summary>
        public int ConvertRealToRawValue(double valueReal)
        {
            int valueRaw = (int) (Math.Floor((valueReal*0.01) + 0.5));
            if (valueRaw < 0) valueRaw = 0;
            if (valueRaw > 255) valueRaw = 255;
            return valueRaw;
        }

        public String GetRealValueString(int value, bool evnoviaRawValue)
        {
            // Replacing commas with dots keeps a dot decimal separator whatever comma the format
            // produces.
            return (evnoviaRawValue) ? ConvertRawToRealValue(value).ToString(_formatter).Replace(',', '.') : ((double)value).ToString(_formatter).Replace(',', '.');
        }


        /// <summary>
        /// Moves to the table redline just above the highest threshold the value exceeds. For
        /// example, 7000 first exceeds 6000 at index 0, giving a redline of 8000 with 1000 ticks. A
        /// value above 24000 sets the top entry and freezes further changes. Returns true only when
        /// the bounds changed.
        /// </summary>
        public bool UpdateRedline(int currentRawValue)
        {
            if (!_maxed)
            {
                if (currentRawValue > _redline)
                {
                    if (currentRawValue > _redlines[REDLINE_VALUES - 1])
                    {
                        _maxed = true;
                        _redline = _redlines[REDLINE_VALUES - 1];
                        _interval = _intervals[REDLINE_VALUES - 1];
                        return true;
                    }
                    for (byte i = REDLINE_VALUES - 2; i >= 0; i--)
                    {
                        if (currentRawValue > _redlines[i])
                        {
                            _redline = _redlines[i + 1];
                            _interval = _intervals[i + 1];
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
