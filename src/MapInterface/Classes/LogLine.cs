/*
 * Holds one logged row: per-channel sample values indexed by channel position, plus a timestamp in
 * milliseconds. The constructor keeps the caller's array reference, and GetDataValues returns that
 * same array, so edits through either are shared.
 */
using System.Linq;

namespace MapInterface.Classes
{
    public class LogLine
    {
        private int[] _dataSamples;
        private long _timeStampMilliseconds;

        public LogLine(int[] samples, long timeStampMilliseconds)
        {
            _dataSamples = samples;
            _timeStampMilliseconds = timeStampMilliseconds;
        }

        public int[] GetDataValues()
        {
            return _dataSamples;
        }

        /// <summary>
        /// Copies element by element, only when the lengths match; a different length is ignored
        /// without notice. The held array object is never replaced.
        /// </summary>
        public void SetDataValues(int[] samples)
        {
            if (samples.Count() == _dataSamples.Count())
            {
                for (var index = 0; index < _dataSamples.Count(); index++)
                {
                    _dataSamples[index] = samples[index];
                }
            }
        }

        /// <summary>
        /// An out-of-range index returns 0, which looks the same as a stored 0.
        /// </summary>
        public int GetChannelDataValue(int dataChannelIndex)
        {
            if (dataChannelIndex >= 0 && dataChannelIndex < _dataSamples.Count())
            {
                return _dataSamples[dataChannelIndex];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// A write to an out-of-range index is ignored.
        /// </summary>
        public void SetChannelDataValue(int dataChannelIndex, int value)
        {
            if (dataChannelIndex >= 0 && dataChannelIndex < _dataSamples.Count())
            {
                _dataSamples[dataChannelIndex] = value;
            }
        }

        public long GetTimeStampMilliseconds()
        {
            return _timeStampMilliseconds;
        }
    }
}
