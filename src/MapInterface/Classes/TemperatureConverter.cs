/*
 * Converts whole-degree temperatures between Celsius and Fahrenheit, rounding half away from zero;
 * for example, 37 °C gives 98.6, which is returned as 99.
 */
using System;

namespace MapInterface.Classes
{
    public class TemperatureConverter
    {
        public int CelsiusToFahrenheit(int celsius)
        {
            return (int)Math.Round(celsius * 9.0 / 5.0 + 32.0, MidpointRounding.AwayFromZero);
        }

        public int FahrenheitToCelsius(int fahrenheit)
        {
            return (int)Math.Round((fahrenheit - 32.0) * 5.0 / 9.0, MidpointRounding.AwayFromZero);
        }
    }
}
