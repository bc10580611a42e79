// Stand-in for the alleTix controller device, for MapInterface on Mono.

using System;
using System.Linq;
using System.Text;

namespace WinRT.Stub
{
    public sealed class SimulatedController
    {
        public const string DeviceId = "BluetoothLE#BluetoothLE00:1a:7d:da:71:0a-a4:c1:38:5e:21:7f";
        public const string DeviceName = "alleTix";
        public const string ModelVariable = "ALLETIX_SIM_MODEL";

        internal const byte Get = 63;
        internal const byte Set = 33;
        internal const byte CodeDeviceVersion = 3;
        internal const byte CodeRpmMode = 4;
        internal const byte CodeFaultCodes = 60;
        internal const byte CodeFaultAges = 61;
        internal const byte CodeDeviceFirmware = 70;
        internal const byte CodeInjectorDeadTimeAdjust = 81;
        internal const byte CodeRunningData = 101;
        internal const byte CodeStartupData = 102;
        internal const byte CodeStoreEepromTune = 120;
        internal const byte CodeLoadEepromTune = 121;
        internal const byte CodeEepromSaveReady = 122;
        internal const byte CodeFuelMapSetCell = 149;
        internal const byte CodeFuelMap = 150;
        internal const byte CodeFuelMapScaleRpm = 151;
        internal const byte CodeFuelMapScaleLoad = 152;
        internal const byte CodeCompMap1 = 153;
        internal const byte CodeCompMap1Scale = 154;
        internal const byte CodeCompMap2 = 155;
        internal const byte CodeCompMap2Scale = 156;
        internal const byte CodeFuelMapAin = 157;
        internal const byte CodeCompMap1Ain = 158;
        internal const byte CodeStartupMap = 160;
        internal const byte CodeStartupHoldTimes = 161;
        internal const byte CodeStartupDecayTimes = 162;
        internal const byte CodeCrankMap = 163;
        internal const byte CodeCrankHoldMap = 164;
        internal const byte CodeCrankPulses = 165;
        internal const byte CodeCrankHoldPulses = 166;
        internal const byte CodeResetFactory = 230;
        internal const byte CodeTuneLocked = 238;
        internal const byte CodePassword = 240;
        internal const byte CodePasswordOk = 241;
        internal const byte CodePasswordFail = 242;
        internal const byte CodePasswordLocked = 243;
        internal const byte CodePasswordChange = 245;
        internal const byte CodePasswordChangeOk = 246;
        internal const byte CodePasswordChangeFail = 247;
        internal const byte CodeUsePassword = 250;
        internal const byte CodeUsePasswordOk = 251;
        internal const byte CodeUsePasswordFail = 252;
        internal const int FaultLowEthanolContent = 1;
        internal const int FaultDcHigh = 5;

        private const byte AnswerPrefix = 0x21;
        private const int MaxWrongPasswords = 3;

        private readonly object _sync = new object();
        private readonly SimulatedEngine _engine = new SimulatedEngine();
        private readonly double[] _faultSeconds = new double[8];
        private readonly string _firmware = "1.2.0";
        private ControllerTune _tune;
        private ControllerTune _permanentTune;
        private byte[] _password = Encoding.ASCII.GetBytes("1234");
        private bool _lockEnabled;
        private bool _unlocked;
        private int _wrongPasswords;
        private byte _storedFaults;

        public SimulatedController(byte modelId)
        {
            if (!IsModel(modelId))
            {
                throw new ArgumentOutOfRangeException(nameof(modelId), modelId, "Model id must be 50, 100, 150 or 200.");
            }

            ModelId = modelId;
            _tune = ControllerTune.Factory(IsPro);
            _permanentTune = _tune.Copy();
            _storedFaults = 1 << FaultLowEthanolContent;
            _faultSeconds[FaultLowEthanolContent] = -37 * 60;
        }

        public static SimulatedController Instance { get; } = new SimulatedController(ReadModel());

        public byte ModelId { get; }

        private bool IsPro
        {
            get { return ModelId == 100 || ModelId == 200; }
        }

        private bool IsLocked
        {
            get { return _lockEnabled && !_unlocked; }
        }

        public byte[] Handle(byte[] request)
        {
            if (request == null || request.Length < 2)
            {
                return null;
            }

            lock (_sync)
            {
                _engine.Update(_tune, IsPro);
                RecordFaults(_engine.ActiveFaults);

                byte code = request[1];
                if (request[0] == Get)
                {
                    return Read(code);
                }

                if (request[0] == Set && request.Length >= 3 && request.Length == 3 + request[2])
                {
                    return Write(code, request.Skip(3).ToArray());
                }

                return null;
            }
        }

        public void EndSession()
        {
            lock (_sync)
            {
                _unlocked = false;
            }
        }

        private static byte ReadModel()
        {
            string value = Environment.GetEnvironmentVariable(ModelVariable);
            return byte.TryParse(value, out byte model) && IsModel(model) ? model : (byte)100;
        }

