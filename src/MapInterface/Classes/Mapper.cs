/*
 * Rescales a value linearly from one range to another for Int32, Double and Decimal, and turns an
 * integer within a range into an opaque colour on a blue, cyan, green, yellow, red ramp. The
 * colour method clamps its input, scales it to 0..255, then picks one of four bands and calls
 * MapInt inside that band to ramp a single channel while the other two stay fixed.
 */
using System;
using System.Linq;
using System.Drawing;

namespace MapInterface.Classes
{
    public class Mapper
    {
        //Maps x linearly from [...,inMin,...,inMax,...] to [...,outMin,...,outMax,...]
        public static Int32 MapInt(Int32 x, Int32 inMin, Int32 inMax, Int32 outMin, Int32 outMax)
        {
            Int32 value;
            // Inputs outside inMin..inMax are extrapolated, not clamped; a zero-width input range
            // would divide by zero, so it returns outMin instead.
            Int32 divider = (inMax - inMin);

            if (divider != 0)
            {
                // The multiply happens before the integer division, which truncates: MapInt(32, 0,
                // 64, 0, 255) gives 8160 / 64 = 127.
                value = ((x - inMin) * (outMax - outMin) / divider) + outMin;
            }
            else
            {
                value = outMin;
            }

            return value;
        }

        //Maps x linearly from [...,inMin,...,inMax,...] to [...,outMin,...,outMax,...]
        public static Double MapDouble(Double x, Double inMin, Double inMax, Double outMin, Double outMax)
        {
            Double value;
            Double divider = (inMax - inMin);

            if (divider != 0)
            {
                value = ((x - inMin) * (outMax - outMin) / divider) + outMin;
            }
            else
            {
                value = outMin;
            }

            return value;
        }

        //Maps x linearly from [...,inMin,...,inMax,...] to [...,outMin,...,outMax,...]
        public static Decimal MapDecimal(Decimal x, Decimal inMin, Decimal inMax, Decimal outMin, Decimal outMax)
        {
            Decimal value;
            Decimal divider = (inMax - inMin);

            if (divider != 0)
            {
                value = ((x - inMin) * (outMax - outMin) / divider) + outMin;
            }
            else
            {
                value = outMin;
            }

            return value;
        }

        public static Color MapScatterColor(int value, int minValue, int maxValue)
        {
            // Clamping keeps upValue within 0..255 so one of the four bands below always applies.
            if (value < minValue)
            {
                value = minValue;
            }

            if (value > maxValue)
            {
                value = maxValue;
            }

            int upDivider = maxValue - minValue;
            if (upDivider == 0)
            {
                return Color.Black;
            }

            // Example for range 0..100 and value 50: 50 / 100 * 255 = 127.5, which rounds to even
            // as 128.
            var upValue = (int) Math.Round((float)(value - minValue) / upDivider * 255.0f, 0, MidpointRounding.ToEven);

            int r;
            int g;
            int b;
            
            // Band boundaries belong to the lower band, and each boundary gives a pure colour: 64
            // is cyan, 128 green, 192 yellow.
            if (upValue <= 64)
            {
                r = 0;
                g = MapInt(upValue, 0, 64, 0, 255);
                b = 255;
            }
            else if (upValue <= 128)
            {
                r = 0;
                g = 255;
                b = MapInt(upValue, 64, 128, 255, 0);
            }
            else if (upValue <= 192)
            {
                r = MapInt(upValue, 128, 192, 0, 255);
                g = 255;
                b = 0;
            }
            else
            {
                r = 255;
                g = MapInt(upValue, 192, 255, 255, 0);
                b = 0;
            }

            return Color.FromArgb(255, r, g, b);
        }
    }
}
