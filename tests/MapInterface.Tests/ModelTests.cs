/*
 * Unit tests for the map, converter and fault-text classes, built directly with no window shown.
 * They share one static Form1 passed to every constructor that needs a form. Map tests fill in
 * known values and then either install a new scale, checking that values are re-interpolated onto
 * it, or offer a scale that is not strictly ordered and check that it is refused and the old scale
 * kept. Converter tests check raw-to-real conversions with worked values.
 */
using System.Linq;
using MapInterface;
using MapInterface.Classes;
using Xunit;

namespace MapInterface.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Created once for the class and shared by every test that builds a map or an RPM
        /// converter.
        /// </summary>
        private static readonly Form1 _form = new Form1();

        #region Maps

        [Fact]
        public void FuelMapRpmScaleMustRiseAndInterpolationFollowsTheNewScale()
        {
            // A map with 1 row and 11 columns, filled with values 100, 110 … 200 across the RPM
            // axis.
            var fuelMap = new FuelMap(_form, 1, 11, 0, 255, 0, 255, 0, 255, new RpmConverter(_form, "0"));
            for (int x = 0; x < 11; x++)
            {
                fuelMap.SetMapValue(0, x, 100 + x * 10);
            }

            // The repeated 20 is refused, and index 3 keeps its earlier raw value of 30.
            Assert.False(fuelMap.SetScaleX(new[] { 0, 10, 20, 20, 40, 50, 60, 70, 80, 90, 100 }, true));
            Assert.Equal(30, fuelMap.GetScaleXRawValue(3));

            // Values are re-read from the old curve: raw 5 falls between 100 at 0 and 110 at 10,
            // giving 105. Raw 120 lies past the old end at 100, so it takes the last value, 200.
            Assert.True(fuelMap.SetScaleX(new[] { 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 120 }, true));
            Assert.Equal(105, fuelMap.GetMapValue(0, 0));
            Assert.Equal(110, fuelMap.GetMapValue(0, 1));
            Assert.Equal(200, fuelMap.GetMapValue(0, 10));
        }

        [Fact]
        public void FuelMapLoadScaleMustFallFromHighToLow()
        {
            var fuelMap = new FuelMap(_form, 11, 11, 0, 255, 0, 255, 0, 255, new RpmConverter(_form, "0"));
            int[] rising = Enumerable.Range(0, 11).Select(i => i * 20).ToArray();
            int[] falling = rising.Reverse().ToArray();

            // The load axis must fall from high to low, so 0…200 is refused and 200…0 accepted,
            // with index 0 holding 200.
            Assert.False(fuelMap.SetScaleY(rising, false));
            Assert.True(fuelMap.SetScaleY(falling, false));
            Assert.Equal(200, fuelMap.GetScaleYRawValue(0));
        }

        [Fact]
        public void CompMapScaleInterpolationKeepsTheCurve()
        {
            var compMap = new CompMap(_form, 11, 0, 100, 0, 255, true);
            for (int i = 0; i < 11; i++)
            {
                compMap.SetMapValue(i, 100 + i * 10);
            }

            // Equal last two points are refused, since the scale must rise strictly.
            Assert.False(compMap.SetScale(new[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 90 }, true));
            Assert.True(compMap.SetScale(new[] { 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 }, true));
            // Raw 5 lands halfway between 100 and 110, giving 105, and the end value 200 is kept
            // at 100.
            Assert.Equal(105, compMap.GetMapValue(0));
            Assert.Equal(200, compMap.GetMapValue(10));
        }

        [Fact]
        public void CrankMapTemperatureScaleInterpolationFollowsTheRisingScale()
        {
            var crankMap = new CrankMap(_form, 0, 255, 0, 50, Settings._CRANK_PULSES);
            for (int y = 0; y < 10; y++)
            {
                crankMap.SetMapValue(y, 0, 100 + y * 10);
            }

            // The new temperature scale rises but has uneven steps; the asserts pin the
            // re-interpolated values at both ends and at two interior points.
            Assert.True(crankMap.SetScaleY(new[] { -20, -15, -10, -5, 0, 5, 10, 15, 35, 50 }, true));
            Assert.Equal(100, crankMap.GetMapValue(0, 0));
            Assert.Equal(150, crankMap.GetMapValue(5, 0));
            Assert.Equal(185, crankMap.GetMapValue(8, 0));
            Assert.Equal(190, crankMap.GetMapValue(9, 0));
        }

        [Fact]
        public void CrankPulsesInterpolateOverTheTemperatureScale()
        {
            var crankMap = new CrankMap(_form, 0, 255, 0, 50, Settings._CRANK_PULSES);
            crankMap.SetCrankPulseMapValue(0, 10);
            crankMap.SetCrankPulseMapValue(4, 2);

            // Filling between indices 0 and 4 steps linearly from 10 to 2, that is (10 - 2) / 4 =
            // 2 per index, giving 10, 8, 6, 4, 2.
            crankMap.InterpolateCrankPulses(0, 4);

            Assert.Equal(new[] { 10, 8, 6, 4, 2 }, Enumerable.Range(0, 5).Select(crankMap.GetCrankPulseMapValue));
        }

        [Fact]
        public void StartupMapKeepsItsLimitsInterpolatesAndResetsBothTables()
        {
            var startupMap = new StartupMap(_form, 0, 255, 0, 60, 0, 200, Settings._HOLD_TIMES, Settings._DECAY_TIMES);

            // The table sizes are fixed at 10 rows by 6 columns; the limits come from the
            // constructor.
            Assert.Equal(10, startupMap.GetMapSizeY());
            Assert.Equal(6, startupMap.GetMapSizeX());
            Assert.Equal(255, startupMap.GetMapMaxAllowedValue());
            Assert.Equal(60, startupMap.GetStartupHoldMapMaxAllowedValue());
            Assert.Equal(200, startupMap.GetStartupDecayMapMaxAllowedValue());
            Assert.Equal(Settings._HOLD_TIMES, Enumerable.Range(0, 10).Select(startupMap.GetStartupHoldMapValue));
            Assert.Equal(Settings._DECAY_TIMES, Enumerable.Range(0, 10).Select(startupMap.GetStartupDecayMapValue));

            startupMap.SetStartupDecayMapValue(0, 100);
            startupMap.SetStartupDecayMapValue(2, 60);
            // Decay values 100 at 0 and 60 at 2 give 80 at index 1.
            startupMap.InterpolateDecayTimes(0, 2);
            startupMap.SetStartupHoldMapValue(0, 40);
            startupMap.InterpolateHoldTimes(0, 2);
            Assert.Equal(80, startupMap.GetStartupDecayMapValue(1));
            Assert.Equal(5, startupMap.GetStartupHoldMapValue(2));
            // Hold index 2 keeps its default of 5, so the midpoint of 40 and 5 is 22.5, which is
            // stored as 23.
            Assert.Equal(23, startupMap.GetStartupHoldMapValue(1));

            // ResetMap restores both the hold table and the decay table from the arrays passed in.
            startupMap.ResetMap(Settings._HOLD_TIMES, Settings._DECAY_TIMES);
            Assert.Equal(Settings._HOLD_TIMES[0], startupMap.GetStartupHoldMapValue(0));
            Assert.Equal(Settings._DECAY_TIMES[1], startupMap.GetStartupDecayMapValue(1));
        }

        #endregion

        #region Converters

        [Fact]
        public void AnalogInputConvertsThroughItsSensorOrShowsRaw()
        {
            // With no sensor, the unit is "RAW" and the raw number is shown unchanged.
            var analogInput = new AnalogInput(1, 0, null);
            Assert.Equal("RAW", analogInput.GetUnit());
            Assert.Equal("128", analogInput.GetFormattedValueString(128));

            var curve = new Sensor("MAP", "Bosch", "0 261", "kPa", 1);
            Assert.Equal(0, curve.GetMinRawValue());
            Assert.Equal(255, curve.GetMaxRawValue());
            // Two points, raw 0 → 10.0 and raw 200 → 250.0, so raw 100 gives 10 + 240 × 100 / 200
            // = 130. The last constructor argument matches the decimals shown: 1 gives "130.0" and
            // 2 gives "20.00".
            curve.SetInterpolationValue(200, 250.0);
            curve.SetInterpolationValue(0, 10.0);
            analogInput.SetSensor(curve);
            Assert.Equal("kPa", analogInput.GetUnit());
            Assert.Equal("130.0", analogInput.GetFormattedValueString(100));
            // Raw 255 lies past the last point at 200 and takes its value, 250.0.
            Assert.Equal(250.0, analogInput.ConvertRawToRealValue(255));

            var function = new Sensor("Lambda", "", "", "AFR", 2);
            function.UseFunction(true);
            function.SetFunctionCoeffs(0, 0, 0, 0, 2.0, 10.0);
            analogInput.SetSensor(function);
            // In function mode the coefficients replace the points; raw 255 gives 20.00.
            Assert.Equal("20.00", analogInput.GetFormattedValueString(255));
        }

        [Fact]
        public void TemperatureConvertsBothWays()
        {
            var converter = new TemperatureConverter();

            // -40 is the same on both scales, and 0 °F is -17.8 °C, which comes out as -18.
            Assert.Equal(-40, converter.CelsiusToFahrenheit(-40));
            Assert.Equal(212, converter.CelsiusToFahrenheit(100));
            Assert.Equal(100, converter.FahrenheitToCelsius(212));
            Assert.Equal(-18, converter.FahrenheitToCelsius(0));
        }

        [Fact]
        public void RpmConverterScalesByHundredAndClampsToAByte()
        {
            // Real RPM is raw × 100: 3460 / 100 = 34.6 gives 35, 30000 gives 300 and is clamped to
            // 255, and -200 is clamped to 0.
            var converter = new RpmConverter(_form, "0");

            Assert.Equal(3500.0, converter.ConvertRawToRealValue(35));
            Assert.Equal(35, converter.ConvertRealToRawValue(3460));
            Assert.Equal(255, converter.ConvertRealToRawValue(30000));
            Assert.Equal(0, converter.ConvertRealToRawValue(-200));
            Assert.Equal("3500", converter.GetRealValueString(35, true));
        }

        #endregion

        [Fact]
        public void FaultDescriptionsNameTheFaultAndItsAge()
        {
            // An age of -1 adds no suffix, 12 is appended in parentheses, and an unlisted code
            // such as 9 falls back to "Unknown fault 9".
            Assert.Equal("Fuel contaminated", alleTix.GetFaultDescription(alleTix.FAULT_FUEL_CONTAMINATION, -1));
            Assert.Equal("Injection duty cycle high (12)", alleTix.GetFaultDescription(alleTix.FAULT_DC_HIGH, 12));
            Assert.Equal("Unknown fault 9", alleTix.GetFaultDescription(9, -1));
        }
    }
}
