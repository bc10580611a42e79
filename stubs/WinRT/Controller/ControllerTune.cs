// Stand-in for the alleTix controller device, for MapInterface on Mono.

using System;
using System.Collections.Generic;
using System.Linq;

namespace WinRT.Stub
{
    internal sealed class ControllerTune
    {
        internal static readonly int[] Temperatures = { -20, -15, -10, -5, 0, 5, 10, 15, 20, 50 };
        internal static readonly int[] EthanolContents = { 10, 30, 50, 65, 75, 85 };

        private readonly Dictionary<byte, byte[]> _tables;

        private ControllerTune(Dictionary<byte, byte[]> tables)
        {
            _tables = tables;
        }

        public byte[] this[byte code]
        {
            get { return _tables.TryGetValue(code, out byte[] table) ? table : null; }
        }

        public static ControllerTune Factory(bool pro)
        {
            byte[] loadScale = Series(11, i => 255 - 25 * i);
            var tables = new Dictionary<byte, byte[]>
            {
                [SimulatedController.CodeRpmMode] = new byte[] { 0 },
                [SimulatedController.CodeInjectorDeadTimeAdjust] = new byte[] { 30 },
                [SimulatedController.CodeFuelMap] = pro
                    ? Series(121, i => 100 + 18 * loadScale[i / 11] / 255 + 12 * (i % 11) / 10)
                    : Series(11, i => 100 + 3 * i),
                [SimulatedController.CodeFuelMapScaleRpm] = new byte[] { 5, 10, 15, 20, 25, 30, 35, 40, 50, 60, 70 },
                [SimulatedController.CodeCompMap2] = Series(11, i => 105 - i),
                [SimulatedController.CodeCompMap2Scale] = Series(11, i => 10 * i),
                [SimulatedController.CodeStartupMap] = Series(60, i => 100 + (50 - Temperatures[i / 6]) * (60 + EthanolContents[i % 6]) / 100),
                [SimulatedController.CodeStartupHoldTimes] = new byte[] { 6, 6, 5, 5, 4, 4, 3, 2, 1, 0 },
                [SimulatedController.CodeStartupDecayTimes] = new byte[] { 60, 55, 50, 45, 40, 35, 30, 20, 10, 0 },
                [SimulatedController.CodeCrankMap] = Series(60, i => 100 + (50 - Temperatures[i / 6]) * (40 + EthanolContents[i % 6]) / 60),
                [SimulatedController.CodeCrankHoldMap] = Series(60, i => 100 + (50 - Temperatures[i / 6]) * (40 + EthanolContents[i % 6]) / 100),
                [SimulatedController.CodeCrankPulses] = new byte[] { 6, 5, 5, 4, 4, 3, 3, 2, 2, 1 },
                [SimulatedController.CodeCrankHoldPulses] = new byte[] { 12, 10, 9, 8, 7, 6, 5, 4, 3, 2 }
            };

            if (pro)
            {
                tables[SimulatedController.CodeFuelMapScaleLoad] = loadScale;
                tables[SimulatedController.CodeCompMap1] = Series(11, i => 95 + i);
                tables[SimulatedController.CodeCompMap1Scale] = Series(11, i => 25 * i);
                tables[SimulatedController.CodeFuelMapAin] = new byte[] { 1 };
                tables[SimulatedController.CodeCompMap1Ain] = new byte[] { 2 };
            }

            return new ControllerTune(tables);
        }

        public ControllerTune Copy()
        {
            return new ControllerTune(_tables.ToDictionary(pair => pair.Key, pair => (byte[])pair.Value.Clone()));
        }

        private static byte[] Series(int length, Func<int, int> value)
        {
            return Enumerable.Range(0, length).Select(i => (byte)value(i)).ToArray();
        }
    }
}
