/*
 * Pairs two temperature-indexed maps, hold times and decay times, behind one object. The inherited
 * CrankMap state holds the hold times, and a second CrankMap in _decayTimes holds the decay times.
 * Every hold method forwards to the base class, and every decay method forwards to _decayTimes.
 * Both maps share the parent form and the startup map bounds, but each gets its own per-cell
 * bounds and data.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MapInterface.Classes
{
    public class StartupMap : CrankMap
    {
        /// <summary>
        /// Second map for decay times, created once in the constructor and reset together with the
        /// base map by the two-array ResetMap.
        /// </summary>
        private readonly CrankMap _decayTimes;

        /// <summary>
        /// The base class receives the hold-time bounds and values; the decay map gets the same
        /// startup bounds with the decay-time bounds and values.
        /// </summary>
        public StartupMap(Form1 parent,
            byte startupMapMinAllowedValue, byte startupMapMaxAllowedValue,
            byte holdTimeMinAllowedValue, byte holdTimeMaxAllowedValue,
            byte decayTimeMinAllowedValue, byte decayTimeMaxAllowedValue,
            int[] holdTimes, int[] decayTimes)
            : base(parent, startupMapMinAllowedValue, startupMapMaxAllowedValue, holdTimeMinAllowedValue, holdTimeMaxAllowedValue, holdTimes)
        {
            _decayTimes = new CrankMap(parent, startupMapMinAllowedValue, startupMapMaxAllowedValue, decayTimeMinAllowedValue, decayTimeMaxAllowedValue, decayTimes);
        }

        /// <summary>
        /// Resets the hold times through the inherited overload first, then the decay times, so one
        /// call refreshes both maps.
        /// </summary>
        public void ResetMap(int[] holdTimes, int[] decayTimes)
        {
            ResetMap(holdTimes);
            _decayTimes.ResetMap(decayTimes);
        }

        #region Hold times

        public byte GetStartupHoldMapMinAllowedValue()
        {
            return GetCrankPulseMapMinAllowedValue();
        }

        public byte GetStartupHoldMapMaxAllowedValue()
        {
            return GetCrankPulseMapMaxAllowedValue();
        }

        public int GetStartupHoldMapValue(int temperatureIndex)
        {
            return GetCrankPulseMapValue(temperatureIndex);
        }

        public void SetStartupHoldMapValue(int temperatureIndex, int value)
        {
            SetCrankPulseMapValue(temperatureIndex, value);
        }

        public void UpdateStartupHoldMapColors(DataGridView grid = null)
        {
            UpdateCrankPulseMapColors(grid);
        }

        public void CalculateStartupHoldMapCoordinates(DataGridView grid)
        {
            CalculateCrankPulseMapCoordinates(grid);
        }

        public Point GetStartupHoldMapPoint(int temperature)
        {
            return GetCrankPulseMapPoint(temperature);
        }

        /// <summary>
        /// Interpolates hold-time rows only; decay rows are handled by InterpolateDecayTimes.
        /// </summary>
        public void InterpolateHoldTimes(int rowMin, int rowMax)
        {
            InterpolateCrankPulses(rowMin, rowMax);
        }

        #endregion

        #region Decay times

        public byte GetStartupDecayMapMinAllowedValue()
        {
            return _decayTimes.GetCrankPulseMapMinAllowedValue();
        }

        public byte GetStartupDecayMapMaxAllowedValue()
        {
            return _decayTimes.GetCrankPulseMapMaxAllowedValue();
        }

        public int GetStartupDecayMapValue(int temperatureIndex)
        {
            return _decayTimes.GetCrankPulseMapValue(temperatureIndex);
        }

        public void SetStartupDecayMapValue(int temperatureIndex, int value)
        {
            _decayTimes.SetCrankPulseMapValue(temperatureIndex, value);
        }

        /// <summary>
        /// A null grid is passed straight to the decay map, so it is handled exactly as CrankMap
        /// handles it for hold colors.
        /// </summary>
        public void UpdateStartupDecayMapColors(DataGridView grid = null)
        {
            _decayTimes.UpdateCrankPulseMapColors(grid);
        }

        public void CalculateStartupDecayMapCoordinates(DataGridView grid)
        {
            _decayTimes.CalculateCrankPulseMapCoordinates(grid);
        }

        public Point GetStartupDecayMapPoint(int temperature)
        {
            return _decayTimes.GetCrankPulseMapPoint(temperature);
        }

        public void InterpolateDecayTimes(int rowMin, int rowMax)
        {
            _decayTimes.InterpolateCrankPulses(rowMin, rowMax);
        }

        #endregion
    }
}
