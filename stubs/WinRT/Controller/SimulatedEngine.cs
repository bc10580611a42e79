// Stand-in for the alleTix controller device, for MapInterface on Mono.

using System;
using System.Diagnostics;

namespace WinRT.Stub
{
    internal sealed class SimulatedEngine
    {
        private const double StartSeconds = 3.0;
        private const double RevCycleSeconds = 30.0;
        private const int AmbientTemperature = 8;
        private const int NominalEthanolContent = 85;
        private const int DutyCycleFaultLimit = 85;

        private readonly Stopwatch _clock = Stopwatch.StartNew();

        private bool _pro;
        private byte _phase;
        private int _rpm;
        private int _dutyCycle;
        private int _engineTemperature;
        private int _fuelTemperature;
        private int _ethanolContent;
        private int _ain1;
        private int _ain2;
        private int _fuelMapCorrection;
        private int _compMap1Correction;
        private int _compMap2Correction;
        private int _startupCorrection;
        private byte _holdTime;
        private byte _decayTime;
        private byte _crankPulses;
        private byte _crankHoldPulses;

        public double Seconds
        {
            get { return _clock.Elapsed.TotalSeconds; }
        }

        public byte ActiveFaults { get; private set; }

        public void Update(ControllerTune tune, bool pro)
        {
            double t = Seconds;
            _pro = pro;
            int temperatureIndex = Nearest(ControllerTune.Temperatures, AmbientTemperature);
            int cell = temperatureIndex * ControllerTune.EthanolContents.Length + Nearest(ControllerTune.EthanolContents, NominalEthanolContent);

            _holdTime = tune[SimulatedController.CodeStartupHoldTimes][temperatureIndex];
            _decayTime = tune[SimulatedController.CodeStartupDecayTimes][temperatureIndex];
            _crankPulses = tune[SimulatedController.CodeCrankPulses][temperatureIndex];
            _crankHoldPulses = tune[SimulatedController.CodeCrankHoldPulses][temperatureIndex];

            double crankEnd = StartSeconds + 0.2 * _crankPulses;
            double crankHoldEnd = crankEnd + 0.1 * _crankHoldPulses;
            double holdEnd = crankHoldEnd + _holdTime;
            double decayEnd = holdEnd + _decayTime;
            double running = 900 + 2450 * (1 - Math.Cos(2 * Math.PI * (t - holdEnd) / RevCycleSeconds));

            if (t < StartSeconds)
            {
                SetPhase(0, 0, 100);
            }
            else if (t < crankEnd)
            {
                SetPhase(1, 250, tune[SimulatedController.CodeCrankMap][cell]);
            }
            else if (t < crankHoldEnd)
            {
                SetPhase(2, 700, tune[SimulatedController.CodeCrankHoldMap][cell]);
            }
            else if (t < holdEnd)
            {
                SetPhase(3, 1100, tune[SimulatedController.CodeStartupMap][cell]);
            }
            else if (t < decayEnd)
            {
                SetPhase(4, running, 100 + (tune[SimulatedController.CodeStartupMap][cell] - 100) * (decayEnd - t) / _decayTime);
            }
            else
            {
                SetPhase(6, running, 100);
            }

            _engineTemperature = t < StartSeconds
                ? AmbientTemperature
                : (int)Math.Round(88 - (88 - AmbientTemperature) * Math.Exp(-(t - StartSeconds) / 420));
            _fuelTemperature = (int)Math.Round(AmbientTemperature + 14 * (1 - Math.Exp(-t / 900)));
            _ethanolContent = (int)Math.Round(NominalEthanolContent + Math.Sin(t / 47));
            _ain1 = 35 + (int)Math.Round(190 * Clamp((_rpm - 900) / 4900.0, 0, 1));
            _ain2 = 120 + (int)Math.Round(10 * Math.Sin(t / 20));

            int rpmIndex = Nearest(tune[SimulatedController.CodeFuelMapScaleRpm], _rpm / 100);
            _compMap2Correction = Lookup(tune, SimulatedController.CodeCompMap2, SimulatedController.CodeCompMap2Scale, _ethanolContent);
            if (pro)
            {
                int load = Ain(tune[SimulatedController.CodeFuelMapAin][0]);
                int loadIndex = Nearest(tune[SimulatedController.CodeFuelMapScaleLoad], load);
                _fuelMapCorrection = tune[SimulatedController.CodeFuelMap][loadIndex * 11 + rpmIndex];
                _compMap1Correction = Lookup(tune, SimulatedController.CodeCompMap1, SimulatedController.CodeCompMap1Scale, Ain(tune[SimulatedController.CodeCompMap1Ain][0]));
            }
            else
            {
                _fuelMapCorrection = tune[SimulatedController.CodeFuelMap][rpmIndex];
                _compMap1Correction = 100;
            }

            double baseDuty = _rpm / 6000.0 * (0.25 + 0.75 * _ain1 / 255.0) * 65;
            double correction = _fuelMapCorrection * _compMap1Correction / 100.0 * _compMap2Correction / 100.0 * _startupCorrection / 100.0;
            _dutyCycle = (int)Math.Round(Clamp(baseDuty * correction / 100, 0, 100));
            ActiveFaults = (byte)(_dutyCycle > DutyCycleFaultLimit ? 1 << SimulatedController.FaultDcHigh : 0);
        }

        public byte[] RunningData(byte storedFaults)
        {
            return new[]
            {
                (byte)_dutyCycle,
                (byte)(sbyte)_engineTemperature,
                (byte)_ethanolContent,
                (byte)(sbyte)_fuelTemperature,
                (byte)(_rpm > 0 ? 0x0F : 0x00),
                ActiveFaults,
                storedFaults,
                (byte)((_phase >= 1 && _phase <= 4 ? 0x01 : 0x00) | (_phase >= 1 && _phase <= 3 ? 0x02 : 0x00)),
                (byte)(_pro ? _ain1 : 0),
                (byte)(_pro ? _ain2 : 0),
                (byte)(_rpm & 0xFF),
                (byte)(_rpm >> 8),
                (byte)_fuelMapCorrection,
                (byte)_compMap1Correction,
                (byte)_compMap2Correction
            };
        }

        public byte[] StartupData()
        {
            return new[]
            {
                _phase,
                _holdTime,
                _decayTime,
                (byte)(sbyte)AmbientTemperature,
                (byte)NominalEthanolContent,
                (byte)_startupCorrection,
                _crankPulses,
                _crankHoldPulses
            };
        }

        private void SetPhase(byte phase, double rpm, double startupCorrection)
        {
            _phase = phase;
            _rpm = (int)Math.Round(rpm);
            _startupCorrection = (int)Math.Round(startupCorrection);
        }

        private int Ain(byte id)
        {
            return id == 2 ? _ain2 : _ain1;
        }

        private static int Lookup(ControllerTune tune, byte mapCode, byte scaleCode, int value)
        {
            return tune[mapCode][Nearest(tune[scaleCode], value)];
        }

        private static int Nearest(byte[] scale, int value)
        {
            return Nearest(Array.ConvertAll(scale, x => (int)x), value);
        }

        private static int Nearest(int[] scale, int value)
        {
            int best = 0;
            for (int i = 1; i < scale.Length; i++)
            {
                if (Math.Abs(scale[i] - value) < Math.Abs(scale[best] - value))
                {
                    best = i;
                }
            }

            return best;
        }

        private static double Clamp(double value, double min, double max)
        {
            return Math.Max(min, Math.Min(max, value));
        }
    }
}