        private static bool IsModel(byte modelId)
        {
            return modelId == 50 || modelId == 100 || modelId == 150 || modelId == 200;
        }

        private static byte[] Answer(byte code, params byte[] payload)
        {
            if (payload == null)
            {
                return null;
            }

            return new[] { AnswerPrefix, code, (byte)payload.Length }.Concat(payload).ToArray();
        }

        private byte[] Read(byte code)
        {
            byte[] table = _tune[code];
            if (table != null)
            {
                return IsLocked ? null : Answer(code, table);
            }

            switch (code)
            {
                case CodeDeviceVersion:
                    return Answer(code, ModelId);
                case CodeFaultAges:
                    return Answer(code, FaultAges());
                case CodeDeviceFirmware:
                    return Answer(code, Encoding.ASCII.GetBytes(_firmware));
                case CodeRunningData:
                    return Answer(code, _engine.RunningData(_storedFaults));
                case CodeStartupData:
                    return Answer(code, _engine.StartupData());
                case CodeTuneLocked:
                    return Answer(code, (byte)(IsLocked ? 1 : 0));
                default:
                    return null;
            }
        }

        private byte[] Write(byte code, byte[] payload)
        {
            switch (code)
            {
                case CodeFaultCodes:
                    if (payload.Length == 0)
                    {
                        _storedFaults = 0;
                        Array.Clear(_faultSeconds, 0, _faultSeconds.Length);
                    }
                    return null;
                case CodePassword:
                    return payload.Length == 4 ? Unlock(payload) : null;
                case CodePasswordChange:
                    return payload.Length == 8 ? ChangePassword(payload) : null;
                case CodeUsePassword:
                    return payload.Length == 5 ? ToggleLock(payload) : null;
            }

            if (IsLocked)
            {
                return null;
            }

            switch (code)
            {
                case CodeStoreEepromTune:
                    _permanentTune = _tune.Copy();
                    return Answer(CodeEepromSaveReady);
                case CodeLoadEepromTune:
                    _tune = _permanentTune.Copy();
                    return null;
                case CodeResetFactory:
                    _tune = ControllerTune.Factory(IsPro);
                    return null;
                case CodeFuelMapSetCell:
                    byte[] fuelMap = _tune[CodeFuelMap];
                    if (payload.Length == 2 && payload[0] < fuelMap.Length)
                    {
                        fuelMap[payload[0]] = payload[1];
                    }
                    return null;
            }

            byte[] table = _tune[code];
            if (table != null && payload.Length == table.Length && Accepts(code, payload[0]))
            {
                Array.Copy(payload, table, table.Length);
            }

            return null;
        }

        private static bool Accepts(byte code, byte value)
        {
            switch (code)
            {
                case CodeRpmMode:
                    return value <= 3;
                case CodeInjectorDeadTimeAdjust:
                    return value <= 60;
                case CodeFuelMapAin:
                case CodeCompMap1Ain:
                    return value == 1 || value == 2;
                default:
                    return true;
            }
        }

        private byte[] Unlock(byte[] password)
        {
            if (_wrongPasswords >= MaxWrongPasswords)
            {
                return Answer(CodePasswordLocked);
            }

            if (!IsPassword(password))
            {
                _wrongPasswords++;
                return Answer(CodePasswordFail);
            }

            _wrongPasswords = 0;
            _unlocked = true;
            return Answer(CodePasswordOk);
        }

        private byte[] ChangePassword(byte[] payload)
        {
            if (!IsPassword(payload))
            {
                return Answer(CodePasswordChangeFail);
            }

            _password = payload.Skip(4).ToArray();
            return Answer(CodePasswordChangeOk);
        }

        private byte[] ToggleLock(byte[] payload)
        {
            if (!IsPassword(payload))
            {
                return Answer(CodeUsePasswordFail);
            }

            _lockEnabled = payload[4] != 0;
            _unlocked = true;
            return Answer(CodeUsePasswordOk);
        }

        private bool IsPassword(byte[] payload)
        {
            return payload.Take(_password.Length).SequenceEqual(_password);
        }

        private void RecordFaults(byte activeFaults)
        {
            for (int i = 0; i < _faultSeconds.Length; i++)
            {
                if ((activeFaults & 1 << i) != 0 && (_storedFaults & 1 << i) == 0)
                {
                    _storedFaults |= (byte)(1 << i);
                    _faultSeconds[i] = _engine.Seconds;
                }
            }
        }

        private byte[] FaultAges()
        {
            var ages = new byte[_faultSeconds.Length * 2];
            for (int i = 0; i < _faultSeconds.Length; i++)
            {
                int minutes = (_storedFaults & 1 << i) == 0 ? 0 : (int)((_engine.Seconds - _faultSeconds[i]) / 60);
                ushort age = (ushort)Math.Min(minutes, ushort.MaxValue);
                ages[2 * i] = (byte)(age >> 8);
                ages[2 * i + 1] = (byte)age;
            }

            return ages;
        }
    }
}
