using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MapInterface.Classes;

namespace MapInterface
{
    public partial class Form1
    {
        #region Variables

        private enum CONNECTION_PHASE
        {
            DISCONNECTED,
            CONNECTING_STARTED,
            CHECKING_LOCK,
            CONNECTED
        }

        public Classes.Settings Settings;
        public Classes.SettingsRuntime SettingsRuntime;
        public List<Sensor> Sensors;
        public AnalogInput[] AnalogInputs;
        public DataChannel[] DataChannels;
        public DataVisualSlot[] DataVisualSlots = new DataVisualSlot[Classes.Settings.NUM_DATA_VISUAL_SLOTS];

        public FuelMap FuelMap;
        public FuelMap FuelMapPro;
        public FuelMap FuelMapPlus;
        public CompMap CompMap;
        public CompMap CompMapEthanol;
        public Classes.StartupMap StartupMap;
        public Classes.CrankMap CrankMap;
        public Classes.CrankMap CrankHoldMap;

        public TemperatureConverter temperatureConverter;
        private Gauge gaugeTemp;
        private Gauge gaugeFtemp;
        private Gauge gaugeTempFah;
        private Gauge gaugeFtempFah;

        private BluetoothConnection _btConnection;
        private CONNECTION_PHASE connectionPhase = CONNECTION_PHASE.DISCONNECTED;
        private TuneFileHandler _tuneFileHandler;

        private Log _log;
        private LogViewer _logViewer;
        private DoubleBufferedPanel _panelLog;
        private DoubleBufferedPanel _panelScatter;
        private bool _redrawScatterLog;
        private TabPage hidden_tabPage_scatter;
        private int trackBar_scatter_begin_value;
        private int trackBar_scatter_end_value;

        private Engine3D _engine3D;
        private Bitmap _3d_bitmap;
        private Thread _3d_render_thread;

        private System.Timers.Timer _timer_poll;
        private System.Timers.Timer _timer_poll_startup;
        private System.Timers.Timer _timer_log;
        private System.Timers.Timer _timer_once;
        private System.Timers.Timer _timer_fault_age;
        private bool timersRunning;
        private int[] _faultAges;

        private bool _fuelMap_editActive;
        private LinkedList<Point> _fuelMapLinePoints;
        private Point _compMapLinePoint;
        private Point _compMapEthanolLinePoint;
        private Point _startupMapLinePoint;
        private Point _startupHoldMapLinePoint;
        private Point _startupDecayMapLinePoint;
        private TransparentPanel _fuelMapDataLayer;
        private TransparentPanel _compMapDataLayer;
        private TransparentPanel _compMapEthanolDataLayer;
        private TransparentPanel _startupMapDataLayer;
        private TransparentPanel _startupHoldMapDataLayer;
        private TransparentPanel _startupDecayMapDataLayer;

        #endregion
    }
}
