using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using MapInterface.Classes;

namespace MapInterface
{
    /// <summary>
    /// Main window of the lanvaNia application.
    /// </summary>
    public partial class Form1 : Form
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

        public string SW_VERSION = "1.06";
        private string _targetSettingsTab = "";

        public Form1()
        {
            Icon = Properties.Resources.X_icon_2;
            InitializeComponent();
            this.toolStripStatusLabel_version.Text = String.Format("v {0}", SW_VERSION);

            _timer_poll = new System.Timers.Timer();
            _timer_poll.Elapsed += new System.Timers.ElapsedEventHandler(Timer_poll_Elapsed);
            _timer_poll.Interval = 100.0; //ms
            _timer_poll_startup = new System.Timers.Timer();
            _timer_poll_startup.Elapsed += new System.Timers.ElapsedEventHandler(Timer_poll_startup_Elapsed);
            _timer_poll_startup.Interval = 250.0; //ms
            _timer_log = new System.Timers.Timer();
            _timer_log.Elapsed += new System.Timers.ElapsedEventHandler(Timer_log_Elapsed);
            _timer_log.Interval = 100.0; //ms
            _timer_once = new System.Timers.Timer();
            _timer_once.Elapsed += new System.Timers.ElapsedEventHandler(Timer_once_Elapsed);
            _timer_once.Interval = 10000.0; //ms
            _timer_fault_age = new System.Timers.Timer();
            _timer_fault_age.Elapsed += new System.Timers.ElapsedEventHandler(Timer_fault_age_Elapsed);
            _timer_fault_age.Interval = 10000.0; //ms

            _btConnection = new Classes.BluetoothConnection(this);

            Settings = new Classes.Settings(this, null);
            SettingsRuntime = new Classes.SettingsRuntime();

            Sensors = new Classes.SensorFileHandler(null).LoadSensors();
            AnalogInputs = new Classes.AnalogInput[Classes.Settings.NUM_ANALOG_INPUTS];
            AnalogInputs[0] = new Classes.AnalogInput(1, 0, null);
            AnalogInputs[1] = new Classes.AnalogInput(2, 0, null);

            Classes.RpmConverter rpmConv = new Classes.RpmConverter(this, "0");

            _engine3D = new Classes.Engine3D(this, pictureBox_3d);
            FuelMapPro = new Classes.FuelMap(this, Classes.Settings.SIZE_MAP_LOAD, Classes.Settings.SIZE_MAP_RPM, 0, 255, 0, 255, 0, 255, rpmConv);
            FuelMapPlus = new Classes.FuelMap(this, 1, Classes.Settings.SIZE_MAP_RPM, 0, 255, 0, 255, 0, 255, rpmConv);
            FuelMap = FuelMapPro;
            CompMap = new Classes.CompMap(this, Classes.Settings.SIZE_COMP_SCALE, 0, 255, 0, 255, false);
            CompMapEthanol = new Classes.CompMap(this, Classes.Settings.SIZE_COMP_ETHANOL_SCALE, 0, 100, 0, 255, true);
            StartupMap = new Classes.StartupMap(this, 0, 255, 0, 60, 0, 200, Classes.Settings._HOLD_TIMES, Classes.Settings._DECAY_TIMES);
            CrankMap = new Classes.CrankMap(this, 0, 255, 0, 50, Classes.Settings._CRANK_PULSES);
            CrankHoldMap = new Classes.CrankMap(this, 0, 255, 0, 100, Classes.Settings._CRANK_HOLD_PULSES);
            BuildFuelMap(true); //Refresh3d set to true for first time
            BuildCompMap();
            BuildCompMapEthanol();
            BuildStartupMap();
            BuildStartupHoldMap();
            BuildStartupDecayMap();
            BuildCrankMap();
            BuildCrankHoldMap();
            BuildCrankPulseMap();
            BuildCrankHoldPulseMap();

            _fuelMapLinePoints = new LinkedList<System.Drawing.Point>();

            temperatureConverter = new Classes.TemperatureConverter();

            Classes.Gauge dataGauge_RPM = new Classes.Gauge(1000.0, "0", 0, false, rpmConv);
            Classes.Gauge dataGauge_analogIn1 = new Classes.Gauge(AnalogInputs[0], 0, false);
            Classes.Gauge dataGauge_analogIn2 = new Classes.Gauge(AnalogInputs[1], 0, false);
            Classes.Gauge dataGauge_dutyCycle = new Classes.Gauge(0, 100, 10.0, 1.0, 1.0, "0", 0, false, null);
            Classes.Gauge dataGauge_ethanolContent = new Classes.Gauge(0, 100, 10.0, 1.0, 1.0, "0", 0, false, null);
            gaugeFtemp = new Classes.Gauge(-40, 120, 20.0, 1.0, 1.0, "0", -40, false, null);
            gaugeTemp = new Classes.Gauge(-40, 120, 20.0, 1.0, 1.0, "0", -40, false, null);
            gaugeFtempFah = new Classes.Gauge(-40, 240, 40.0, 1.0, 1.0, "0", -40, false, temperatureConverter);
            gaugeTempFah = new Classes.Gauge(-40, 240, 40.0, 1.0, 1.0, "0", -40, false, temperatureConverter);
            Classes.Gauge dataGauge_fuelMap = new Classes.Gauge(0, 255, 32.0, 1.0, 1.0, "0", 0, false, null);
            Classes.Gauge dataGauge_compMap1 = new Classes.Gauge(0, 255, 32.0, 1.0, 1.0, "0", 0, false, null);
            Classes.Gauge dataGauge_compMap2 = new Classes.Gauge(0, 255, 32.0, 1.0, 1.0, "0", 0, false, null);
            Classes.Gauge dataGauge_startupAddition = new Classes.Gauge(0, 255, 32.0, 1.0, 1.0, "0", 0, false, null);
            DataChannels = new Classes.DataChannel[Classes.Settings.NUM_DATA_CHANNELS];
            DataChannels[0] = new Classes.DataChannel(0, "RPM", true, "RPM", "RPM", "0", 0, dataGauge_RPM, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null, rpmConv, this);
            DataChannels[1] = new Classes.DataChannel(1, "AIN1", true, "Analog in 1", "RAW", "0", 0, dataGauge_analogIn1, new int[2] { alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, AnalogInputs[0]);
            DataChannels[2] = new Classes.DataChannel(2, "AIN2", true, "Analog in 2", "RAW", "0", 0, dataGauge_analogIn2, new int[2] { alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, AnalogInputs[1]);
            DataChannels[3] = new Classes.DataChannel(3, "DC", true, "Injector duty cycle", "%", "0", 0, dataGauge_dutyCycle, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[4] = new Classes.DataChannel(4, "ECONT", true, "Fuel ethanol content", "Vol-%", "0", 0, dataGauge_ethanolContent, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[5] = new Classes.DataChannel(5, "FTEMP", true, "Fuel temperature", "°C", "+#;-#;0", -40, gaugeFtemp, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null, null, this, null, temperatureConverter);
            DataChannels[6] = new Classes.DataChannel(6, "ETEMP", true, "Engine temperature", "°C", "+#;-#;0", -40, gaugeTemp, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null, null, this, null, temperatureConverter);
            DataChannels[7] = new Classes.DataChannel(7, "FMAP", true, "Fuel map", "Corr %", "0", 0, dataGauge_fuelMap, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[8] = new Classes.DataChannel(8, "CMAP1", true, "Analog in map", "Corr %", "0", 0, dataGauge_compMap1, new int[2] { alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[9] = new Classes.DataChannel(9, "CMAP2", true, "Ethanol content comp.", "Corr %", "0", 0, dataGauge_compMap2, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[10] = new Classes.DataChannel(10, "SADDI", true, "Startup correction", "Corr %", "0", 0, dataGauge_startupAddition, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[11] = new Classes.DataChannel(11, "INJA", false, "Injector activity", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[12] = new Classes.DataChannel(12, "AFAULT", false, "Active faults", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[13] = new Classes.DataChannel(13, "SFAULT", false, "Stored faults", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[14] = new Classes.DataChannel(14, "ADATA", false, "Additional data", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[15] = new Classes.DataChannel(15, "SPHASE", false, "Startup phase", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[16] = new Classes.DataChannel(16, "SHOLD", false, "Startup hold time", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[17] = new Classes.DataChannel(17, "SDECAY", false, "Startup decay time", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[18] = new Classes.DataChannel(18, "STEMP", false, "Startup temperature", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null, null, this, null, temperatureConverter);
            DataChannels[19] = new Classes.DataChannel(19, "SECONT", false, "Startup ethanol content", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[20] = new Classes.DataChannel(20, "CRANKP", false, "Startup crank pulses", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);
            DataChannels[21] = new Classes.DataChannel(21, "HOLDP", false, "Startup hold pulses", "RAW", "0", 0, null, new int[4] { alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 }, null);

            DataChannels[0].SetRawMinMaxValues(0, 255);  //RPM
            DataChannels[1].SetRawMinMaxValues(0, 255);  //Analog in 1
            DataChannels[2].SetRawMinMaxValues(0, 255);  //Analog in 2
            DataChannels[3].SetRawMinMaxValues(0, 100);  //Duty cycle
            DataChannels[4].SetRawMinMaxValues(0, 100);  //Ethanol content
            DataChannels[5].SetRawMinMaxValues(-40, 127);  //Fuel temp
            DataChannels[6].SetRawMinMaxValues(-40, 127);  //Engine temp
            DataChannels[7].SetRawMinMaxValues(0, 255);  //Fuel map
            DataChannels[8].SetRawMinMaxValues(0, 255);  //AnalogIn map
            DataChannels[9].SetRawMinMaxValues(0, 255);  //Ethanol content corr.
            DataChannels[10].SetRawMinMaxValues(0, 255);  //Startup corr.

            DataVisualSlots = new Classes.DataVisualSlot[Classes.Settings.NUM_DATA_VISUAL_SLOTS];
            DataVisualSlots[0] = new Classes.DataVisualSlot(this, DataChannels[Settings.DataVisualSlot_DataChannels[0]], groupBox_gauge_1, pictureBox_gauge_1, textBox_data_1);
            DataVisualSlots[1] = new Classes.DataVisualSlot(this, DataChannels[Settings.DataVisualSlot_DataChannels[1]], groupBox_gauge_2, pictureBox_gauge_2, textBox_data_2);
            DataVisualSlots[2] = new Classes.DataVisualSlot(this, DataChannels[Settings.DataVisualSlot_DataChannels[2]], groupBox_gauge_3, pictureBox_gauge_3, textBox_data_3);
            DataVisualSlots[3] = new Classes.DataVisualSlot(this, DataChannels[Settings.DataVisualSlot_DataChannels[3]], groupBox_gauge_4, pictureBox_gauge_4, textBox_data_4);
            DataVisualSlots[4] = new Classes.DataVisualSlot(this, DataChannels[Settings.DataVisualSlot_DataChannels[4]], groupBox_gauge_5, pictureBox_gauge_5, textBox_data_5);
            DataVisualSlots[5] = new Classes.DataVisualSlot(this, DataChannels[Settings.DataVisualSlot_DataChannels[5]], groupBox_gauge_6, pictureBox_gauge_6, textBox_data_6);
            DataVisualSlots[6] = new Classes.DataVisualSlot(this, DataChannels[Settings.DataVisualSlot_DataChannels[6]], groupBox_gauge_7, pictureBox_gauge_7, textBox_data_7);

            _faultAges = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };

            _log = new Classes.Log(this);

            _panelLog = new DoubleBufferedPanel();
            _panelLog.Dock = DockStyle.Fill;
            _panelLog.Paint += new PaintEventHandler(this.panelLog_Paint);
            _panelLog.SizeChanged += new System.EventHandler(this.panelLog_SizeChanged);
            _panelLog.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.panelLog_MouseWheel);
            _panelLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelLog_MouseDown);
            _panelLog.SendToBack();
            tableLayoutPanel_log.Controls.Add(_panelLog, 0, 0);

            _panelScatter = new DoubleBufferedPanel();
            _panelScatter.Dock = DockStyle.Fill;
            _panelScatter.Paint += new PaintEventHandler(this.panelScatter_Paint);
            _panelScatter.SizeChanged += new System.EventHandler(this.panelScatter_SizeChanged);
            _panelScatter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelScatter_MouseDown);
            _panelScatter.SendToBack();
            tableLayoutPanel_scatter.Controls.Add(_panelScatter, 0, 0);

            imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(16, 16);
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.Add("alletix_pro_logo", Properties.Resources.alleTix_logo_RGB);
            imageList.Images.Add("log_begin", Properties.Resources.Media_Controls_Skip_To_Start_icon);
            imageList.Images.Add("log_record", Properties.Resources.Media_Controls_Record_icon);
            imageList.Images.Add("log_play", Properties.Resources.Media_Controls_Play_icon);
            imageList.Images.Add("log_stop", Properties.Resources.Media_Controls_Stop_icon);
            imageList.Images.Add("log_end", Properties.Resources.Media_Controls_End_icon);
            imageList.Images.Add("log_save", Properties.Resources.Programming_Save_icon);
            imageList.Images.Add("log_open", Properties.Resources.Very_Basic_Opened_Folder_icon);
            imageList.Images.Add("log_settings", Properties.Resources.Very_Basic_Settings_icon);
            imageList.Images.Add("log_scatter", Properties.Resources.Data_Scatter_Plot_icon);
            imageList.Images.Add("log_line", Properties.Resources.Data_Line_Chart_icon);
            imageList.Images.Add("log_link", Properties.Resources.Very_Basic_Link_icon);
            imageList.Images.Add("log_unlink", Properties.Resources.Very_Basic_Broken_Link_icon);
            imageList.Images.Add("log_locked", Properties.Resources.Very_Basic_Lock_icon);

            this.button_log_begin.ImageList = imageList;
            this.button_log_begin.ImageKey = "log_begin";
            this.button_log_begin.Text = "";
            this.button_log_record.ImageList = imageList;
            this.button_log_record.ImageKey = "log_record";
            this.button_log_record.Text = "";
            this.button_log_playback.ImageList = imageList;
            this.button_log_playback.ImageKey = "log_play";
            this.button_log_playback.Text = "";
            this.button_log_stop.ImageList = imageList;
            this.button_log_stop.ImageKey = "log_stop";
            this.button_log_stop.Text = "";
            this.button_log_end.ImageList = imageList;
            this.button_log_end.ImageKey = "log_end";
            this.button_log_end.Text = "";
            this.button_log_save.ImageList = imageList;
            this.button_log_save.ImageKey = "log_save";
            this.button_log_save.Text = "";
            this.button_log_open.ImageList = imageList;
            this.button_log_open.ImageKey = "log_open";
            this.button_log_open.Text = "";
            this.button_log_settings.ImageList = imageList;
            this.button_log_settings.ImageKey = "log_settings";
            this.button_log_settings.Text = "";

            this.button_scatter_settings.ImageList = imageList;
            this.button_scatter_settings.ImageKey = "log_settings";
            this.button_scatter_settings.Text = "";

            this.button_scatter_link.ImageList = imageList;
            this.button_scatter_link.ImageKey = "log_unlink";
            this.button_scatter_link.Text = "";
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            _tuneFileHandler = new Classes.TuneFileHandler(this);
            FuelMap.CalculateMapCoordinates(dataGridView_fuelMap);
            CompMap.CalculateMapCoordinates(dataGridView_compMap);
            CompMapEthanol.CalculateMapCoordinates(dataGridView_compMapEthanol);
            StartupMap.CalculateMapCoordinates(dataGridView_startupMap);
            StartupMap.CalculateStartupHoldMapCoordinates(dataGridView_startupHoldMap);
            StartupMap.CalculateStartupDecayMapCoordinates(dataGridView_startupDecayMap);
            CrankMap.CalculateMapCoordinates(dataGridView_crankMap);
            CrankHoldMap.CalculateMapCoordinates(dataGridView_crankHoldMap);
            CrankMap.CalculateCrankPulseMapCoordinates(dataGridView_crankPulseMap);
            CrankHoldMap.CalculateCrankPulseMapCoordinates(dataGridView_crankHoldPulseMap);
            RedrawFuelMapValues();
            RedrawCompMapValues();
            RedrawCompMapEthanolValues();
            RedrawStartupMapValues();
            RedrawStartupHoldMapValues();
            RedrawStartupDecayMapValues();
            RedrawCrankMapValues();
            RedrawCrankHoldMapValues();
            RedrawCrankPulseMapValues();
            RedrawCrankHoldPulseMapValues();
            FuelMap.UpdateMapColors(dataGridView_fuelMap);
            CompMap.UpdateColors(dataGridView_compMap);
            CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);
            StartupMap.UpdateMapColors(dataGridView_startupMap);
            StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);
            StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);
            CrankMap.UpdateMapColors(dataGridView_crankMap);
            CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
            CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
            CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);
            Render3D();
            RenderDataVisualSlots(true);
            UpdateTextViewColors();
            this.Text = _tuneFileHandler.GetMainFormTitle();

            trackBar_scatter_begin_value = trackBar_scatter_begin.Value;
            trackBar_scatter_end_value = trackBar_scatter_end.Value;

            List<ComboboxAnalogInputItem> fuelMapAnalogInputs = new List<ComboboxAnalogInputItem>();
            List<ComboboxAnalogInputItem> compMapAnalogInputs = new List<ComboboxAnalogInputItem>();

            for (int i = 0; i < AnalogInputs.Length; i++)
            {
                Classes.AnalogInput input = AnalogInputs.ElementAt<Classes.AnalogInput>(i);

                fuelMapAnalogInputs.Add(new ComboboxAnalogInputItem(input));
                compMapAnalogInputs.Add(new ComboboxAnalogInputItem(input));
            }
            comboBox_fuel_map_analog_input.Items.Clear();
            comboBox_fuel_map_analog_input.DisplayMember = "Text";
            comboBox_fuel_map_analog_input.ValueMember = "Id";
            comboBox_fuel_map_analog_input.DataSource = fuelMapAnalogInputs;
            comboBox_fuel_map_analog_input.SelectedValue = Settings.FuelMap_analogInput_id;
            //
            comboBox_comp_map_analog_input.Items.Clear();
            comboBox_comp_map_analog_input.DisplayMember = "Text";
            comboBox_comp_map_analog_input.ValueMember = "Id";
            comboBox_comp_map_analog_input.DataSource = compMapAnalogInputs;
            comboBox_comp_map_analog_input.SelectedValue = Settings.CompMap_analogInput_id;
            //
            comboBox_fuel_map_analog_input.SelectedIndexChanged += new EventHandler(this.comboBox_fuel_map_analog_input_SelectedIndexChanged);
            comboBox_comp_map_analog_input.SelectedIndexChanged += new EventHandler(this.comboBox_comp_map_analog_input_SelectedIndexChanged);

            trackBar_deadTime.ValueChanged -= new System.EventHandler(this.trackBar_deadTime_ValueChanged);
            trackBar_deadTime.Value = Settings.Injector_dead_time_adjust;
            trackBar_deadTime.ValueChanged += new System.EventHandler(this.trackBar_deadTime_ValueChanged);
            RefreshInjectorDeadTime();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_tuneFileHandler.IsEdited())
            {
                return;
            }

            DialogResult result = MessageBox.Show(
                String.Format("Save project \"{0}\"?", _tuneFileHandler.GetFilename()),
                "Save",
                MessageBoxButtons.YesNoCancel);

            switch (result)
            {
                case DialogResult.Cancel:
                    e.Cancel = true;
                    return;
                case DialogResult.Yes:
                    if (!_tuneFileHandler.SaveTune())
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;
                default:
                    break;
            }

            while (_3d_render_thread.ThreadState == System.Threading.ThreadState.Running)
            {
            }
        }

        private void StopPollTimers()
        {
            _timer_poll.Enabled = false;
            _timer_poll_startup.Enabled = false;
            _timer_fault_age.Enabled = false;
            timersRunning = false;
        }

        private void StartPollTimers()
        {
            _timer_poll.Enabled = true;
            _timer_poll_startup.Enabled = true;
            timersRunning = true;
        }

        #region Serial port functions
        #region serial receive

        public bool BtConnected()
        {
            return _btConnection.IsConnected();
        }

        #endregion serial receive
        #endregion Serial port functions

        private void DataGridView_fuelMap_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            RpmScaleEditor rpmScaleEditor = new RpmScaleEditor(FuelMap);
            if(rpmScaleEditor.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if(!FuelMap.SetScaleX(rpmScaleEditor.rpmTable, rpmScaleEditor.interpolate))
                return;
            RedrawFuelMapValues();
            FuelMap.UpdateMapColors(dataGridView_fuelMap);
            Render3D();
            _tuneFileHandler.SetEdited();

            if (_btConnection.IsConnected())
            {
                SendFuelMapScaleRpm();
                if (rpmScaleEditor.interpolate)
                {
                    SendFuelMap();
                }
            }
        }

        private void DataGridView_fuelMap_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1 || Settings.DeviceId == Classes.Settings.Default_DeviceId)
            {
                LoadScaleEditor loadScaleEditor = new LoadScaleEditor(FuelMap);
                if (loadScaleEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (!FuelMap.SetScaleY(loadScaleEditor.loadTable, loadScaleEditor.interpolate))
                    return;
                RedrawFuelMapValues();
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
                Render3D();
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendFuelMapScaleLoad();
                    if (loadScaleEditor.interpolate)
                    {
                        SendFuelMap();
                    }
                }
            }
        }

        private void Timer_poll_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_btConnection.IsConnected())
            {
                _timer_poll.Stop();
                LoadRunningParameters().Wait();
                if (timersRunning)
                    _timer_poll.Start();
            }
        }

        private void Timer_poll_startup_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_btConnection.IsConnected())
            {
                _timer_poll_startup.Stop();
                LoadStartupParameters().Wait();
                if (timersRunning)
                    _timer_poll_startup.Start();
            }
        }

        private void Timer_once_Elapsed(object sender, ElapsedEventArgs e)
        {
            _timer_once.Enabled = false;
            if (Settings.DeviceId == Classes.Settings.Default_DeviceId)
            {
                MessageBox.Show("Receiving device version failed!\r\nDisconnecting...", "Error", MessageBoxButtons.OK);
                DisconnectToolStripMenuItem_Click(this, EventArgs.Empty);
                UpdateProgramLayout();
            }
        }

        private void Timer_fault_age_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_btConnection.IsConnected())
            {
                _timer_fault_age.Stop();
                LoadFaultAges().Wait();
                if (timersRunning)
                    _timer_fault_age.Start();
            }
        }

        private void ContinueConnectProcedure()
        {
            DialogResult dialog = MessageBox.Show(
                        "Read active tune from device?\r\n\r\nThis will overwrite:\r\n-active project tune",
                        "Read active tune",
                        MessageBoxButtons.YesNo);

            LoadFirmwareVersion();
            LoadFaultAges();

            if (dialog == DialogResult.Yes)
            {
                if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1) //basic
                {
                    LoadRpmMode();
                    LoadDeadTime();
                    LoadFuelMap();
                    LoadFuelMapScaleRpm();
                    LoadCompMapEthanol();
                    LoadCompMapEthanolScale();
                    LoadStartupMap();
                    LoadStartupHoldMap();
                    LoadStartupDecayMap();
                    LoadCrankMap();
                    LoadCrankHoldMap();
                    LoadCrankPulses();
                    LoadCrankHoldPulses();
                }
                else if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1) //pro
                {
                    LoadRpmMode();
                    LoadDeadTime();
                    LoadFuelMap();
                    LoadFuelMapScaleRpm();
                    LoadFuelMapScaleLoad();
                    LoadCompMap();
                    LoadCompMapScale();
                    LoadCompMapEthanol();
                    LoadCompMapEthanolScale();
                    LoadFuelMapAnalogIn();
                    LoadCompMapAnalogIn();
                    LoadStartupMap();
                    LoadStartupHoldMap();
                    LoadStartupDecayMap();
                    LoadCrankMap();
                    LoadCrankHoldMap();
                    LoadCrankPulses();
                    LoadCrankHoldPulses();
                }
            }

            // Enable disconnect button
            toolStrip_main.Invoke(new EventHandler((object a, EventArgs b) =>
            {
                disconnectToolStripMenuItem.Enabled = true;
                loadCurrentTuneToolStripMenuItem.Enabled = true;
                sendCurrentTuneToolStripMenuItem.Enabled = true;
                unlockTuneToolStripMenuItem.Enabled = true;
                toggleTuneLockToolStripMenuItem.Enabled = true;
                changePasswordToolStripMenuItem.Enabled = true;
                loadEepromToolStripMenuItem.Enabled = true;
                saveEepromToolStripMenuItem.Enabled = true;
                resetFactoryMapsToolStripMenuItem.Enabled = true;
            }));
            menuStrip_main.Invoke(new EventHandler((object a, EventArgs b) =>
            {
                toolStripButton_disconnect.Enabled = true;
                toolStripButton_load_current.Enabled = true;
                toolStripButton_send_current.Enabled = true;
                toolStripButton_load_eeprom.Enabled = true;
                toolStripButton_send_eeprom.Enabled = true;
            }));
            StartPollTimers();

            UpdateProgramLayout();
        }

        #region private void ContextMenuStrip_startupMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        private void ContextMenuStrip_startupMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_startupMap_setValue":
                {
                    // Get selected cells to apply edited value to
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;

                    // Create an editor for single cell value, or blank if multiple cells are selected
                    var currentValue = 0;
                    if (selectedCells.Count == 1)
                    {
                        currentValue = StartupMap.GetMapValue(selectedCells[0].RowIndex, selectedCells[0].ColumnIndex);
                    }

                    var editor = new CellValueEditor(
                        currentValue,
                        StartupMap.GetMapMinAllowedValue(),
                        StartupMap.GetMapMaxAllowedValue(),
                        false,
                        "Set value"
                    ) {
                        StartPosition = FormStartPosition.Manual,
                        Location = Cursor.Position,
                        Size = new Size(192, 115)
                    };
                    if (editor.ShowDialog() != DialogResult.OK)
                        return;

                    // Update the value.
                    var value = (int) editor.editedValue;

                    // Apply to all selected cells
                    dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        StartupMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, value);
                        selectedCells[i].Value = value;
                    }
                    dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                    // Update cell colors
                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendStartupMap();
                    break;
                }

                case "toolStripMenuItem_startupMap_change":
                {
                    // Ask user for value to change with
                    var editor = new CellValueEditor(
                        0.0,
                        -255,
                        255,
                        false,
                        "Change value"
                    )
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = Cursor.Position,
                        Size = new Size(192, 115)
                    };
                    if (editor.ShowDialog() != DialogResult.OK)
                        return;

                    var changeValue = (int) editor.editedValue;


                    // Get selected cells to apply edited value to
                    dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        var newValue = StartupMap.GetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex) +
                                       changeValue;
                        if (newValue < StartupMap.GetMapMinAllowedValue()) newValue = StartupMap.GetMapMinAllowedValue();
                        if (newValue > StartupMap.GetMapMaxAllowedValue()) newValue = StartupMap.GetMapMaxAllowedValue();

                        StartupMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, newValue);
                        selectedCells[i].Value = newValue;
                    }
                    dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                    // Update cell colors
                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendStartupMap();
                    break;
                }

                case "toolStripMenuItem_startupMap_multiply":
                {
                    // Ask user for value to multiply with
                    var editor = new CellValueEditor(
                        1.0,
                        -1000,
                        1000,
                        true,
                        "Multiply value"
                    )
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = Cursor.Position,
                        Size = new Size(192, 115)
                    };
                    if (editor.ShowDialog() != DialogResult.OK)
                        return;

                    var mulValue = editor.editedValue;

                    // Get selected cells to apply edited value to
                    dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        var newValue =
                            (int) (StartupMap.GetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex) * mulValue + 0.5);
                        if (newValue < StartupMap.GetMapMinAllowedValue()) newValue = StartupMap.GetMapMinAllowedValue();
                        if (newValue > StartupMap.GetMapMaxAllowedValue()) newValue = StartupMap.GetMapMaxAllowedValue();

                        StartupMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, newValue);
                        selectedCells[i].Value = newValue;
                    }
                    dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                    // Update cell colors
                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendStartupMap();
                    break;
                }

                case "toolStripMenuItem_startupMap_zero":
                {
                    // Get selected cells to apply edited value to
                    dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        StartupMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, 100);
                        selectedCells[i].Value = 100;
                    }
                    dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                    // Update cell colors
                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendStartupMap();
                    break;
                }

                case "toolStripMenuItem_startupMap_interpolate":
                {
                    // Make sure there is something to interpolate
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;
                    if (selectedCells.Count < 2)
                        return;

                    int startX = selectedCells[0].ColumnIndex;
                    int startY = selectedCells[0].RowIndex;
                    int stopX = selectedCells[0].ColumnIndex;
                    int stopY = selectedCells[0].RowIndex;
                    for (var i = 1; i < selectedCells.Count; i++)
                    {
                        if (selectedCells[i].ColumnIndex < startX) startX = selectedCells[i].ColumnIndex;
                        if (selectedCells[i].ColumnIndex > stopX) stopX = selectedCells[i].ColumnIndex;
                        if (selectedCells[i].RowIndex < startY) startY = selectedCells[i].RowIndex;
                        if (selectedCells[i].RowIndex > stopY) stopY = selectedCells[i].RowIndex;
                    }

                    StartupMap.Interpolate(startX, startY, stopX, stopY);

                    dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                    for (var x = startX; x <= stopX; x++)
                    {
                        for (var y = startY; y <= stopY; y++)
                        {
                            DataGridViewCell cell = dataGridView_startupMap[x, y];
                            var value = StartupMap.GetMapValue(y, x);
                            cell.Value = value.ToString();
                        }
                    }
                    dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                    // Update cell colors
                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendStartupMap();
                    break;
                }

                case "toolStripMenuItem_startupMap_copyFromCrank":
                {
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;
                    dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        var x = selectedCells[i].ColumnIndex;
                        var y = selectedCells[i].RowIndex;

                        StartupMap.SetMapValue(y, x, CrankMap.GetMapValue(y, x));

                        DataGridViewCell cell = dataGridView_startupMap[x, y];
                        var value = StartupMap.GetMapValue(y, x);
                        cell.Value = value.ToString();
                    }
                    dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                    // Update cell colors
                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendStartupMap();
                    break;
                }

                case "toolStripMenuItem_startupMap_copyFromCrankHold":
                {
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_startupMap.SelectedCells;

                    // Prepare the new values
                    dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        int x = selectedCells[i].ColumnIndex;
                        int y = selectedCells[i].RowIndex;

                        StartupMap.SetMapValue(y, x, CrankHoldMap.GetMapValue(y, x));

                        DataGridViewCell cell = dataGridView_startupMap[x, y];
                        int value = StartupMap.GetMapValue(y, x);
                        cell.Value = value.ToString();
                    }
                    dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                    // Update cell colors
                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendStartupMap();
                    break;
                }
            }
        }
        #endregion

        #region private void ContextMenuStrip_crankMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        private void ContextMenuStrip_crankMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_crankMap_setValue":
                {
                    // Get selected cells to apply edited value to
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;

                    // Create an editor for single cell value, or blank if multiple cells are selected
                    var currentValue = 0;
                    if (selectedCells.Count == 1)
                    {
                        currentValue = CrankMap.GetMapValue(selectedCells[0].RowIndex, selectedCells[0].ColumnIndex);
                    }

                    var editor = new CellValueEditor(
                        currentValue,
                        CrankMap.GetMapMinAllowedValue(),
                        CrankMap.GetMapMaxAllowedValue(),
                        false,
                        "Set value"
                    )
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = Cursor.Position,
                        Size = new Size(192, 115)
                    };
                    if (editor.ShowDialog() != DialogResult.OK)
                        return;

                    // Update the value.
                    var value = (int)editor.editedValue;

                    // Apply to all selected cells
                    dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        CrankMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, value);
                        selectedCells[i].Value = value;
                    }
                    dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

                    // Update cell colors
                    CrankMap.UpdateMapColors(dataGridView_crankMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendCrankMap();
                    break;
                }

                case "toolStripMenuItem_crankMap_change":
                {
                    // Ask user for value to change with
                    var editor = new CellValueEditor(
                        0.0,
                        -255,
                        255,
                        false,
                        "Change value"
                    )
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = Cursor.Position,
                        Size = new Size(192, 115)
                    };
                    if (editor.ShowDialog() != DialogResult.OK)
                        return;

                    var changeValue = (int)editor.editedValue;


                    // Get selected cells to apply edited value to
                    dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        var newValue = CrankMap.GetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex) +
                                       changeValue;
                        if (newValue < CrankMap.GetMapMinAllowedValue()) newValue = CrankMap.GetMapMinAllowedValue();
                        if (newValue > CrankMap.GetMapMaxAllowedValue()) newValue = CrankMap.GetMapMaxAllowedValue();

                        CrankMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, newValue);
                        selectedCells[i].Value = newValue;
                    }
                    dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

                    // Update cell colors
                    CrankMap.UpdateMapColors(dataGridView_crankMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendCrankMap();
                    break;
                }

                case "toolStripMenuItem_crankMap_multiply":
                {
                    // Ask user for value to multiply with
                    var editor = new CellValueEditor(
                        1.0,
                        -1000,
                        1000,
                        true,
                        "Multiply value"
                    )
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = Cursor.Position,
                        Size = new Size(192, 115)
                    };
                    if (editor.ShowDialog() != DialogResult.OK)
                        return;

                    var mulValue = editor.editedValue;

                    // Get selected cells to apply edited value to
                    dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        var newValue =
                            (int)(CrankMap.GetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex) * mulValue + 0.5);
                        if (newValue < CrankMap.GetMapMinAllowedValue()) newValue = CrankMap.GetMapMinAllowedValue();
                        if (newValue > CrankMap.GetMapMaxAllowedValue()) newValue = CrankMap.GetMapMaxAllowedValue();

                        CrankMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, newValue);
                        selectedCells[i].Value = newValue;
                    }
                    dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

                    // Update cell colors
                    CrankMap.UpdateMapColors(dataGridView_crankMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendCrankMap();
                    break;
                }

                case "toolStripMenuItem_crankMap_zero":
                {
                    // Get selected cells to apply edited value to
                    dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        CrankMap.SetMapValue(selectedCells[i].RowIndex, selectedCells[i].ColumnIndex, 100);
                        selectedCells[i].Value = 100;
                    }
                    dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

                    // Update cell colors
                    CrankMap.UpdateMapColors(dataGridView_crankMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendCrankMap();
                    break;
                }

                case "toolStripMenuItem_crankMap_interpolate":
                {
                    // Make sure there is something to interpolate
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;
                    if (selectedCells.Count < 2)
                        return;

                    int startX = selectedCells[0].ColumnIndex;
                    int startY = selectedCells[0].RowIndex;
                    int stopX = selectedCells[0].ColumnIndex;
                    int stopY = selectedCells[0].RowIndex;
                    for (var i = 1; i < selectedCells.Count; i++)
                    {
                        if (selectedCells[i].ColumnIndex < startX) startX = selectedCells[i].ColumnIndex;
                        if (selectedCells[i].ColumnIndex > stopX) stopX = selectedCells[i].ColumnIndex;
                        if (selectedCells[i].RowIndex < startY) startY = selectedCells[i].RowIndex;
                        if (selectedCells[i].RowIndex > stopY) stopY = selectedCells[i].RowIndex;
                    }

                    CrankMap.Interpolate(startX, startY, stopX, stopY);

                    dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                    for (var x = startX; x <= stopX; x++)
                    {
                        for (var y = startY; y <= stopY; y++)
                        {
                            DataGridViewCell cell = dataGridView_crankMap[x, y];
                            var value = CrankMap.GetMapValue(y, x);
                            cell.Value = value.ToString();
                        }
                    }
                    dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

                    // Update cell colors
                    CrankMap.UpdateMapColors(dataGridView_crankMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendCrankMap();
                    break;
                }

                case "toolStripMenuItem_crankMap_copyFromWarmup":
                {
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;
                    dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        var x = selectedCells[i].ColumnIndex;
                        var y = selectedCells[i].RowIndex;

                        CrankMap.SetMapValue(y, x, StartupMap.GetMapValue(y, x));

                        DataGridViewCell cell = dataGridView_crankMap[x, y];
                        var value = CrankMap.GetMapValue(y, x);
                        cell.Value = value.ToString();
                    }
                    dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

                    // Update cell colors
                    CrankMap.UpdateMapColors(dataGridView_crankMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendCrankMap();
                    break;
                }

                case "toolStripMenuItem_crankMap_copyFromCrankHold":
                {
                    DataGridViewSelectedCellCollection selectedCells = dataGridView_crankMap.SelectedCells;

                    // Prepare the new values
                    dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                    for (var i = 0; i < selectedCells.Count; i++)
                    {
                        int x = selectedCells[i].ColumnIndex;
                        int y = selectedCells[i].RowIndex;

                        CrankMap.SetMapValue(y, x, CrankHoldMap.GetMapValue(y, x));

                        DataGridViewCell cell = dataGridView_crankMap[x, y];
                        int value = CrankMap.GetMapValue(y, x);
                        cell.Value = value.ToString();
                    }
                    dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;

                    // Update cell colors
                    CrankMap.UpdateMapColors(dataGridView_crankMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected())
                        SendCrankMap();
                    break;
                }
            }
        }
        #endregion

        #region PRIVATE_METHODS

        private void
        ContextMenuStrip_crankHoldMap_ItemClicked(
            object sender,
            ToolStripItemClickedEventArgs e
        )
        {
            switch ( e.ClickedItem.Name )
            {
                // Set selected cell values to an inputted value:
                case "toolStripMenuItem_crankHoldMap_setValue":
                    var selectedCells = dataGridView_crankHoldMap.SelectedCells;
                    var crankHoldOldValue = 0;

                    if ( selectedCells.Count == 1 )
                        crankHoldOldValue =
                            CrankHoldMap.GetMapValue( selectedCells[ 0 ].RowIndex,
                                                      selectedCells[ 0 ].ColumnIndex );

                    var crankHoldMapValueEditor_set =
                        new CellValueEditor( crankHoldOldValue,
                                             CrankHoldMap.GetMapMinAllowedValue(),
                                             CrankHoldMap.GetMapMaxAllowedValue(),
                                             false,
                                             "Set value",
                                             null )
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = Cursor.Position,
                            Size = new Size( 192, 115 )
                        };

                    if ( crankHoldMapValueEditor_set.ShowDialog() == DialogResult.OK )
                    {
                        var crankHoldNewValue = (int)crankHoldMapValueEditor_set.editedValue;

                        dataGridView_crankHoldMap.CellValueChanged -=
                            DataGridView_crankHoldMap_CellValueChanged;

                        for ( var i = 0; i < selectedCells.Count; i++ )
                        {
                            CrankHoldMap.SetMapValue( selectedCells[ i ].RowIndex,
                                                      selectedCells[ i ].ColumnIndex,
                                                      crankHoldNewValue );
                            selectedCells[ i ].Value = crankHoldNewValue;
                        }

                        dataGridView_crankHoldMap.CellValueChanged +=
                            DataGridView_crankHoldMap_CellValueChanged;

                        CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

                        Render3D();

                        _tuneFileHandler.SetEdited();

                        if ( _btConnection.IsConnected() )
                            SendCrankHoldMap();

                    }

                    break;

                // Change selected cell values by adding or subtracting a value:
                case "toolStripMenuItem_crankHoldMap_change":
                    var crankHoldMapValueEditor_change =
                        new CellValueEditor( 0.0,
                                             -255,
                                             255,
                                             false,
                                             "Change value",
                                             null )
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = Cursor.Position,
                            Size = new Size( 192, 115 )
                        };

                    if ( crankHoldMapValueEditor_change.ShowDialog() == DialogResult.OK )
                    {
                        var value = (int)crankHoldMapValueEditor_change.editedValue;

                        dataGridView_crankHoldMap.CellValueChanged -=
                            DataGridView_crankHoldMap_CellValueChanged;


                        var selcells = dataGridView_crankHoldMap.SelectedCells;


                        for ( var i = 0; i < selcells.Count; i++ )
                        {
                            var editedMapValue = CrankHoldMap.GetMapValue( selcells[ i ].RowIndex,
                                                                           selcells[ i ].ColumnIndex ) + value;

                            if ( editedMapValue < CrankHoldMap.GetMapMinAllowedValue() )
                                editedMapValue = CrankHoldMap.GetMapMinAllowedValue();

                            if ( editedMapValue > CrankHoldMap.GetMapMaxAllowedValue() )
                                editedMapValue = CrankHoldMap.GetMapMaxAllowedValue();

                            CrankHoldMap.SetMapValue( selcells[ i ].RowIndex,
                                                      selcells[ i ].ColumnIndex,
                                                      editedMapValue );

                            selcells[ i ].Value = editedMapValue;
                        }


                        dataGridView_crankHoldMap.CellValueChanged +=
                            DataGridView_crankHoldMap_CellValueChanged;

                        CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

                        Render3D();

                        _tuneFileHandler.SetEdited();

                        if ( _btConnection.IsConnected() )
                            SendCrankHoldMap();

                    }

                    break;

                // Multiply selected cell values by multiply value:
                case "toolStripMenuItem_crankHoldMap_multiply":
                    var crankHoldMapValueEditor_multiply =
                        new CellValueEditor( 1.0,
                                             -1000,
                                             1000,
                                             true,
                                             "Multiply value",
                                             null )
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = Cursor.Position,
                            Size = new Size( 192, 115 )
                        };

                    if ( crankHoldMapValueEditor_multiply.ShowDialog() == DialogResult.OK )
                    {
                        var multiplyValue = crankHoldMapValueEditor_multiply.editedValue;

                        dataGridView_crankHoldMap.CellValueChanged -=
                            DataGridView_crankHoldMap_CellValueChanged;


                        var selcells = dataGridView_crankHoldMap.SelectedCells;


                        for ( var i = 0; i < selcells.Count; i++ )
                        {

                            var editedMapValue = (int)( CrankHoldMap.GetMapValue( selcells[ i ].RowIndex,
                                                                                  selcells[ i ].ColumnIndex )
                                                        * multiplyValue
                                                        + 0.5 );

                            if ( editedMapValue < CrankHoldMap.GetMapMinAllowedValue() )
                                editedMapValue = CrankHoldMap.GetMapMinAllowedValue();

                            if ( editedMapValue > CrankHoldMap.GetMapMaxAllowedValue() )
                                editedMapValue = CrankHoldMap.GetMapMaxAllowedValue();

                            CrankHoldMap.SetMapValue( selcells[ i ].RowIndex,
                                                      selcells[ i ].ColumnIndex,
                                                      editedMapValue );

                            selcells[ i ].Value = editedMapValue;
                        }


                        dataGridView_crankHoldMap.CellValueChanged +=
                            DataGridView_crankHoldMap_CellValueChanged;

                        CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

                        Render3D();

                        _tuneFileHandler.SetEdited();

                        if ( _btConnection.IsConnected() )
                            SendCrankHoldMap();

                    }

                    break;

                // Reset all selected cell values to the default value:
                case "toolStripMenuItem_crankHoldMap_zero":
                    dataGridView_crankHoldMap.CellValueChanged -=
                        DataGridView_crankHoldMap_CellValueChanged;

                    var selCells = dataGridView_crankHoldMap.SelectedCells;

                    for ( var i = 0; i < selCells.Count; i++ )
                    {
                        CrankHoldMap.SetMapValue( selCells[ i ].RowIndex,
                                                  selCells[ i ].ColumnIndex,
                                                  100 );

                        selCells[ i ].Value = 100;
                    }

                    dataGridView_crankHoldMap.CellValueChanged +=
                        DataGridView_crankHoldMap_CellValueChanged;

                    CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

                    Render3D();

                    _tuneFileHandler.SetEdited();

                    if ( _btConnection.IsConnected() )
                        SendCrankHoldMap();

                    break;

                // Interpolate selected cells:
                case "toolStripMenuItem_crankHoldMap_interpolate":
                    var interpolateSelectedCells = dataGridView_crankHoldMap.SelectedCells;

                    if ( interpolateSelectedCells.Count < 2 )
                        return;

                    int minColumnIndex = interpolateSelectedCells[ 0 ].ColumnIndex;
                    int minRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

                    int maxColumnIndex = interpolateSelectedCells[ 0 ].ColumnIndex;
                    int maxRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

                    for ( var i = 1; i < interpolateSelectedCells.Count; i++ )
                    {
                        if ( interpolateSelectedCells[ i ].ColumnIndex < minColumnIndex )
                            minColumnIndex = interpolateSelectedCells[ i ].ColumnIndex;

                        if ( interpolateSelectedCells[ i ].ColumnIndex > maxColumnIndex )
                            maxColumnIndex = interpolateSelectedCells[ i ].ColumnIndex;


                        if ( interpolateSelectedCells[ i ].RowIndex < minRowIndex )
                            minRowIndex = interpolateSelectedCells[ i ].RowIndex;

                        if ( interpolateSelectedCells[ i ].RowIndex > maxRowIndex )
                            maxRowIndex = interpolateSelectedCells[ i ].RowIndex;
                    }

                    CrankHoldMap.Interpolate( minColumnIndex,
                                              minRowIndex,
                                              maxColumnIndex,
                                              maxRowIndex );

                    dataGridView_crankHoldMap.CellValueChanged -=
                        DataGridView_crankHoldMap_CellValueChanged;

                    for ( var i = minColumnIndex; i <= maxColumnIndex; i++ )
                    {
                        for ( var j = minRowIndex; j <= maxRowIndex; j++ )
                        {
                            dataGridView_crankHoldMap[ i,
                                                       j
                                           ].Value =
                                CrankHoldMap.GetMapValue( j,
                                                          i
                                ).ToString();
                        }
                    }

                    dataGridView_crankHoldMap.CellValueChanged +=
                        DataGridView_crankHoldMap_CellValueChanged;

                    CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

                    Render3D();

                    _tuneFileHandler.SetEdited();

                    if ( _btConnection.IsConnected() )
                        SendCrankHoldMap();

                    break;

                // Copy from warmup map to selected cells:
                case "toolStripMenuItem_crankHoldMap_copyFromWarmup":
                    var selectedCellsCrankHold = dataGridView_crankHoldMap.SelectedCells;

                    dataGridView_crankHoldMap.CellValueChanged -=
                        DataGridView_crankHoldMap_CellValueChanged;

                    for ( var i = 0; i < selectedCellsCrankHold.Count; i++ )
                    {
                        var columnIndex = selectedCellsCrankHold[ i ].ColumnIndex;
                        var rowIndex = selectedCellsCrankHold[ i ].RowIndex;

                        CrankHoldMap.SetMapValue(
                            rowIndex,
                            columnIndex,
                            StartupMap.GetMapValue(
                                rowIndex,
                                columnIndex
                            )
                        );

                        dataGridView_crankHoldMap[ columnIndex,
                                                   rowIndex
                                       ].Value =
                            CrankHoldMap.GetMapValue(
                                rowIndex,
                                columnIndex
                            ).ToString();
                    }

                    dataGridView_crankHoldMap.CellValueChanged +=
                        DataGridView_crankHoldMap_CellValueChanged;

                    CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

                    Render3D();

                    _tuneFileHandler.SetEdited();

                    if ( _btConnection.IsConnected() )
                        SendCrankHoldMap();

                    break;

                // Copy from crank map to selected cells:
                case "toolStripMenuItem_crankHoldMap_copyFromCrank":
                    var selectedCellsCrankHold2 = dataGridView_crankHoldMap.SelectedCells;

                    dataGridView_crankHoldMap.CellValueChanged -=
                        DataGridView_crankHoldMap_CellValueChanged;

                    for ( var i = 0; i < selectedCellsCrankHold2.Count; i++ )
                    {
                        var columnIndex = selectedCellsCrankHold2[ i ].ColumnIndex;
                        var rowIndex = selectedCellsCrankHold2[ i ].RowIndex;

                        CrankHoldMap.SetMapValue(
                            rowIndex,
                            columnIndex,
                            CrankMap.GetMapValue(
                                rowIndex,
                                columnIndex
                            )
                        );

                        dataGridView_crankHoldMap[ columnIndex,
                                                   rowIndex
                                       ].Value =
                            CrankHoldMap.GetMapValue(
                                rowIndex,
                                columnIndex
                            ).ToString();
                    }

                    dataGridView_crankHoldMap.CellValueChanged +=
                        DataGridView_crankHoldMap_CellValueChanged;

                    CrankHoldMap.UpdateMapColors( dataGridView_crankHoldMap );

                    Render3D();

                    _tuneFileHandler.SetEdited();

                    if ( _btConnection.IsConnected() )
                        SendCrankHoldMap();

                    break;
            }

        }

        private void DataGridView_startupHoldMap_CellMouseDown( object sender,
                                                                DataGridViewCellMouseEventArgs e )
        {
            if ( e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right )
                return;

            if ( !( ( sender as DataGridView )?[ e.ColumnIndex,
                                                 e.RowIndex ] is { } currentCell ) )
                return;

            if ( !currentCell.Selected )
            {
                currentCell.DataGridView.ClearSelection();
                currentCell.DataGridView.CurrentCell = currentCell;
                currentCell.Selected = true;
            }

            var pos = ( (DataGridView)sender ).PointToClient( Cursor.Position );

            contextMenuStrip_startupHoldTimes.Show( (DataGridView)sender,
                                                    pos );
        }

        private void ContextMenuStrip_startupHoldTimes_ItemClicked( object sender,
                                                                    ToolStripItemClickedEventArgs e )
        {
            switch ( e.ClickedItem.Name )
            {
                // Set selected cell values to an inputted value:
                case "toolStripMenuItem_startupHoldTimes_setValue":
                    var selectedCells = dataGridView_startupHoldMap.SelectedCells;
                    var startupHoldTimesOldValue = 0;

                    if ( selectedCells.Count == 1 )
                        startupHoldTimesOldValue = StartupMap.GetStartupHoldMapValue( selectedCells[ 0 ].RowIndex );

                    var startupHoldTimesValueEditor_set =
                        new CellValueEditor( startupHoldTimesOldValue,
                                             StartupMap.GetStartupHoldMapMinAllowedValue(),
                                             StartupMap.GetStartupHoldMapMaxAllowedValue(),
                                             false,
                                             "Set value",
                                             null )
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = Cursor.Position,
                            Size = new Size( 192, 115 )
                        };

                    if ( startupHoldTimesValueEditor_set.ShowDialog() == DialogResult.OK )
                    {
                        var startupHoldTimesNewValue = (int)startupHoldTimesValueEditor_set.editedValue;

                        dataGridView_startupHoldMap.CellValueChanged -=
                            DataGridView_startupHoldMap_CellValueChanged;

                        for ( var i = 0; i < selectedCells.Count; i++ )
                        {
                            StartupMap.SetStartupHoldMapValue( selectedCells[ i ].RowIndex,
                                                               startupHoldTimesNewValue );
                            selectedCells[ i ].Value = startupHoldTimesNewValue;
                        }

                        dataGridView_startupHoldMap.CellValueChanged +=
                            DataGridView_startupHoldMap_CellValueChanged;

                        StartupMap.UpdateStartupHoldMapColors( dataGridView_startupHoldMap );

                        _tuneFileHandler.SetEdited();

                        if ( _btConnection.IsConnected() )
                            SendStartupHoldMap();

                    }

                    break;

                // Change selected cell values by adding or subtracting a value:
                case "toolStripMenuItem_startupHoldTimes_change":
                    var startupHoldTimesValueEditor_change =
                        new CellValueEditor( 0.0,
                                             -255,
                                             255,
                                             false,
                                             "Change value",
                                             null )
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = Cursor.Position,
                            Size = new Size( 192, 115 )
                        };

                    if ( startupHoldTimesValueEditor_change.ShowDialog() == DialogResult.OK )
                    {
                        var value = (int)startupHoldTimesValueEditor_change.editedValue;

                        dataGridView_startupHoldMap.CellValueChanged -=
                            DataGridView_startupHoldMap_CellValueChanged;


                        var selcells = dataGridView_startupHoldMap.SelectedCells;


                        for ( var i = 0; i < selcells.Count; i++ )
                        {
                            var editedMapValue =
                                StartupMap.GetStartupHoldMapValue(
                                    selcells[ i ].RowIndex ) + value;

                            if ( editedMapValue < StartupMap.GetStartupHoldMapMinAllowedValue() )
                                editedMapValue = StartupMap.GetStartupHoldMapMinAllowedValue();

                            if ( editedMapValue > StartupMap.GetStartupHoldMapMaxAllowedValue() )
                                editedMapValue = StartupMap.GetStartupHoldMapMaxAllowedValue();

                            StartupMap.SetStartupHoldMapValue( selcells[ i ].RowIndex,
                                                               editedMapValue );

                            selcells[ i ].Value = editedMapValue;
                        }


                        dataGridView_startupHoldMap.CellValueChanged +=
                            DataGridView_startupHoldMap_CellValueChanged;

                        StartupMap.UpdateStartupHoldMapColors( dataGridView_startupHoldMap );

                        _tuneFileHandler.SetEdited();

                        if ( _btConnection.IsConnected() )
                            SendStartupHoldMap();

                    }

                    break;

                // Multiply selected cell values by multiply value:
                case "toolStripMenuItem_startupHoldTimes_multiply":
                    var startupHoldTimesValueEditor_multiply =
                        new CellValueEditor( 1.0,
                                             -1000,
                                             1000,
                                             true,
                                             "Multiply value",
                                             null )
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = Cursor.Position,
                            Size = new Size( 192, 115 )
                        };

                    if ( startupHoldTimesValueEditor_multiply.ShowDialog() == DialogResult.OK )
                    {
                        var multiplyValue = startupHoldTimesValueEditor_multiply.editedValue;

                        dataGridView_startupHoldMap.CellValueChanged -=
                            DataGridView_startupHoldMap_CellValueChanged;


                        var selcells = dataGridView_startupHoldMap.SelectedCells;


                        for ( var i = 0; i < selcells.Count; i++ )
                        {
                            var editedMapValue = (int)( StartupMap.GetStartupHoldMapValue(
                                                            selcells[ i ].RowIndex ) * multiplyValue + 0.5 );

                            if ( editedMapValue < StartupMap.GetStartupHoldMapMinAllowedValue() )
                                editedMapValue = StartupMap.GetStartupHoldMapMinAllowedValue();

                            if ( editedMapValue > StartupMap.GetStartupHoldMapMaxAllowedValue() )
                                editedMapValue = StartupMap.GetStartupHoldMapMaxAllowedValue();

                            StartupMap.SetStartupHoldMapValue( selcells[ i ].RowIndex,
                                                               editedMapValue );

                            selcells[ i ].Value = editedMapValue;
                        }


                        dataGridView_startupHoldMap.CellValueChanged +=
                            DataGridView_startupHoldMap_CellValueChanged;

                        StartupMap.UpdateStartupHoldMapColors( dataGridView_startupHoldMap );

                        _tuneFileHandler.SetEdited();

                        if ( _btConnection.IsConnected() )
                            SendStartupHoldMap();
                    }

                    break;

                // Reset all selected cell values to the default hold times:
                case "toolStripMenuItem_startupHoldTimes_zero":
                    dataGridView_startupHoldMap.CellValueChanged -=
                        DataGridView_startupHoldMap_CellValueChanged;

                    var selCells = dataGridView_startupHoldMap.SelectedCells;

                    for ( var i = 0; i < selCells.Count; i++ )
                    {
                        StartupMap.SetStartupHoldMapValue( selCells[ i ].RowIndex,
                                                           MapInterface.Classes.Settings._HOLD_TIMES[
                                                               selCells[ i ].RowIndex ] );

                        selCells[ i ].Value = MapInterface.Classes.Settings._HOLD_TIMES[ selCells[ i ].RowIndex ];
                    }

                    dataGridView_startupHoldMap.CellValueChanged +=
                        DataGridView_startupHoldMap_CellValueChanged;

                    StartupMap.UpdateStartupHoldMapColors( dataGridView_startupHoldMap );

                    _tuneFileHandler.SetEdited();

                    if ( _btConnection.IsConnected() )
                        SendStartupHoldMap();

                    break;

                // Interpolate selected cells:
                case "toolStripMenuItem_startupHoldTimes_interpolate":
                    var interpolateSelectedCells = dataGridView_startupHoldMap.SelectedCells;

                    if ( interpolateSelectedCells.Count < 2 )
                        return;

                    int minRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

                    int maxRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

                    for ( var i = 1; i < interpolateSelectedCells.Count; i++ )
                    {
                        if ( interpolateSelectedCells[ i ].RowIndex < minRowIndex )
                            minRowIndex = interpolateSelectedCells[ i ].RowIndex;

                        if ( interpolateSelectedCells[ i ].RowIndex > maxRowIndex )
                            maxRowIndex = interpolateSelectedCells[ i ].RowIndex;
                    }

                    StartupMap.InterpolateHoldTimes( minRowIndex,
                                                     maxRowIndex );

                    dataGridView_startupHoldMap.CellValueChanged -=
                        DataGridView_startupHoldMap_CellValueChanged;

                    for ( var i = minRowIndex; i <= maxRowIndex; i++ )
                        dataGridView_startupHoldMap[ 0,
                                                     i
                                     ].Value =
                            StartupMap.GetStartupHoldMapValue( i ).ToString();


                    dataGridView_startupHoldMap.CellValueChanged +=
                        DataGridView_startupHoldMap_CellValueChanged;

                    StartupMap.UpdateStartupHoldMapColors( dataGridView_startupHoldMap );

                    _tuneFileHandler.SetEdited();

                    if ( _btConnection.IsConnected() )
                        SendStartupHoldMap();

                    break;
            }
        }

        private void DataGridView_startupDecayMap_CellMouseDown( object sender,
                                                                 DataGridViewCellMouseEventArgs e )
        {
            if ( e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right )
                return;

            if ( !( ( sender as DataGridView )?[ e.ColumnIndex,
                                                 e.RowIndex ] is { } currentCell ) )
                return;

            if ( !currentCell.Selected )
            {
                currentCell.DataGridView.ClearSelection();
                currentCell.DataGridView.CurrentCell = currentCell;
                currentCell.Selected = true;
            }

            var pos = ( (DataGridView)sender ).PointToClient( Cursor.Position );

            contextMenuStrip_startupDecayTimes.Show( (DataGridView)sender,
                                                     pos );
        }

        private void ContextMenuStrip_startupDecayTimes_ItemClicked( object sender,
                                                                     ToolStripItemClickedEventArgs e )
        {
            switch ( e.ClickedItem.Name )
            {
                // Set selected cell values to an inputted value:
                case "toolStripMenuItem_startupDecayTimes_setValue":
                    var selectedCells = dataGridView_startupDecayMap.SelectedCells;
                    var startupDecayTimesOldValue = 0;

                    if ( selectedCells.Count == 1 )
                        startupDecayTimesOldValue = StartupMap.GetStartupDecayMapValue( selectedCells[ 0 ].RowIndex );

                    var startupDecayTimesValueEditor_set =
                        new CellValueEditor( startupDecayTimesOldValue,
                                             StartupMap.GetStartupDecayMapMinAllowedValue(),
                                             StartupMap.GetStartupDecayMapMaxAllowedValue(),
                                             false,
                                             "Set value",
                                             null )
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = Cursor.Position,
                            Size = new Size( 192, 115 )
                        };

                    if ( startupDecayTimesValueEditor_set.ShowDialog() == DialogResult.OK )
                    {
                        var startupDecayTimesNewValue = (int)startupDecayTimesValueEditor_set.editedValue;

                        dataGridView_startupDecayMap.CellValueChanged -=
                            DataGridView_startupDecayMap_CellValueChanged;

                        for ( var i = 0; i < selectedCells.Count; i++ )
                        {
                            StartupMap.SetStartupDecayMapValue( selectedCells[ i ].RowIndex,
                                                                startupDecayTimesNewValue );
                            selectedCells[ i ].Value = startupDecayTimesNewValue;
                        }

                        dataGridView_startupDecayMap.CellValueChanged +=
                            DataGridView_startupDecayMap_CellValueChanged;

                        StartupMap.UpdateStartupDecayMapColors( dataGridView_startupDecayMap );

                        _tuneFileHandler.SetEdited();

                        if ( _btConnection.IsConnected() )
                            SendStartupDecayMap();

                    }

                    break;

                // Change selected cell values by adding or subtracting a value:
                case "toolStripMenuItem_startupDecayTimes_change":
                    var startupDecayTimesValueEditor_change =
                        new CellValueEditor( 0.0,
                                             -255,
                                             255,
                                             false,
                                             "Change value",
                                             null )
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = Cursor.Position,
                            Size = new Size( 192, 115 )
                        };

                    if ( startupDecayTimesValueEditor_change.ShowDialog() == DialogResult.OK )
                    {
                        var value = (int)startupDecayTimesValueEditor_change.editedValue;

                        dataGridView_startupDecayMap.CellValueChanged -=
                            DataGridView_startupDecayMap_CellValueChanged;


                        var selcells = dataGridView_startupDecayMap.SelectedCells;


                        for ( var i = 0; i < selcells.Count; i++ )
                        {
                            var editedMapValue =
                                StartupMap.GetStartupDecayMapValue(
                                    selcells[ i ].RowIndex ) + value;

                            if ( editedMapValue < StartupMap.GetStartupDecayMapMinAllowedValue() )
                                editedMapValue = StartupMap.GetStartupDecayMapMinAllowedValue();

                            if ( editedMapValue > StartupMap.GetStartupDecayMapMaxAllowedValue() )
                                editedMapValue = StartupMap.GetStartupDecayMapMaxAllowedValue();

                            StartupMap.SetStartupDecayMapValue( selcells[ i ].RowIndex,
                                                                editedMapValue );

                            selcells[ i ].Value = editedMapValue;
                        }


                        dataGridView_startupDecayMap.CellValueChanged +=
                            DataGridView_startupDecayMap_CellValueChanged;

                        StartupMap.UpdateStartupDecayMapColors( dataGridView_startupDecayMap );

                        _tuneFileHandler.SetEdited();

                        if ( _btConnection.IsConnected() )
                            SendStartupDecayMap();

                    }

                    break;

                // Multiply selected cell values by multiply value:
                case "toolStripMenuItem_startupDecayTimes_multiply":
                    var startupDecayTimesValueEditor_multiply =
                        new CellValueEditor( 1.0,
                                             -1000,
                                             1000,
                                             true,
                                             "Multiply value",
                                             null )
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = Cursor.Position,
                            Size = new Size( 192, 115 )
                        };

                    if ( startupDecayTimesValueEditor_multiply.ShowDialog() == DialogResult.OK )
                    {
                        var multiplyValue = startupDecayTimesValueEditor_multiply.editedValue;

                        dataGridView_startupDecayMap.CellValueChanged -=
                            DataGridView_startupDecayMap_CellValueChanged;


                        var selcells = dataGridView_startupDecayMap.SelectedCells;


                        for ( var i = 0; i < selcells.Count; i++ )
                        {
                            var editedMapValue = (int)( StartupMap.GetStartupDecayMapValue(
                                                            selcells[ i ].RowIndex ) * multiplyValue + 0.5 );

                            if ( editedMapValue < StartupMap.GetStartupDecayMapMinAllowedValue() )
                                editedMapValue = StartupMap.GetStartupDecayMapMinAllowedValue();

                            if ( editedMapValue > StartupMap.GetStartupDecayMapMaxAllowedValue() )
                                editedMapValue = StartupMap.GetStartupDecayMapMaxAllowedValue();

                            StartupMap.SetStartupDecayMapValue( selcells[ i ].RowIndex,
                                                                editedMapValue );

                            selcells[ i ].Value = editedMapValue;
                        }


                        dataGridView_startupDecayMap.CellValueChanged +=
                            DataGridView_startupDecayMap_CellValueChanged;

                        StartupMap.UpdateStartupDecayMapColors( dataGridView_startupDecayMap );

                        _tuneFileHandler.SetEdited();

                        if ( _btConnection.IsConnected() )
                            SendStartupDecayMap();
                    }

                    break;

                // Reset all selected cell values to the default decay times:
                case "toolStripMenuItem_startupDecayTimes_zero":
                    dataGridView_startupDecayMap.CellValueChanged -=
                        DataGridView_startupDecayMap_CellValueChanged;

                    var selCells = dataGridView_startupDecayMap.SelectedCells;

                    for ( var i = 0; i < selCells.Count; i++ )
                    {
                        StartupMap.SetStartupDecayMapValue( selCells[ i ].RowIndex,
                                                            MapInterface.Classes.Settings._DECAY_TIMES[
                                                                selCells[ i ].RowIndex ] );

                        selCells[ i ].Value = MapInterface.Classes.Settings._DECAY_TIMES[ selCells[ i ].RowIndex ];
                    }

                    dataGridView_startupDecayMap.CellValueChanged +=
                        DataGridView_startupDecayMap_CellValueChanged;

                    StartupMap.UpdateStartupDecayMapColors( dataGridView_startupDecayMap );

                    _tuneFileHandler.SetEdited();

                    if ( _btConnection.IsConnected() )
                        SendStartupDecayMap();

                    break;

                // Interpolate selected cells:
                case "toolStripMenuItem_startupDecayTimes_interpolate":
                    var interpolateSelectedCells = dataGridView_startupDecayMap.SelectedCells;

                    if ( interpolateSelectedCells.Count < 2 )
                        return;

                    int minRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

                    int maxRowIndex = interpolateSelectedCells[ 0 ].RowIndex;

                    for ( var i = 1; i < interpolateSelectedCells.Count; i++ )
                    {
                        if ( interpolateSelectedCells[ i ].RowIndex < minRowIndex )
                            minRowIndex = interpolateSelectedCells[ i ].RowIndex;

                        if ( interpolateSelectedCells[ i ].RowIndex > maxRowIndex )
                            maxRowIndex = interpolateSelectedCells[ i ].RowIndex;
                    }

                    StartupMap.InterpolateDecayTimes( minRowIndex,
                                                      maxRowIndex );

                    dataGridView_startupDecayMap.CellValueChanged -=
                        DataGridView_startupDecayMap_CellValueChanged;

                    for ( var i = minRowIndex; i <= maxRowIndex; i++ )
                        dataGridView_startupDecayMap[ 0,
                                                      i
                                      ].Value =
                            StartupMap.GetStartupDecayMapValue( i ).ToString();


                    dataGridView_startupDecayMap.CellValueChanged +=
                        DataGridView_startupDecayMap_CellValueChanged;

                    StartupMap.UpdateStartupDecayMapColors( dataGridView_startupDecayMap );

                    _tuneFileHandler.SetEdited();

                    if ( _btConnection.IsConnected() )
                        SendStartupDecayMap();

                    break;
            }
        }

        private void button_log_settings_Click( object sender,
                                                EventArgs e )
        {
            _targetSettingsTab = nameof( tabPage_log );

            SettingsToolStripMenuItem_Click( this,
                                             EventArgs.Empty );
        }

        private void panelLog_Paint( object sender,
                                     PaintEventArgs e )
        {
            _log.RenderLog( sender as Panel,
                            e.Graphics );

            panel_log_searchBar.Invalidate();
        }

        private void panelScatter_Paint( object sender,
                                         PaintEventArgs e )
        {
            _log.RenderLogScatter( sender as Panel,
                                   e.Graphics,
                                   _redrawScatterLog );

            _redrawScatterLog = false;
        }

        private void SetLogValuesToDataChannels()
        {
            if ( !_btConnection.IsConnected() && _log.GetLogLength() >= 2 )
            {
                var data = _log.GetCurrentData();

                for ( var i = 0; i < 22; i++ )
                {
                    DataChannels[ i ].SetValueRaw( data.ElementAt( i ) );
                }
            }
        }

        private void panelLog_SizeChanged( object sender,
                                           EventArgs e )
        {
            _log.UpdateLogIndices( _panelLog );

            _panelLog.Invalidate();
        }

        private void panelScatter_SizeChanged( object sender,
                                               EventArgs e )
        {
            _redrawScatterLog = true;

            _panelScatter.Invalidate();
        }

        #endregion PRIVATE_METHODS

        private async void LoadFuelMapScaleRpm()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_FUEL_MAP_SCALE_RPM});
        }

        private async void SendFuelMapScaleLoad()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_FUEL_MAP_SCALE_LOAD,
                11
            };

            for (var i = 0; i < Settings.SIZE_MAP_LOAD; i++)
            {
                data.Add((byte) FuelMap.GetScaleYRawValue(i));
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadFuelMapScaleLoad()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_FUEL_MAP_SCALE_LOAD});
        }

        private async void SendCompMap()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_COMP_MAP_1,
                11
            };

            for (var i = 0; i < Settings.SIZE_COMP_SCALE; i++)
            {
                data.Add((byte) CompMap.GetMapValue(i));
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCompMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_COMP_MAP_1});
        }

        private async void SendCompMapScale()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_COMP_MAP_1_SCALE,
                11
            };

            for (var i = 0; i < Settings.SIZE_COMP_SCALE; i++)
            {
                data.Add((byte) CompMap.GetScaleRawValue(i));
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCompMapScale()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_COMP_MAP_1_SCALE});
        }

        private async void SendCompMapEthanol()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_COMP_MAP_2,
                11
            };

            for (var i = 0; i < Settings.SIZE_COMP_ETHANOL_SCALE; i++)
            {
                data.Add((byte) CompMapEthanol.GetMapValue(i));
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCompMapEthanol()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_COMP_MAP_2});
        }

        private async void SendCompMapEthanolScale()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_COMP_MAP_2_SCALE,
                11
            };

            for (var i = 0; i < Settings.SIZE_COMP_ETHANOL_SCALE; i++)
            {
                data.Add((byte) CompMapEthanol.GetScaleRawValue(i));
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCompMapEthanolScale()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_COMP_MAP_2_SCALE});
        }

        private async void SendFuelMapAnalogIn()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_FUEL_MAP_AIN,
                1,
                (byte) Settings.FuelMap_analogInput_id
            };

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadFuelMapAnalogIn()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_FUEL_MAP_AIN});
        }

        private async void SendCompMapAnalogIn()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_COMP_MAP_1_AIN,
                1,
                (byte) Settings.CompMap_analogInput_id
            };

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCompMapAnalogIn()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_COMP_MAP_1_AIN});
        }

        private async void SendStartupMap()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_STARTUP_MAP,
                60
            };

            for (var y = 0; y < Settings.SIZE_STARTUP_TEMP; y++)
            {
                for (var x = 0; x < Settings.SIZE_STARTUP_ECONT; x++)
                {
                    data.Add((byte) StartupMap.GetMapValue(y, x));
                }
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadStartupMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_STARTUP_MAP});
        }

        private async void SendStartupHoldMap()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_STARTUP_HOLD_TIMES,
                10
            };

            for (var i = 0; i < Settings.SIZE_STARTUP_TEMP; i++)
            {
                data.Add((byte) StartupMap.GetStartupHoldMapValue(i));
            }
            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadStartupHoldMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_STARTUP_HOLD_TIMES});
        }

        private async void SendStartupDecayMap()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_STARTUP_DECAY_TIMES,
                10
            };

            for (var i = 0; i < Settings.SIZE_STARTUP_TEMP; i++)
            {
                data.Add((byte) StartupMap.GetStartupDecayMapValue(i));
            }
            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadStartupDecayMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_STARTUP_DECAY_TIMES});
        }

        private async void SendCrankMap()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_CRANK_MAP,
                60
            };

            for (var y = 0; y < Settings.SIZE_STARTUP_TEMP; y++)
            {
                for (var x = 0; x < Settings.SIZE_STARTUP_ECONT; x++)
                {
                    data.Add((byte) CrankMap.GetMapValue(y, x));
                }
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCrankMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_CRANK_MAP});
        }

        private async void SendCrankPulses()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_CRANK_PULSES,
                10
            };

            for (var i = 0; i < Settings.SIZE_STARTUP_TEMP; i++)
            {
                data.Add((byte) CrankMap.GetCrankPulseMapValue(i));
            }
            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCrankPulses()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_CRANK_PULSES});
        }

        private async void SendCrankHoldMap()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_CRANK_HOLD_MAP,
                60
            };

            for (var y = 0; y < Settings.SIZE_STARTUP_TEMP; y++)
            {
                for (var x = 0; x < Settings.SIZE_STARTUP_ECONT; x++)
                {
                    data.Add((byte) CrankHoldMap.GetMapValue(y, x));
                }
            }

            await _btConnection.WriteDataAsync(data.ToArray());
        }

        private async void LoadCrankHoldMap()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_CRANK_HOLD_MAP});
        }

        public async void SendCrankHoldPulses()
        {
            var data = new List<byte>
            {
                alleTix.SET, alleTix.CODE_CRANK_HOLD_PULSES,
                10
            };

            for (var i = 0; i < Settings.SIZE_STARTUP_TEMP; i++)
            {
                data.Add((byte) CrankHoldMap.GetCrankPulseMapValue(i));
            }
            await _btConnection.WriteDataAsync(data.ToArray());
        }

        public async void LoadCrankHoldPulses()
        {
            await _btConnection.WriteDataAsync(new byte[] {alleTix.GET, alleTix.CODE_CRANK_HOLD_PULSES});
        }

        private void DataGridView_compMap_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var compMapScaleEditor = new CompMapScaleEditor(CompMap);
            if (compMapScaleEditor.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (!CompMap.SetScale(compMapScaleEditor.scaleTable, compMapScaleEditor.interpolate, null))
            {
                return;
            }

            dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
            for (var i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap.Columns[i].HeaderText = CompMap.GetScaleSensorValue(i);
                dataGridView_compMap[i, 0].Value = "" + CompMap.GetMapValue(i);
            }
            dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;

            CompMap.UpdateColors(dataGridView_compMap);

            _tuneFileHandler.SetEdited();

            if (_btConnection.IsConnected())
            {
                SendCompMapScale();

                if (compMapScaleEditor.interpolate)
                {
                    SendCompMap();
                }
            }
        }

        private void DataGridView_compMapEthanol_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var ethanolScaleEditor = new EthanolScaleEditor(CompMapEthanol);
            if (ethanolScaleEditor.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (!CompMapEthanol.SetScale(ethanolScaleEditor.scaleTable, ethanolScaleEditor.interpolate, null))
            {
                return;
            }

            dataGridView_compMapEthanol.CellValueChanged -= DataGridView_compMapEthanol_CellValueChanged;
            for (var i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMapEthanol.Columns[i].HeaderText = "" + CompMapEthanol.GetScaleRawValue(i);
                dataGridView_compMapEthanol[i, 0].Value = "" + CompMapEthanol.GetMapValue(i);
            }
            dataGridView_compMapEthanol.CellValueChanged += DataGridView_compMapEthanol_CellValueChanged;

            CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

            _tuneFileHandler.SetEdited();

            if (_btConnection.IsConnected())
            {
                SendCompMapEthanolScale();

                if (ethanolScaleEditor.interpolate)
                {
                    SendCompMapEthanol();
                }
            }
        }

        private void BuildFuelMap(bool firstInit)
        {
            dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

            if (IsHandleCreated)
            {
                dataGridView_fuelMap.Invoke(new EventHandler(delegate
                {
                    _3d_render_thread?.Join();
                    dataGridView_fuelMap.Rows.Clear();
                    dataGridView_fuelMap.Columns.Clear();

                    if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1 || Settings.DeviceId == Settings.Default_DeviceId)
                    {
                        dataGridView_fuelMap.Height = 267;
                    }
                    else if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
                    {
                        dataGridView_fuelMap.Height = 47;
                    }

                    if (firstInit)
                    {
                        typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_fuelMap,
                            new object[] { true });
                        dataGridView_fuelMap.RowHeadersWidth = 70;
                        dataGridView_fuelMap.RowHeadersWidthSizeMode =
                            DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                        dataGridView_fuelMap.TopLeftHeaderCell.Style.Alignment =
                            DataGridViewContentAlignment.MiddleCenter;
                        dataGridView_fuelMap.TopLeftHeaderCell.Value = "";
                    }

                    for (byte i = 0; i < FuelMap.GetMapSizeX(); i++)
                    {
                        var column_name = "rpmColumn_" + i;

                        var column_id = dataGridView_fuelMap.Columns.Add(column_name, "");
                        var column = dataGridView_fuelMap.Columns[column_id];
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        column.Resizable = DataGridViewTriState.False;
                        column.Width = 50;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }

                    for (byte i = 0; i < FuelMap.GetMapSizeY(); i++)
                    {
                        var row_id = dataGridView_fuelMap.Rows.Add();
                        dataGridView_fuelMap.Rows[row_id].HeaderCell.Value = "";
                    }

                    for (byte i = 0; i < FuelMap.GetMapSizeX(); i++)
                    {
                        for (byte j = 0; j < FuelMap.GetMapSizeY(); j++)
                        {
                            dataGridView_fuelMap[i, j].ValueType = typeof(string);
                            dataGridView_fuelMap[i, j].Value = "";
                        }
                    }
                }));
            }
            else
            {
                dataGridView_fuelMap.Rows.Clear();
                dataGridView_fuelMap.Columns.Clear();

                if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1 || Settings.DeviceId == Settings.Default_DeviceId)
                {
                    dataGridView_fuelMap.Height = 267;
                }
                else if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
                {
                    dataGridView_fuelMap.Height = 47;
                }

                if (firstInit)
                {
                    typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_fuelMap,
                        new object[] { true });
                    dataGridView_fuelMap.RowHeadersWidth = 70;
                    dataGridView_fuelMap.RowHeadersWidthSizeMode =
                        DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                    dataGridView_fuelMap.TopLeftHeaderCell.Style.Alignment =
                        DataGridViewContentAlignment.MiddleCenter;
                    dataGridView_fuelMap.TopLeftHeaderCell.Value = "";
                }

                for (byte i = 0; i < FuelMap.GetMapSizeX(); i++)
                {
                    var column_name = "rpmColumn_" + i;

                    var column_id = dataGridView_fuelMap.Columns.Add(column_name, "");
                    var column = dataGridView_fuelMap.Columns[column_id];
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.Resizable = DataGridViewTriState.False;
                    column.Width = 50;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }

                for (byte i = 0; i < FuelMap.GetMapSizeY(); i++)
                {
                    var row_id = dataGridView_fuelMap.Rows.Add();
                    dataGridView_fuelMap.Rows[row_id].HeaderCell.Value = "";
                }

                for (byte i = 0; i < FuelMap.GetMapSizeX(); i++)
                {
                    for (byte j = 0; j < FuelMap.GetMapSizeY(); j++)
                    {
                        dataGridView_fuelMap[i, j].ValueType = typeof(string);
                        dataGridView_fuelMap[i, j].Value = "";
                    }
                }
            }

            dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
        }

        private void BuildCompMap()
        {
            dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_compMap,
                new object[] { true });
            dataGridView_compMap.RowHeadersWidth = 70;
            dataGridView_compMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_compMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_compMap.TopLeftHeaderCell.Value = "";

            for (byte i = 0; i < CompMap.Size(); i++)
            {
                var column_name = "scaleColumn_" + i;

                var column_id = dataGridView_compMap.Columns.Add(column_name, "");
                var column = dataGridView_compMap.Columns[column_id];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Resizable = DataGridViewTriState.False;
                column.Width = 50;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            var rowId = dataGridView_compMap.Rows.Add();
            dataGridView_compMap.Rows[rowId].HeaderCell.Value = "" + "Map";

            for (byte i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap[i, 0].ValueType = typeof(string);
                dataGridView_compMap[i, 0].Value = "";
            }

            dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
        }

        private void BuildCompMapEthanol()
        {
            dataGridView_compMapEthanol.CellValueChanged -= DataGridView_compMapEthanol_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_compMapEthanol,
                new object[] { true });
            dataGridView_compMapEthanol.RowHeadersWidth = 70;
            dataGridView_compMapEthanol.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_compMapEthanol.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_compMapEthanol.TopLeftHeaderCell.Value = "";

            for (byte i = 0; i < CompMapEthanol.Size(); i++)
            {
                var column_name = "scaleColumn_" + i;

                var column_id = dataGridView_compMapEthanol.Columns.Add(column_name, "");
                var column = dataGridView_compMapEthanol.Columns[column_id];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Resizable = DataGridViewTriState.False;
                column.Width = 50;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            var rowId = dataGridView_compMapEthanol.Rows.Add();
            dataGridView_compMapEthanol.Rows[rowId].HeaderCell.Value = "" + "Map";

            for (byte i = 0; i < CompMapEthanol.Size(); i++)
            {
                dataGridView_compMapEthanol[i, 0].ValueType = typeof(string);
                dataGridView_compMapEthanol[i, 0].Value = "";
            }

            dataGridView_compMapEthanol.CellValueChanged += DataGridView_compMapEthanol_CellValueChanged;
        }

        private void BuildStartupMap()
        {
            dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_startupMap,
                new object[] { true });
            dataGridView_startupMap.RowHeadersWidth = 60;
            dataGridView_startupMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_startupMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_startupMap.TopLeftHeaderCell.Value = "";

            for (byte i = 0; i < StartupMap.GetMapSizeX(); i++)
            {
                var column_name = "econtColumn_" + i;

                var column_id = dataGridView_startupMap.Columns.Add(column_name, "");
                var column = dataGridView_startupMap.Columns[column_id];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Resizable = DataGridViewTriState.False;
                column.Width = 40;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            for (byte i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                var row_id = dataGridView_startupMap.Rows.Add();
                dataGridView_startupMap.Rows[row_id].HeaderCell.Value = "";
            }

            for (byte i = 0; i < StartupMap.GetMapSizeX(); i++)
            {
                for (byte j = 0; j < StartupMap.GetMapSizeY(); j++)
                {
                    dataGridView_startupMap[i, j].ValueType = typeof(string);
                    dataGridView_startupMap[i, j].Value = "";
                }
            }

            dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;
        }

        private void BuildStartupHoldMap()
        {
            dataGridView_startupHoldMap.CellValueChanged -= DataGridView_startupHoldMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_startupHoldMap,
                new object[] { true });
            dataGridView_startupHoldMap.RowHeadersWidth = 60;
            dataGridView_startupHoldMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_startupHoldMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_startupHoldMap.TopLeftHeaderCell.Value = "";

            var column_name = "holdColumn_0";

            var column_id = dataGridView_startupHoldMap.Columns.Add(column_name, "[s]");
            var column = dataGridView_startupHoldMap.Columns[column_id];
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Resizable = DataGridViewTriState.False;
            column.Width = 50;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            for (byte i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                var row_id = dataGridView_startupHoldMap.Rows.Add();
                dataGridView_startupHoldMap.Rows[row_id].HeaderCell.Value = "";
            }

            for (byte i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                dataGridView_startupHoldMap[0, i].ValueType = typeof(string);
                dataGridView_startupHoldMap[0, i].Value = "";
            }

            dataGridView_startupHoldMap.CellValueChanged += DataGridView_startupHoldMap_CellValueChanged;
        }

        private void BuildStartupDecayMap()
        {
            dataGridView_startupDecayMap.CellValueChanged -= DataGridView_startupDecayMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_startupDecayMap,
                new object[] { true });
            dataGridView_startupDecayMap.RowHeadersWidth = 60;
            dataGridView_startupDecayMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_startupDecayMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_startupDecayMap.TopLeftHeaderCell.Value = "";

            var column_name = "decayColumn_0";

            var column_id = dataGridView_startupDecayMap.Columns.Add(column_name, "[s]");
            var column = dataGridView_startupDecayMap.Columns[column_id];
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Resizable = DataGridViewTriState.False;
            column.Width = 50;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            for (byte i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                var row_id = dataGridView_startupDecayMap.Rows.Add();
                dataGridView_startupDecayMap.Rows[row_id].HeaderCell.Value = "";
            }

            for (byte i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                dataGridView_startupDecayMap[0, i].ValueType = typeof(string);
                dataGridView_startupDecayMap[0, i].Value = "";
            }

            dataGridView_startupDecayMap.CellValueChanged += DataGridView_startupDecayMap_CellValueChanged;
        }

        private void BuildCrankMap()
        {
            dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_crankMap,
                new object[] { true });
            dataGridView_crankMap.RowHeadersWidth = 60;
            dataGridView_crankMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_crankMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_crankMap.TopLeftHeaderCell.Value = "";

            for (byte i = 0; i < CrankMap.GetMapSizeX(); i++)
            {
                var column_name = "econtColumn_" + i;

                var column_id = dataGridView_crankMap.Columns.Add(column_name, "");
                var column = dataGridView_crankMap.Columns[column_id];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Resizable = DataGridViewTriState.False;
                column.Width = 40;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            for (byte i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                var row_id = dataGridView_crankMap.Rows.Add();
                dataGridView_crankMap.Rows[row_id].HeaderCell.Value = "";
            }

            for (byte i = 0; i < CrankMap.GetMapSizeX(); i++)
            {
                for (byte j = 0; j < CrankMap.GetMapSizeY(); j++)
                {
                    dataGridView_crankMap[i, j].ValueType = typeof(string);
                    dataGridView_crankMap[i, j].Value = "";
                }
            }

            dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;
        }

        private void BuildCrankPulseMap()
        {
            dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView_crankPulseMap,
                new object[] { true });
            dataGridView_crankPulseMap.RowHeadersWidth = 60;
            dataGridView_crankPulseMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView_crankPulseMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_crankPulseMap.TopLeftHeaderCell.Value = "";

            var column_name = "crankPulseColumn_0";

            var column_id = dataGridView_crankPulseMap.Columns.Add(column_name, "[pcs]");
            var column = dataGridView_crankPulseMap.Columns[column_id];
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Resizable = DataGridViewTriState.False;
            column.Width = 50;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            for (byte i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                var row_id = dataGridView_crankPulseMap.Rows.Add();
                dataGridView_crankPulseMap.Rows[row_id].HeaderCell.Value = "";
            }

            for (byte i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                dataGridView_crankPulseMap[0, i].ValueType = typeof(string);
                dataGridView_crankPulseMap[0, i].Value = "";
            }

            dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;
        }

        private void BuildCrankHoldMap()
        {
            dataGridView_crankHoldMap.CellValueChanged -= DataGridView_crankHoldMap_CellValueChanged;

            // Set double buffering
            typeof(DataGridView).InvokeMember("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.NonPublic,
                null, dataGridView_crankHoldMap, new object[] { true });

            // 1. Create and assign axis columns
            dataGridView_crankHoldMap.RowHeadersWidth = 60;
            dataGridView_crankHoldMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            dataGridView_crankHoldMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_crankHoldMap.TopLeftHeaderCell.Value = "";

            for (byte i = 0; i < CrankHoldMap.GetMapSizeX(); i++)
            {
                var col_name = "econtColumn_" + i;
                var index = dataGridView_crankHoldMap.Columns.Add(col_name, "");
                var column = dataGridView_crankHoldMap.Columns[index];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Resizable = DataGridViewTriState.False;
                column.Width = 40;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            // 2. Create table empty values
            for (byte j = 0; j < CrankHoldMap.GetMapSizeY(); j++)
            {
                var index = dataGridView_crankHoldMap.Rows.Add();
                DataGridViewRow row = dataGridView_crankHoldMap.Rows[index];
                row.HeaderCell.Value = "";
            }

            // 3. Set cells contents
            for (byte j = 0; j < CrankHoldMap.GetMapSizeX(); j++)
            {
                for (byte i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
                {
                    dataGridView_crankHoldMap[j, i].ValueType = typeof(string);
                    dataGridView_crankHoldMap[j, i].Value = "";
                }
            }

            dataGridView_crankHoldMap.CellValueChanged += DataGridView_crankHoldMap_CellValueChanged;
        }

        private void BuildCrankHoldPulseMap()
        {
            dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

            // Set double buffering
            typeof(DataGridView).InvokeMember("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.NonPublic,
                null, dataGridView_crankHoldPulseMap, new object[] { true });

            // 1. Create and assign axis columns
            dataGridView_crankHoldPulseMap.RowHeadersWidth = 60;
            dataGridView_crankHoldPulseMap.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            dataGridView_crankHoldPulseMap.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_crankHoldPulseMap.TopLeftHeaderCell.Value = "";

            var colIndex = dataGridView_crankHoldPulseMap.Columns.Add("crankHoldPulseColumn_0", "[pcs]");
            var column = dataGridView_crankHoldPulseMap.Columns[colIndex];
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Resizable = DataGridViewTriState.False;
            column.Width = 50;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            // 2. Create table empty values
            for (byte j = 0; j < CrankHoldMap.GetMapSizeY(); j++)
            {
                var index = dataGridView_crankHoldPulseMap.Rows.Add();
                DataGridViewRow row = dataGridView_crankHoldPulseMap.Rows[index];
                row.HeaderCell.Value = "";
            }

            // 3. Set cells contents
            for (byte i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
            {
                dataGridView_crankHoldPulseMap[0, i].ValueType = typeof(string);
                dataGridView_crankHoldPulseMap[0, i].Value = "";
            }

            dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;
        }

        private void RedrawFuelMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

            // 1. Draw Load axis
            if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1 ||
                Settings.DeviceId == Classes.Settings.Default_DeviceId)
            {
                dataGridView_fuelMap.TopLeftHeaderCell.Value = string.Format("[{0}]", FuelMap.GetLoadUnit());
            }
            else if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
            {
                dataGridView_fuelMap.TopLeftHeaderCell.Value = "";
            }

            // Load sensor value header cells
            if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1 ||
                Settings.DeviceId == Classes.Settings.Default_DeviceId)
            {
                for (var i = 0; i < FuelMap.GetMapSizeY(); i++)
                {
                    dataGridView_fuelMap.Rows[i].HeaderCell.Value = FuelMap.GetLoadSensorValue(i);
                }
            }
            else if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
            {
                dataGridView_fuelMap.Rows[0].HeaderCell.Value = "";
            }

            // 2. Draw RPM axis
            // Rpm values header cells
            for (var i = 0; i < FuelMap.GetMapSizeX(); i++)
            {
                dataGridView_fuelMap.Columns[i].HeaderCell.Value = FuelMap.GetRpmValueString(i);
            }

            var mapSizeY = 0;
            if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1 ||
                Settings.DeviceId == Classes.Settings.Default_DeviceId)
            {
                mapSizeY = FuelMap.GetMapSizeY();
            }
            else if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
            {
                mapSizeY = 1;
            }

            // 3. Map values
            for (var i = 0; i < mapSizeY; i++)
            {
                for (var j = 0; j < FuelMap.GetMapSizeX(); j++)
                {
                    dataGridView_fuelMap[j, i].Value = FuelMap.GetMapValue(i, j).ToString();
                }
            }

            // Enable cell change event handler
            dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
        }

        private void RedrawCompMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;

            // 1. Draw Load axis
            dataGridView_compMap.TopLeftHeaderCell.Value = string.Format("[{0}]",CompMap.GetScaleUnit());
            dataGridView_compMap.Rows[0].HeaderCell.Value = "Corr %";
            for (var i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap.Columns[i].HeaderCell.Value = CompMap.GetScaleSensorValue(i);
            }

            // 2. Map values
            for (var i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap[i, 0].Value = CompMap.GetMapValue(i);
            }

            // Enable cell change event handler
            dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
        }

        private void RedrawCompMapEthanolValues()
        {
            // Disable cell change event handler for now
            dataGridView_compMapEthanol.CellValueChanged -= DataGridView_compMapEthanol_CellValueChanged;

            // 1. Draw ethanol content axis
            dataGridView_compMapEthanol.TopLeftHeaderCell.Value = "[EC%]";
            dataGridView_compMapEthanol.Rows[0].HeaderCell.Value = "Corr %";
            for (var i = 0; i < CompMapEthanol.Size(); i++)
            {
                dataGridView_compMapEthanol.Columns[i].HeaderCell.Value = CompMapEthanol.GetScaleRawValue(i).ToString();
            }

            // 2. Map values
            for (var i = 0; i < CompMapEthanol.Size(); i++)
            {
                dataGridView_compMapEthanol[i, 0].Value = CompMapEthanol.GetMapValue(i);
            }

            // Enable cell change event handler
            dataGridView_compMapEthanol.CellValueChanged += DataGridView_compMapEthanol_CellValueChanged;
        }

        private void RedrawStartupMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;

            // 1. Draw axes
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_startupMap.TopLeftHeaderCell.Value = "[°C/EC%]";
            }
            else
            {
                dataGridView_startupMap.TopLeftHeaderCell.Value = "[°F/EC%]";
            }

            for (int i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_startupMap.Rows[i].HeaderCell.Value = StartupMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    var celsiusValue = StartupMap.GetScaleYRawValue(i);
                    var fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_startupMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // Ethanol content header cells
            for (var i = 0; i < StartupMap.GetMapSizeX(); i++)
            {
                dataGridView_startupMap.Columns[i].HeaderCell.Value = StartupMap.GetScaleXRawValue(i).ToString();
            }

            // 2. Map values
            for (var i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                for (var j = 0; j < StartupMap.GetMapSizeX(); j++)
                {
                    dataGridView_startupMap[j, i].Value = StartupMap.GetMapValue(i, j).ToString();
                }
            }

            // Enable cell change event handler
            dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;
        }

        private void RedrawStartupHoldMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_startupHoldMap.CellValueChanged -= DataGridView_startupHoldMap_CellValueChanged;

            // 1. Draw temperature axis
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_startupHoldMap.TopLeftHeaderCell.Value = "[°C]";
            }
            else
            {
                dataGridView_startupHoldMap.TopLeftHeaderCell.Value = "[°F]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_startupHoldMap.Rows[i].HeaderCell.Value = StartupMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = StartupMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_startupHoldMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // 2. Map values
            for (var i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                dataGridView_startupHoldMap[0, i].Value = StartupMap.GetStartupHoldMapValue(i).ToString();
            }

            // Enable cell change event handler
            dataGridView_startupHoldMap.CellValueChanged += DataGridView_startupHoldMap_CellValueChanged;
        }

        private void RedrawStartupDecayMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_startupDecayMap.CellValueChanged -= DataGridView_startupDecayMap_CellValueChanged;

            // 1. Draw temperature axis
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_startupDecayMap.TopLeftHeaderCell.Value = "[°C]";
            }
            else
            {
                dataGridView_startupDecayMap.TopLeftHeaderCell.Value = "[°F]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_startupDecayMap.Rows[i].HeaderCell.Value = StartupMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = StartupMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_startupDecayMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // 2. Map values
            for (var i = 0; i < StartupMap.GetMapSizeY(); i++)
            {
                dataGridView_startupDecayMap[0, i].Value = StartupMap.GetStartupDecayMapValue(i).ToString();
            }

            // Enable cell change event handler
            dataGridView_startupDecayMap.CellValueChanged += DataGridView_startupDecayMap_CellValueChanged;
        }

        private void RedrawCrankMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;

            // 1. Draw axes
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_crankMap.TopLeftHeaderCell.Value = "[°C/EC%]";
            }
            else
            {
                dataGridView_crankMap.TopLeftHeaderCell.Value = "[°F/EC%]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_crankMap.Rows[i].HeaderCell.Value = CrankMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = CrankMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_crankMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // Ethanol content header cells
            for (var i = 0; i < CrankMap.GetMapSizeX(); i++)
            {
                dataGridView_crankMap.Columns[i].HeaderCell.Value = CrankMap.GetScaleXRawValue(i).ToString();
            }

            // 2. Map values
            for (var i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                for (var j = 0; j < CrankMap.GetMapSizeX(); j++)
                {
                    dataGridView_crankMap[j, i].Value = CrankMap.GetMapValue(i, j).ToString();
                }
            }

            // Enable cell change event handler
            dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;
        }

        private void RedrawCrankPulseMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

            // 1. Draw temperature axis
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_crankPulseMap.TopLeftHeaderCell.Value = "[°C]";
            }
            else
            {
                dataGridView_crankPulseMap.TopLeftHeaderCell.Value = "[°F]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_crankPulseMap.Rows[i].HeaderCell.Value = CrankMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = CrankMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_crankPulseMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // 2. Map values
            for (var i = 0; i < CrankMap.GetMapSizeY(); i++)
            {
                dataGridView_crankPulseMap[0, i].Value = CrankMap.GetCrankPulseMapValue(i).ToString();
            }

            // Enable cell change event handler
            dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;
        }

        private void RedrawCrankHoldMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_crankHoldMap.CellValueChanged -= DataGridView_crankHoldMap_CellValueChanged;

            // 1. Draw axes
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_crankHoldMap.TopLeftHeaderCell.Value = "[°C/EC%]";
            }
            else
            {
                dataGridView_crankHoldMap.TopLeftHeaderCell.Value = "[°F/EC%]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_crankHoldMap.Rows[i].HeaderCell.Value = CrankHoldMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = CrankHoldMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_crankHoldMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // Ethanol content header cells
            for (var i = 0; i < CrankHoldMap.GetMapSizeX(); i++)
            {
                dataGridView_crankHoldMap.Columns[i].HeaderCell.Value = CrankHoldMap.GetScaleXRawValue(i).ToString();
            }

            // 2. Map values
            for (var i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
            {
                for (var j = 0; j < CrankHoldMap.GetMapSizeX(); j++)
                {
                    dataGridView_crankHoldMap[j, i].Value = CrankHoldMap.GetMapValue(i, j).ToString();
                }
            }

            // Enable cell change event handler
            dataGridView_crankHoldMap.CellValueChanged += DataGridView_crankHoldMap_CellValueChanged;
        }

        private void RedrawCrankHoldPulseMapValues()
        {
            // Disable cell change event handler for now
            dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

            // 1. Draw temperature axis
            // Settings
            if (SettingsRuntime.UseCelsius)
            {
                dataGridView_crankHoldPulseMap.TopLeftHeaderCell.Value = "[°C]";
            }
            else
            {
                dataGridView_crankHoldPulseMap.TopLeftHeaderCell.Value = "[°F]";
            }

            // Temp sensor value header cells
            for (var i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
            {
                if (SettingsRuntime.UseCelsius)
                {
                    dataGridView_crankHoldPulseMap.Rows[i].HeaderCell.Value = CrankHoldMap.GetScaleYRawValue(i).ToString();
                }
                else
                {
                    int celsiusValue = CrankHoldMap.GetScaleYRawValue(i);
                    int fahrenValue = temperatureConverter.CelsiusToFahrenheit(celsiusValue);
                    dataGridView_crankHoldPulseMap.Rows[i].HeaderCell.Value = fahrenValue.ToString();
                }
            }

            // 2. Map values
            for (var i = 0; i < CrankHoldMap.GetMapSizeY(); i++)
            {
                dataGridView_crankHoldPulseMap[0, i].Value = CrankHoldMap.GetCrankPulseMapValue(i).ToString();
            }

            // Enable cell change event handler
            dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;
        }

        private void ResetDataChannels()
        {
            foreach (var dataChannel in DataChannels)
            {
                dataChannel.ResetValue();
            }

            RenderDataVisualSlots(true);
        }

        private void TabControl_maps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_maps.SelectedTab == tabPage_fuelMap)
            {
                FuelMap.CalculateMapCoordinates(dataGridView_fuelMap);
                CompMap.CalculateMapCoordinates(dataGridView_compMap);
            }
            else if (tabControl_maps.SelectedTab == tabPage_compensationMaps)
            {
                CompMapEthanol.CalculateMapCoordinates(dataGridView_compMapEthanol);
            }
            else if (tabControl_maps.SelectedTab == tabPage_startupMap)
            {
                StartupMap.CalculateMapCoordinates(dataGridView_startupMap);
                StartupMap.CalculateStartupHoldMapCoordinates(dataGridView_startupHoldMap);
                StartupMap.CalculateStartupDecayMapCoordinates(dataGridView_startupDecayMap);
            }
        }

        private async void Button_clearFaults_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) return;

            // Confirm dialog
            if (MessageBox.Show("Clear fault codes?",
                "Fault memory",
                MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return; // User cancels operation
            }

            var data = new byte[3];
            data[0] = alleTix.SET;
            data[1] = alleTix.CODE_FAULT_CODES;
            data[2] = 0x00;

            await _btConnection.WriteDataAsync(data);

            // Reset fault ages
            for (byte i = 0; i < 8; i++)
            {
                _faultAges[i] = -1;
            }

            var dataSimple = new byte[2];
            dataSimple[0] = alleTix.GET;
            dataSimple[1] = alleTix.CODE_FAULT_AGES;

            await _btConnection.WriteDataAsync(dataSimple);
        }

        private void RadioButton_fuelMap_CheckedChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void RadioButton_crankMap_CheckedChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void RadioButton_crankHoldMap_CheckedChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void RadioButton_startupMap_CheckedChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void DataGridView_startupMap_SelectionChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void DataGridView_crankMap_SelectionChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void DataGridView_crankHoldMap_SelectionChanged(object sender, EventArgs e)
        {
            Render3D();
        }

        private void DataGridView_startupMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            var c = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];

            if (c == null)
            {
                return;
            }

            if (!c.Selected)
            {
                c.DataGridView.ClearSelection();
                c.DataGridView.CurrentCell = c;
                c.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(Cursor.Position);
            contextMenuStrip_startupMap.Show((DataGridView)sender, p);
        }

        private void DataGridView_crankMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            var c = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];

            if (c == null)
            {
                return;
            }

            if (!c.Selected)
            {
                c.DataGridView.ClearSelection();
                c.DataGridView.CurrentCell = c;
                c.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(Cursor.Position);
            contextMenuStrip_crankMap.Show((DataGridView)sender, p);
        }

        private void DataGridView_crankHoldMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            var c = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];

            if (c == null)
            {
                return;
            }

            if (!c.Selected)
            {
                c.DataGridView.ClearSelection();
                c.DataGridView.CurrentCell = c;
                c.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(Cursor.Position);
            contextMenuStrip_crankHoldMap.Show((DataGridView)sender, p);
        }

        private void UpdateChartLines()
        {
            switch (Settings.FuelMap_analogInput_id)
            {
                case 1:
                    var point1 = FuelMap.GetMapCoordinate(DataChannels[1].GetValueRaw(true), DataChannels[0].GetValueRaw(false), true, 0);

                    if (_fuelMapLinePoints.Count < Settings.FUELMAP_LINE_POINTS)
                    {
                        _fuelMapLinePoints.AddLast(point1);
                    }
                    else
                    {
                        _fuelMapLinePoints.AddLast(point1);
                        _fuelMapLinePoints.RemoveFirst();
                    }

                    break;
                case 2:
                    var point2 = FuelMap.GetMapCoordinate(DataChannels[2].GetValueRaw(true), DataChannels[0].GetValueRaw(false), true, 0);


                    if (_fuelMapLinePoints.Count < Settings.FUELMAP_LINE_POINTS)
                    {
                        _fuelMapLinePoints.AddLast(point2);
                    }
                    else
                    {
                        _fuelMapLinePoints.AddLast(point2);
                        _fuelMapLinePoints.RemoveFirst();
                    }

                    break;
            }

            switch (Settings.CompMap_analogInput_id)
            {
                case 1:
                    _compMapLinePoint = CompMap.GetMapPoint((byte)DataChannels[1].GetValueRaw(true));
                    break;
                case 2:
                    _compMapLinePoint = CompMap.GetMapPoint((byte)DataChannels[2].GetValueRaw(true));
                    break;
            }

            _compMapEthanolLinePoint = CompMapEthanol.GetMapPoint((byte) DataChannels[4].GetValueRaw(true));

            _startupMapLinePoint = StartupMap.GetMapCoordinate((sbyte) DataChannels[18].GetValueRaw(true), DataChannels[19].GetValueRaw(true));
            _startupHoldMapLinePoint = StartupMap.GetStartupHoldMapPoint((sbyte) DataChannels[18].GetValueRaw(true));
            _startupDecayMapLinePoint = StartupMap.GetStartupDecayMapPoint((sbyte) DataChannels[18].GetValueRaw(true));


            BuildFuelMapDrawLayer();
            BuildCompMapDrawLayer();
            BuildCompMapEthanolDrawLayer();

            BuildStartupMapDrawLayer();
            BuildStartupHoldMapDrawLayer();
            BuildStartupDecayMapDrawLayer();
        }

        #region Management of the transparent panel which is used to draw the chart lines on top of the datagrids

        private void BuildFuelMapDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_fuelMap)
                    return;

                if (_fuelMapDataLayer != null && !_fuelMapDataLayer.IsDisposed)
                    _fuelMapDataLayer?.Invoke((EventHandler) delegate { _fuelMapDataLayer?.Dispose(); });

                _fuelMapDataLayer = new TransparentPanel
                {
                    Location = dataGridView_fuelMap.Location,
                    Name = "panel_draw",
                    Size = dataGridView_fuelMap.Size,
                    TabIndex = 0,
                };

                tabPage_fuelMap.Controls.Add(_fuelMapDataLayer);
                _fuelMapDataLayer.BringToFront();
                _fuelMapDataLayer.Enabled = false;

                _fuelMapDataLayer.Paint += PaintInfoFuelMap;
            });
        }

        private void BuildCompMapDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_fuelMap)
                    return;


                if (_compMapDataLayer != null && !_compMapDataLayer.IsDisposed)
                    _compMapDataLayer?.Invoke((EventHandler) delegate { _compMapDataLayer?.Dispose(); });

                if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1)
                {
                    _compMapDataLayer = new TransparentPanel
                    {
                        Location = dataGridView_compMap.Location,
                        Name = "panel_draw_compMap",
                        Size = dataGridView_compMap.Size,
                        TabIndex = 0,
                    };

                    tabPage_fuelMap.Controls.Add(_compMapDataLayer);
                    _compMapDataLayer.BringToFront();
                    _compMapDataLayer.Enabled = false;

                    _compMapDataLayer.Paint += PaintInfoCompMap;
                }
            });
        }

        private void BuildCompMapEthanolDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_compensationMaps)
                    return;

                if (_compMapEthanolDataLayer != null && !_compMapEthanolDataLayer.IsDisposed)
                    _compMapEthanolDataLayer?.Invoke((EventHandler) delegate { _compMapEthanolDataLayer?.Dispose(); });


                _compMapEthanolDataLayer = new TransparentPanel
                {
                    Location = dataGridView_compMapEthanol.Location,
                    Name = "panel_draw_compMapEthanol",
                    Size = dataGridView_compMapEthanol.Size,
                    TabIndex = 0,
                };

                tabPage_compensationMaps.Controls.Add(_compMapEthanolDataLayer);
                _compMapEthanolDataLayer.BringToFront();
                _compMapEthanolDataLayer.Enabled = false;

                _compMapEthanolDataLayer.Paint += PaintInfoCompMapEthanol;
            });
        }

        private void BuildStartupMapDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_startupMap)
                    return;

                if (_startupMapDataLayer != null && !_startupMapDataLayer.IsDisposed)
                    _startupMapDataLayer?.Invoke((EventHandler) delegate { _startupMapDataLayer?.Dispose(); });

                _startupMapDataLayer = new TransparentPanel
                {
                    Location = dataGridView_startupMap.Location,
                    Name = "panel_draw_startupMap",
                    Size = dataGridView_startupMap.Size,
                    TabIndex = 0,
                };

                tabPage_startupMap.Controls.Add(_startupMapDataLayer);
                _startupMapDataLayer.BringToFront();
                _startupMapDataLayer.Enabled = false;

                _startupMapDataLayer.Paint += PaintInfoStartupMap;
            });
        }

        private void BuildStartupHoldMapDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_startupMap)
                    return;

                if (_startupHoldMapDataLayer != null && !_startupHoldMapDataLayer.IsDisposed)
                    _startupHoldMapDataLayer?.Invoke((EventHandler) delegate { _startupHoldMapDataLayer?.Dispose(); });

                _startupHoldMapDataLayer = new TransparentPanel
                {
                    Location = dataGridView_startupHoldMap.Location,
                    Name = "panel_draw_startupHoldMap",
                    Size = dataGridView_startupHoldMap.Size,
                    TabIndex = 1,
                };

                tabPage_startupMap.Controls.Add(_startupHoldMapDataLayer);
                _startupHoldMapDataLayer.BringToFront();
                _startupHoldMapDataLayer.Enabled = false;

                _startupHoldMapDataLayer.Paint += PaintInfoStartupHoldMap;
            });
        }

        private void BuildStartupDecayMapDrawLayer()
        {
            if (!IsHandleCreated)
                return;

            tabControl_maps.Invoke((EventHandler) delegate
            {
                if (tabControl_maps.SelectedTab != tabPage_startupMap)
                    return;

                if (_startupDecayMapDataLayer != null && !_startupDecayMapDataLayer.IsDisposed)
                    _startupDecayMapDataLayer?.Invoke((EventHandler) delegate { _startupDecayMapDataLayer?.Dispose(); });

                _startupDecayMapDataLayer = new TransparentPanel
                {
                    Location = dataGridView_startupDecayMap.Location,
                    Name = "panel_draw_startupDecayMap",
                    Size = dataGridView_startupDecayMap.Size,
                    TabIndex = 2,
                };

                tabPage_startupMap.Controls.Add(_startupDecayMapDataLayer);
                _startupDecayMapDataLayer.BringToFront();
                _startupDecayMapDataLayer.Enabled = false;

                _startupDecayMapDataLayer.Paint += PaintInfoStartupDecayMap;
            });
        }

        #endregion

        #region Panel Paint Events (Draw the lines of the maps)

        private void PaintInfoFuelMap(object sender, PaintEventArgs e)
        {
            if (_fuelMapLinePoints.Count <= 0)
                return;

            using (var pen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                try
                {
                    using (var path = new GraphicsPath())
                    {
                        path.AddLines(_fuelMapLinePoints.ToArray());
                        e.Graphics.DrawPath(pen, path);
                    }

                    var lastPoint = _fuelMapLinePoints.ElementAt(_fuelMapLinePoints.Count - 1);

                    e.Graphics.DrawEllipse(pen, lastPoint.X - 4, lastPoint.Y - 4, 8, 8);

                    using (var dashPen = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                    {
                        dashPen.DashStyle = DashStyle.Dash;

                        e.Graphics.DrawLine(dashPen, lastPoint.X, 0, lastPoint.X, dataGridView_fuelMap.Size.Height);
                        e.Graphics.DrawLine(dashPen, 0, lastPoint.Y, dataGridView_fuelMap.Size.Width, lastPoint.Y);
                    }
                }
                catch
                {
                    // ignored
                }
            }
        }

        private void PaintInfoCompMap(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                var point = (PointF) _compMapLinePoint;

                e.Graphics.DrawEllipse(pen, point.X - 4, point.Y - 4, 8, 8);

                using (var dashPen = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                {
                    dashPen.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(dashPen, point.X, 0, point.X, dataGridView_compMap.Size.Height);
                }
            }
        }

        private void PaintInfoCompMapEthanol(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                var point = (PointF) _compMapEthanolLinePoint;

                e.Graphics.DrawEllipse(pen, point.X - 4, point.Y - 4, 8, 8);

                using (var dashPen = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                {
                    dashPen.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(dashPen, point.X, 0, point.X, dataGridView_compMapEthanol.Size.Height);
                }
            }
        }

        private void PaintInfoStartupMap(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                var point = (PointF) _startupMapLinePoint;

                e.Graphics.DrawEllipse(pen, point.X - 4, point.Y - 4, 8, 8);

                using (var dashPen = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                {
                    dashPen.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(dashPen, point.X, 0, point.X, dataGridView_startupMap.Size.Height);
                    e.Graphics.DrawLine(dashPen, 0, point.Y, dataGridView_startupMap.Size.Width, point.Y);
                }
            }
        }

        private void PaintInfoStartupHoldMap(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                var point = (PointF) _startupHoldMapLinePoint;

                e.Graphics.DrawEllipse(pen, point.X - 4, point.Y - 4, 8, 8);

                using (var dashPen = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                {
                    dashPen.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(dashPen, 0, point.Y, dataGridView_startupHoldMap.Size.Width, point.Y);
                }
            }
        }

        private void PaintInfoStartupDecayMap(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(120, Color.Black), 2))
            {
                var point = (PointF) _startupDecayMapLinePoint;

                e.Graphics.DrawEllipse(pen, point.X - 4, point.Y - 4, 8, 8);

                using (var dashPen = new Pen(Color.FromArgb(120, Color.OrangeRed), 2))
                {
                    dashPen.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(dashPen, 0, point.Y, dataGridView_startupDecayMap.Size.Width, point.Y);
                }
            }
        }

        #endregion

        #region DataGridView changed events

        private void DataGridView_fuelMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_fuelMap[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_fuelMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < FuelMap.GetMapMinAllowedValue() || value > FuelMap.GetMapMaxAllowedValue())
                {
                    var origin = FuelMap.GetMapValue(e.RowIndex, e.ColumnIndex);

                    dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                    dataGridView_fuelMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;

                    FuelMap.UpdateMapColors(dataGridView_fuelMap);

                    MessageBox.Show($"Value must be between {FuelMap.GetMapMinAllowedValue()} and {FuelMap.GetMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    FuelMap.SetMapValue(e.RowIndex, e.ColumnIndex, value);
                    FuelMap.UpdateMapColors(dataGridView_fuelMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendFuelMap();
                }
            }
            else
            {
                var origin = FuelMap.GetMapValue(e.RowIndex, e.ColumnIndex);

                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                dataGridView_fuelMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;

                FuelMap.UpdateMapColors(dataGridView_fuelMap);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_compMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_compMap[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_compMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < CompMap.GetMapMinAllowedValue() || value > CompMap.GetMapMaxAllowedValue())
                {
                    var origin = CompMap.GetMapValue(e.ColumnIndex);

                    dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                    dataGridView_compMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;

                    CompMap.UpdateColors(dataGridView_compMap);

                    MessageBox.Show($"Value must be between {CompMap.GetMapMinAllowedValue()} and {CompMap.GetMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    CompMap.SetMapValue(e.ColumnIndex, value);
                    CompMap.UpdateColors(dataGridView_compMap);

                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendCompMap();
                }
            }
            else
            {
                var origin = CompMap.GetMapValue(e.ColumnIndex);

                dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                dataGridView_compMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;

                CompMap.UpdateColors(dataGridView_compMap);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_compMapEthanol_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_compMapEthanol[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_compMapEthanol[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < CompMapEthanol.GetMapMinAllowedValue() || value > CompMapEthanol.GetMapMaxAllowedValue())
                {
                    var origin = CompMapEthanol.GetMapValue(e.ColumnIndex);

                    dataGridView_compMapEthanol.CellValueChanged -= DataGridView_compMapEthanol_CellValueChanged;
                    dataGridView_compMapEthanol[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_compMapEthanol.CellValueChanged += DataGridView_compMapEthanol_CellValueChanged;

                    CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                    MessageBox.Show($"Value must be between {CompMapEthanol.GetMapMinAllowedValue()} and {CompMapEthanol.GetMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    CompMapEthanol.SetMapValue(e.ColumnIndex, value);
                    CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendCompMapEthanol();
                }
            }
            else
            {
                var origin = CompMapEthanol.GetMapValue(e.ColumnIndex);

                dataGridView_compMapEthanol.CellValueChanged -= DataGridView_compMapEthanol_CellValueChanged;
                dataGridView_compMapEthanol[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_compMapEthanol.CellValueChanged += DataGridView_compMapEthanol_CellValueChanged;

                CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_startupMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_startupMap[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_startupMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < StartupMap.GetMapMinAllowedValue() || value > StartupMap.GetMapMaxAllowedValue())
                {
                    var origin = StartupMap.GetMapValue(e.RowIndex, e.ColumnIndex);

                    dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                    dataGridView_startupMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    MessageBox.Show($"Value must be between {StartupMap.GetMapMinAllowedValue()} and {StartupMap.GetMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    StartupMap.SetMapValue(e.RowIndex, e.ColumnIndex, value);
                    StartupMap.UpdateMapColors(dataGridView_startupMap);

                    Render3D();
                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendStartupMap();
                }
            }
            else
            {
                var origin = StartupMap.GetMapValue(e.RowIndex, e.ColumnIndex);

                dataGridView_startupMap.CellValueChanged -= DataGridView_startupMap_CellValueChanged;
                dataGridView_startupMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_startupMap.CellValueChanged += DataGridView_startupMap_CellValueChanged;

                StartupMap.UpdateMapColors(dataGridView_startupMap);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_startupHoldMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_startupHoldMap[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_startupHoldMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < StartupMap.GetStartupHoldMapMinAllowedValue() || value > StartupMap.GetStartupHoldMapMaxAllowedValue())
                {
                    var origin = StartupMap.GetStartupHoldMapValue(e.RowIndex);

                    dataGridView_startupHoldMap.CellValueChanged -= DataGridView_startupHoldMap_CellValueChanged;
                    dataGridView_startupHoldMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_startupHoldMap.CellValueChanged += DataGridView_startupHoldMap_CellValueChanged;

                    StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);

                    MessageBox.Show($"Value must be between {StartupMap.GetStartupHoldMapMinAllowedValue()} and {StartupMap.GetStartupHoldMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    StartupMap.SetStartupHoldMapValue(e.RowIndex, value);
                    StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);

                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendStartupHoldMap();
                }
            }
            else
            {
                var origin = StartupMap.GetStartupHoldMapValue(e.RowIndex);

                dataGridView_startupHoldMap.CellValueChanged -= DataGridView_startupHoldMap_CellValueChanged;
                dataGridView_startupHoldMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_startupHoldMap.CellValueChanged += DataGridView_startupHoldMap_CellValueChanged;

                StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_startupDecayMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_startupDecayMap[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_startupDecayMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value))
            {
                if (value < StartupMap.GetStartupDecayMapMinAllowedValue() || value > StartupMap.GetStartupDecayMapMaxAllowedValue())
                {
                    var origin = StartupMap.GetStartupDecayMapValue(e.RowIndex);

                    dataGridView_startupDecayMap.CellValueChanged -= DataGridView_startupDecayMap_CellValueChanged;
                    dataGridView_startupDecayMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                    dataGridView_startupDecayMap.CellValueChanged += DataGridView_startupDecayMap_CellValueChanged;

                    StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);

                    MessageBox.Show($"Value must be between {StartupMap.GetStartupDecayMapMinAllowedValue()} and {StartupMap.GetStartupDecayMapMaxAllowedValue()}", "Error", MessageBoxButtons.OK);
                }
                else
                {
                    StartupMap.SetStartupDecayMapValue(e.RowIndex, value);
                    StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);

                    _tuneFileHandler.SetEdited();

                    if (_btConnection.IsConnected())
                        SendStartupDecayMap();
                }
            }
            else
            {
                var origin = StartupMap.GetStartupDecayMapValue(e.RowIndex);

                dataGridView_startupDecayMap.CellValueChanged -= DataGridView_startupDecayMap_CellValueChanged;
                dataGridView_startupDecayMap[e.ColumnIndex, e.RowIndex].Value = origin.ToString();
                dataGridView_startupDecayMap.CellValueChanged += DataGridView_startupDecayMap_CellValueChanged;

                StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);

                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Private UI-element initiation
        private void DataGridView_crankMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_crankMap[e.ColumnIndex, e.RowIndex].Value == null
                ? "0"
                : dataGridView_crankMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out int userEnteredInt))
            {
                if (userEnteredInt < CrankMap.GetMapMinAllowedValue() || userEnteredInt > CrankMap.GetMapMaxAllowedValue())
                {
                    var originalValue = CrankMap.GetMapValue(e.RowIndex, e.ColumnIndex);
                    dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                    dataGridView_crankMap[e.ColumnIndex, e.RowIndex].Value = originalValue.ToString();
                    dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;
                    CrankMap.UpdateMapColors(dataGridView_crankMap);
                    MessageBox.Show($"Value must be between {CrankMap.GetMapMinAllowedValue()} and {CrankMap.GetMapMaxAllowedValue()}", "Error",
                            MessageBoxButtons.OK);
                    return;
                }

                CrankMap.SetMapValue(e.RowIndex, e.ColumnIndex, userEnteredInt);
                CrankMap.UpdateMapColors(dataGridView_crankMap);
                Render3D();
                _tuneFileHandler.SetEdited();
                if (_btConnection.IsConnected())
                    SendCrankMap();
            }
            else
            {
                var originalValue = CrankMap.GetMapValue(e.RowIndex, e.ColumnIndex);
                dataGridView_crankMap.CellValueChanged -= DataGridView_crankMap_CellValueChanged;
                dataGridView_crankMap[e.ColumnIndex, e.RowIndex].Value = originalValue.ToString();
                dataGridView_crankMap.CellValueChanged += DataGridView_crankMap_CellValueChanged;
                CrankMap.UpdateMapColors(dataGridView_crankMap);
                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_crankHoldMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (int.TryParse(dataGridView_crankHoldMap[e.ColumnIndex, e.RowIndex].Value == null
                ? "0"
                : dataGridView_crankHoldMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out int userEnteredInt))
            {
                if (userEnteredInt < CrankHoldMap.GetMapMinAllowedValue() || userEnteredInt > CrankHoldMap.GetMapMaxAllowedValue())
                {
                    var originalValue = CrankHoldMap.GetMapValue(e.RowIndex, e.ColumnIndex);
                    dataGridView_crankHoldMap.CellValueChanged -= DataGridView_crankHoldMap_CellValueChanged;
                    dataGridView_crankHoldMap[e.ColumnIndex, e.RowIndex].Value = originalValue.ToString();
                    dataGridView_crankHoldMap.CellValueChanged += DataGridView_crankHoldMap_CellValueChanged;
                    CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
                    MessageBox.Show($"Value must be between {CrankHoldMap.GetMapMinAllowedValue()} and {CrankHoldMap.GetMapMaxAllowedValue()}", "Error",
                            MessageBoxButtons.OK);
                    return;
                }

                CrankHoldMap.SetMapValue(e.RowIndex, e.ColumnIndex, userEnteredInt);
                CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
                Render3D();
                _tuneFileHandler.SetEdited();
                if (_btConnection.IsConnected())
                    SendCrankHoldMap();
            }
            else
            {
                var originalValue = CrankHoldMap.GetMapValue(e.RowIndex, e.ColumnIndex);
                dataGridView_crankHoldMap.CellValueChanged -= DataGridView_crankHoldMap_CellValueChanged;
                dataGridView_crankHoldMap[e.ColumnIndex, e.RowIndex].Value = originalValue.ToString();
                dataGridView_crankHoldMap.CellValueChanged += DataGridView_crankHoldMap_CellValueChanged;
                CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_fuelMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_fuelMap_editActive)
            {
                _fuelMap_editActive = false;
                DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                foreach (DataGridViewTextBoxCell selectedCell in selectedCells)
                {
                    if (int.TryParse(selectedCell.Value.ToString(), out int value))
                    {
                        if (value > FuelMap.GetMapMaxAllowedValue())
                            value = FuelMap.GetMapMaxAllowedValue();

                        if (value < FuelMap.GetMapMinAllowedValue())
                            value = FuelMap.GetMapMinAllowedValue();

                        FuelMap.SetMapValue(selectedCell.RowIndex, selectedCell.ColumnIndex, value);
                        selectedCell.Value = value.ToString();
                    }
                    else
                        selectedCell.Value = FuelMap.GetMapValue(selectedCell.RowIndex, selectedCell.ColumnIndex).ToString();
                }

                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
                Render3D();
                _tuneFileHandler.SetEdited();
                if (_btConnection.IsConnected())
                    SendFuelMap();
            }


            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
                return;

            var cell = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];
            if (cell == null)
                return;

            if (!cell.Selected)
            {
                cell.DataGridView.ClearSelection();
                cell.DataGridView.CurrentCell = cell;
                cell.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(System.Windows.Forms.Cursor.Position);
            contextMenuStrip_fuelMap.Show((DataGridView)sender, p);
        }

        private void ContextMenuStrip_fuelMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_setValue":
                    {
                        var selected = dataGridView_fuelMap.SelectedCells;
                        var value = 0;
                        if (selected.Count == 1)
                            value = FuelMap.GetMapValue(selected[0].RowIndex, selected[0].ColumnIndex);

                        var editDialog = new CellValueEditor(value, FuelMap.GetMapMinAllowedValue(),
                                FuelMap.GetMapMaxAllowedValue(), false, "Set value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var setValue = (int)editDialog.editedValue;

                        //Unregister event
                        dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            FuelMap.SetMapValue(selected[i].RowIndex, selected[i].ColumnIndex, setValue);
                            selected[i].Value = setValue;
                        }

                        //Register event
                        dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                        FuelMap.UpdateMapColors(dataGridView_fuelMap);
                        Render3D();
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendFuelMap();
                    }
                    break;

                case "toolStripMenuItem_change":
                    {
                        var editDialog = new CellValueEditor(0, -255, 255, false, "Change value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var changeValue = (int)editDialog.editedValue;

                        //Unregister event
                        dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                        var selected = dataGridView_fuelMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            var value = FuelMap.GetMapValue(selected[i].RowIndex, selected[i].ColumnIndex) + changeValue;
                            if (value < FuelMap.GetMapMinAllowedValue())
                                value = FuelMap.GetMapMinAllowedValue();
                            if (value > FuelMap.GetMapMaxAllowedValue())
                                value = FuelMap.GetMapMaxAllowedValue();

                            FuelMap.SetMapValue(selected[i].RowIndex, selected[i].ColumnIndex, value);
                            selected[i].Value = value;
                        }

                        //Register event
                        dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                        FuelMap.UpdateMapColors(dataGridView_fuelMap);
                        Render3D();
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendFuelMap();
                    }
                    break;

                case "toolStripMenuItem_multiply":
                    {
                        var editDialog = new CellValueEditor(1, -1000, 1000, true, "Multiply value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var multiplyValue = editDialog.editedValue;

                        //Unregister event
                        dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                        var selected = dataGridView_fuelMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            var value = (int)(FuelMap.GetMapValue(selected[i].RowIndex, selected[i].ColumnIndex) * multiplyValue + 0.5);
                            if (value < FuelMap.GetMapMinAllowedValue())
                                value = FuelMap.GetMapMinAllowedValue();
                            if (value > FuelMap.GetMapMaxAllowedValue())
                                value = FuelMap.GetMapMaxAllowedValue();

                            FuelMap.SetMapValue(selected[i].RowIndex, selected[i].ColumnIndex, value);
                            selected[i].Value = value;
                        }

                        //Register event
                        dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                        FuelMap.UpdateMapColors(dataGridView_fuelMap);
                        Render3D();
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendFuelMap();
                    }
                    break;

                case "toolStripMenuItem_zero":
                    {
                        dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                        var selected = dataGridView_fuelMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            FuelMap.SetMapValue(selected[i].RowIndex, selected[i].ColumnIndex, 100);
                            selected[i].Value = 100;
                        }

                        //Register event
                        dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                        FuelMap.UpdateMapColors(dataGridView_fuelMap);
                        Render3D();
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendFuelMap();
                    }
                    break;

                case "toolStripMenuItem_interpolate":
                    {
                        var selected = dataGridView_fuelMap.SelectedCells;
                        if (selected.Count < 2)
                            return;

                        var leftColumn = selected[0].ColumnIndex;
                        var topRow = selected[0].RowIndex;
                        var rightColumn = selected[0].ColumnIndex;
                        var bottomRow = selected[0].RowIndex;

                        for (var i = 1; i < selected.Count; i++)
                        {
                            if (selected[i].ColumnIndex < leftColumn)
                                leftColumn = selected[i].ColumnIndex;
                            if (selected[i].ColumnIndex > rightColumn)
                                rightColumn = selected[i].ColumnIndex;

                            if (selected[i].RowIndex < topRow)
                                topRow = selected[i].RowIndex;
                            if (selected[i].RowIndex > bottomRow)
                                bottomRow = selected[i].RowIndex;
                        }

                        FuelMap.Interpolate(leftColumn, topRow, rightColumn, bottomRow);

                        dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;
                        for (var x = leftColumn; x <= rightColumn; x++)
                        {
                            for (var y = topRow; y <= bottomRow; y++)
                            {
                                dataGridView_fuelMap[x, y].Value = FuelMap.GetMapValue(y, x).ToString();
                            }
                        }

                        dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                        FuelMap.UpdateMapColors(dataGridView_fuelMap);
                        Render3D();
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendFuelMap();
                    }
                    break;
            }
        }

        private void DataGridView_compMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
                return;

            var cell = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];
            if (cell == null)
                return;

            if (!cell.Selected)
            {
                cell.DataGridView.ClearSelection();
                cell.DataGridView.CurrentCell = cell;
                cell.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(System.Windows.Forms.Cursor.Position);
            contextMenuStrip_compMap.Show((DataGridView)sender, p);
        }

        private void ContextMenuStrip_compMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_compMap_setValue":
                    {
                        var selected = dataGridView_compMap.SelectedCells;
                        var value = 0;
                        if (selected.Count == 1)
                            value = CompMap.GetMapValue(selected[0].ColumnIndex);

                        var editDialog = new CellValueEditor(value, CompMap.GetMapMinAllowedValue(),
                                CompMap.GetMapMaxAllowedValue(), false, "Set value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var setValue = (int)editDialog.editedValue;

                        //Unregister event
                        dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            CompMap.SetMapValue(selected[i].ColumnIndex, setValue);
                            selected[i].Value = setValue;
                        }
                        //Register event
                        dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
                        CompMap.UpdateColors(dataGridView_compMap);
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendCompMap();
                    }
                    break;

                case "toolStripMenuItem_compMap_change":
                    {
                        var editDialog = new CellValueEditor(0, -255, 255, false, "Change value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var changeValue = (int)editDialog.editedValue;

                        //Unregister event
                        dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                        var selected = dataGridView_compMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            var value = CompMap.GetMapValue(selected[i].ColumnIndex) + changeValue;
                            if (value < CompMap.GetMapMinAllowedValue())
                                value = CompMap.GetMapMinAllowedValue();
                            if (value > CompMap.GetMapMaxAllowedValue())
                                value = CompMap.GetMapMaxAllowedValue();

                            CompMap.SetMapValue(selected[i].ColumnIndex, value);
                            selected[i].Value = value;
                        }
                        //Register event
                        dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
                        CompMap.UpdateColors(dataGridView_compMap);
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendCompMap();
                    }
                    break;

                case "toolStripMenuItem_compMap_multiply":
                    {
                        var editDialog = new CellValueEditor(1, -1000, 1000, true, "Multiply value")
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = System.Windows.Forms.Cursor.Position,
                            Size = new Size(192, 115)
                        };

                        if (editDialog.ShowDialog() != DialogResult.OK)
                            break;

                        var multiplyValue = editDialog.editedValue;

                        //Unregister event
                        dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                        var selected = dataGridView_compMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            var value = (int)(CompMap.GetMapValue(selected[i].ColumnIndex) * multiplyValue + 0.5);
                            if (value < CompMap.GetMapMinAllowedValue())
                                value = CompMap.GetMapMinAllowedValue();
                            if (value > CompMap.GetMapMaxAllowedValue())
                                value = CompMap.GetMapMaxAllowedValue();

                            CompMap.SetMapValue(selected[i].ColumnIndex, value);
                            selected[i].Value = value;
                        }

                        //Register event
                        dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
                        CompMap.UpdateColors(dataGridView_compMap);
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendCompMap();
                    }
                    break;

                case "toolStripMenuItem_compMap_zero":
                    {
                        dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                        var selected = dataGridView_compMap.SelectedCells;
                        for (var i = 0; i < selected.Count; i++)
                        {
                            CompMap.SetMapValue(selected[i].ColumnIndex, 100);
                            selected[i].Value = 100;
                        }

                        //Register event
                        dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
                        CompMap.UpdateColors(dataGridView_compMap);
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendCompMap();
                    }
                    break;

                case "toolStripMenuItem_compMap_interpolate":
                    {
                        var selected = dataGridView_compMap.SelectedCells;
                        if (selected.Count < 2)
                            return;

                        var leftColumn = selected[0].ColumnIndex;
                        var rightColumn = selected[0].ColumnIndex;

                        for (var i = 1; i < selected.Count; i++)
                        {
                            if (selected[i].ColumnIndex < leftColumn)
                                leftColumn = selected[i].ColumnIndex;
                            if (selected[i].ColumnIndex > rightColumn)
                                rightColumn = selected[i].ColumnIndex;
                        }

                        CompMap.Interpolate(leftColumn, rightColumn);

                        dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;
                        for (var x = leftColumn; x <= rightColumn; x++)
                        {
                            dataGridView_compMap[x, 0].Value = CompMap.GetMapValue(x).ToString();
                        }

                        dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;
                        CompMap.UpdateColors(dataGridView_compMap);
                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected())
                            SendCompMap();
                    }
                    break;
            }
        }

        private void DataGridView_compMapEthanol_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
                return;

            var cell = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];
            if (cell == null)
                return;

            if (!cell.Selected)
            {
                cell.DataGridView.ClearSelection();
                cell.DataGridView.CurrentCell = cell;
                cell.Selected = true;
            }

            var p = ((DataGridView)sender).PointToClient(System.Windows.Forms.Cursor.Position);
            contextMenuStrip_compMapEthanol.Show((DataGridView)sender, p);
        }

        #endregion

        private async void DisconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            StopPollTimers();

            if (await _btConnection.TryDisconnect())
            {
                connectionPhase = CONNECTION_PHASE.DISCONNECTED;

                if (_log.IsActive())
                {
                    button_log_stop_Click(this, EventArgs.Empty);
                }

                statusStrip.Invoke(new EventHandler((a, b) =>
                {
                    toolStripStatusLabel_connection_status.Text = "Not connected";
                    toolStripStatusLabel_connection_status.ForeColor = Color.Red;
                    toolStripStatusLabel_device_firmware.Text = "";
                }));

                _fuelMapLinePoints.Clear();

                _fuelMapDataLayer?.Dispose();
                _compMapDataLayer?.Dispose();
                _compMapEthanolDataLayer?.Dispose();
                _startupMapDataLayer?.Dispose();
                _startupHoldMapDataLayer?.Dispose();
                _startupDecayMapDataLayer?.Dispose();

                ResetDataChannels();
                ResetInjectorActivity();
                ResetStartupInformation();
                ResetAdditionalFlags();
                ClearFaultCodeLists();

                menuStrip_main.Invoke(new EventHandler((a, b) =>
                {
                    disconnectToolStripMenuItem.Enabled = false;

                    loadCurrentTuneToolStripMenuItem.Enabled = false;
                    sendCurrentTuneToolStripMenuItem.Enabled = false;

                    unlockTuneToolStripMenuItem.Enabled = false;
                    toggleTuneLockToolStripMenuItem.Enabled = false;
                    changePasswordToolStripMenuItem.Enabled = false;

                    loadEepromToolStripMenuItem.Enabled = false;
                    saveEepromToolStripMenuItem.Enabled = false;
                    resetFactoryMapsToolStripMenuItem.Enabled = false;
                }));

                toolStrip_main.Invoke(new EventHandler((a, b) =>
                {
                    toolStripButton_disconnect.Enabled = false;

                    toolStripButton_load_current.Enabled = false;
                    toolStripButton_send_current.Enabled = false;

                    toolStripButton_load_eeprom.Enabled = false;
                    toolStripButton_send_eeprom.Enabled = false;
                }));
            }
            else
            {
                MessageBox.Show("Failed to disconnect!", "Bluetooth", MessageBoxButtons.OK);
            }
        }

        private void LoadCurrentTuneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            DialogResult res = MessageBox.Show("Read active tune from device?\r\n\r\nThis will overwrite:\r\n-tune in active project", "Read tune", MessageBoxButtons.OKCancel);

            if(res == DialogResult.Cancel) { return; }

            StopPollTimers();

            Thread.Sleep(500);

            if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
            {
                LoadRpmMode();
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }
            else if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1)
            {
                LoadRpmMode();
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();
                LoadFuelMapScaleLoad();

                LoadCompMap();
                LoadCompMapScale();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadFuelMapAnalogIn();
                LoadCompMapAnalogIn();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }

            Thread.Sleep(500);

            StartPollTimers();
        }

        private void SendCurrentTuneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            DialogResult res = MessageBox.Show("Write device's active tune?\r\n\r\nThis will NOT overwrite device's permanent tune.", "Write tune", MessageBoxButtons.OKCancel);

            if(res == DialogResult.Cancel) { return; }

            StopPollTimers();

            Thread.Sleep(500);

            if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
            {
                SendRpmMode();
                Thread.Sleep(100);
                SendDeadTime();
                Thread.Sleep(100);

                SendFuelMap();
                Thread.Sleep(100);
                SendFuelMapScaleRpm();
                Thread.Sleep(100);

                SendCompMapEthanol();
                Thread.Sleep(100);
                SendCompMapEthanolScale();
                Thread.Sleep(100);

                SendStartupMap();
                Thread.Sleep(100);
                SendStartupHoldMap();
                Thread.Sleep(100);
                SendStartupDecayMap();
                Thread.Sleep(100);

                SendCrankMap();
                Thread.Sleep(100);
                SendCrankHoldMap();
                Thread.Sleep(100);

                SendCrankPulses();
                Thread.Sleep(100);
                SendCrankHoldPulses();
                Thread.Sleep(100);
            }
            else if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1)
            {
                SendRpmMode();
                Thread.Sleep(100);
                SendDeadTime();
                Thread.Sleep(100);

                SendFuelMap();
                Thread.Sleep(100);
                SendFuelMapScaleRpm();
                Thread.Sleep(100);
                SendFuelMapScaleLoad();
                Thread.Sleep(100);

                SendCompMap();
                Thread.Sleep(100);
                SendCompMapScale();
                Thread.Sleep(100);

                SendCompMapEthanol();
                Thread.Sleep(100);
                SendCompMapEthanolScale();
                Thread.Sleep(100);

                SendFuelMapAnalogIn();
                Thread.Sleep(100);
                SendCompMapAnalogIn();
                Thread.Sleep(100);

                SendStartupMap();
                Thread.Sleep(100);
                SendStartupHoldMap();
                Thread.Sleep(100);
                SendStartupDecayMap();
                Thread.Sleep(100);

                SendCrankMap();
                Thread.Sleep(100);
                SendCrankHoldMap();
                Thread.Sleep(100);

                SendCrankPulses();
                Thread.Sleep(100);
                SendCrankHoldPulses();
                Thread.Sleep(100);
            }

            StartPollTimers();
        }

        private void UnlockTuneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            byte[] passArray;

            using (UnlockTuneForm ut = new UnlockTuneForm())
            {
                if (ut.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (ut.Password.Length != 4)
                {
                    return;
                }

                passArray = new byte[4];
                for (int i = 0; i < ut.Password.Length; i++)
                {
                    passArray[i] = (byte)ut.Password.ElementAt(i);
                }
            }

            SendPassword(passArray);
        }

        private async void ChangePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            byte[] oldPassArray;
            byte[] newPassArray;

            using (ChangePasswordForm cp = new ChangePasswordForm())
            {
                if (cp.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (cp.OldPassword.Length != 4 || cp.NewPassword.Length != 4)
                {
                    return;
                }

                oldPassArray = new byte[4];
                newPassArray = new byte[4];

                for (int i = 0; i < cp.OldPassword.Length; i++)
                {
                    oldPassArray[i] = (byte)cp.OldPassword.ElementAt(i);
                    newPassArray[i] = (byte)cp.NewPassword.ElementAt(i);
                }
            }

            await _btConnection.WriteDataAsync(new byte[] { alleTix.SET, alleTix.CODE_PASSWORD_CHANGE, 0x08, oldPassArray[0], oldPassArray[1], oldPassArray[2], oldPassArray[3], newPassArray[0], newPassArray[1], newPassArray[2], newPassArray[3] });
        }

        private async void ToggleTuneLockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            byte[] passArray;
            byte lockTuneBool;

            using (ToggleTuneLockForm tl = new ToggleTuneLockForm())
            {
                if (tl.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (tl.Password.Length != 4)
                {
                    return;
                }

                passArray = new byte[4];
                for (int i = 0; i < tl.Password.Length; i++)
                {
                    passArray[i] = (byte)tl.Password.ElementAt(i);
                }

                lockTuneBool = 0x00;
                if (tl.UseTuneLock) { lockTuneBool = 0x01; }
            }

            await _btConnection.WriteDataAsync(new byte[] { alleTix.SET, alleTix.CODE_USE_PASSWORD, 0x05, passArray[0], passArray[1], passArray[2], passArray[3], lockTuneBool });
        }


        private async void LoadEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            DialogResult res = MessageBox.Show("Read permanent tune from device?\r\n\r\nThis will overwrite:\r\n-tune in active project\r\n-active tune in device", "Read tune", MessageBoxButtons.OKCancel);

            if (res == DialogResult.Cancel) { return; }

            StopPollTimers();

            Thread.Sleep(500);

            await _btConnection.WriteDataAsync(new byte[] { alleTix.SET, alleTix.CODE_LOAD_EEPROM_TUNE, 0x00 });

            Thread.Sleep(1000); // allow time for device reset

            if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
            {
                LoadRpmMode();
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }
            else if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1)
            {
                LoadRpmMode();
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();
                LoadFuelMapScaleLoad();

                LoadCompMap();
                LoadCompMapScale();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadFuelMapAnalogIn();
                LoadCompMapAnalogIn();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }

            Thread.Sleep(500);

            StartPollTimers();
        }

        private async void SaveEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            DialogResult res = MessageBox.Show("Write device's permanent tune?\r\n\r\nThis will overwrite:\r\n-active tune in device\r\n-permanent tune in device", "Write tune", MessageBoxButtons.OKCancel);

            if(res == DialogResult.Cancel) { return; }

            StopPollTimers();

            Thread.Sleep(500);

            if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
            {
                SendRpmMode();
                Thread.Sleep(100);
                SendDeadTime();
                Thread.Sleep(100);

                SendFuelMap();
                Thread.Sleep(100);
                SendFuelMapScaleRpm();
                Thread.Sleep(100);

                SendCompMapEthanol();
                Thread.Sleep(100);
                SendCompMapEthanolScale();
                Thread.Sleep(100);

                SendStartupMap();
                Thread.Sleep(100);
                SendStartupHoldMap();
                Thread.Sleep(100);
                SendStartupDecayMap();
                Thread.Sleep(100);

                SendCrankMap();
                Thread.Sleep(100);
                SendCrankHoldMap();
                Thread.Sleep(100);

                SendCrankPulses();
                Thread.Sleep(100);
                SendCrankHoldPulses();
                Thread.Sleep(100);
            }
            else if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1)
            {
                SendRpmMode();
                Thread.Sleep(100);
                SendDeadTime();
                Thread.Sleep(100);

                SendFuelMap();
                Thread.Sleep(100);
                SendFuelMapScaleRpm();
                Thread.Sleep(100);
                SendFuelMapScaleLoad();
                Thread.Sleep(100);

                SendCompMap();
                Thread.Sleep(100);
                SendCompMapScale();
                Thread.Sleep(100);

                SendCompMapEthanol();
                Thread.Sleep(100);
                SendCompMapEthanolScale();
                Thread.Sleep(100);

                SendFuelMapAnalogIn();
                Thread.Sleep(100);
                SendCompMapAnalogIn();
                Thread.Sleep(100);

                SendStartupMap();
                Thread.Sleep(100);
                SendStartupHoldMap();
                Thread.Sleep(100);
                SendStartupDecayMap();
                Thread.Sleep(100);

                SendCrankMap();
                Thread.Sleep(100);
                SendCrankHoldMap();
                Thread.Sleep(100);

                SendCrankPulses();
                Thread.Sleep(100);
                SendCrankHoldPulses();
                Thread.Sleep(100);
            }

            await _btConnection.WriteDataAsync(new byte[] { alleTix.SET, alleTix.CODE_STORE_EEPROM_TUNE, 0x00 });
        }

        private async void ResetFactoryMapsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected()) { return; }

            DialogResult res = MessageBox.Show("Reset factory tune?\r\n\r\nThis will overwrite:\r\n-active tune in device\r\n\r\nThis will NOT overwrite device's permanent tune.", "Reset", MessageBoxButtons.OKCancel);

            if (res == DialogResult.Cancel) { return; }

            StopPollTimers();

            Thread.Sleep(500);

            await _btConnection.WriteDataAsync(new byte[] { alleTix.SET, alleTix.CODE_RESET_FACTORY, 0x00 });

            Thread.Sleep(1000); // allow time for device reset

            res = MessageBox.Show("Read reseted tune from device?\r\n\r\nThis will overwrite:\r\n-tune in active project", "Read tune", MessageBoxButtons.OKCancel);

            if(res == DialogResult.Cancel)
            {
                StartPollTimers();
                return;
            }

            if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
            {
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }
            else if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1)
            {
                LoadDeadTime();

                LoadFuelMap();
                LoadFuelMapScaleRpm();
                LoadFuelMapScaleLoad();

                LoadCompMap();
                LoadCompMapScale();

                LoadCompMapEthanol();
                LoadCompMapEthanolScale();

                LoadFuelMapAnalogIn();
                LoadCompMapAnalogIn();

                LoadStartupMap();
                LoadStartupHoldMap();
                LoadStartupDecayMap();

                LoadCrankMap();
                LoadCrankHoldMap();

                LoadCrankPulses();
                LoadCrankHoldPulses();
            }

            Thread.Sleep(500);

            StartPollTimers();
        }

        private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsForm settingsForm = new SettingsForm(this, _log, _targetSettingsTab);

            // consume after use
            _targetSettingsTab = "";

            DialogResult res = settingsForm.ShowDialog();

            if (res != DialogResult.OK) { return; }

            if (_btConnection.IsConnected()) { StopPollTimers(); }
            if (_btConnection.IsConnected()) { SendRpmMode(); }

            DataChannels[0].GetGauge().UpdateRpmMode();

            Sensor sensor1 = Sensors.SingleOrDefault(x => x.GetFilename() == Settings.Analog_in_1_sensor_filename);
            Sensor sensor2 = Sensors.SingleOrDefault(x => x.GetFilename() == Settings.Analog_in_2_sensor_filename);

            AnalogInputs[0].SetSensor(sensor1);
            AnalogInputs[1].SetSensor(sensor2);

            DataChannels[1].GetGauge().RefreshGaugeLimits();
            DataChannels[2].GetGauge().RefreshGaugeLimits();

            dataGridView_fuelMap.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView_fuelMap_CellValueChanged);
            if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1 || Settings.DeviceId == Settings.Default_DeviceId)
            {
                dataGridView_fuelMap.TopLeftHeaderCell.Value = $"[{FuelMap.GetLoadUnit()}]";
                for (int y = 0; y < FuelMap.GetMapSizeY(); y++)
                {
                    dataGridView_fuelMap.Rows[y].HeaderCell.Value = FuelMap.GetLoadSensorValue(y);
                }
            }
            for (int x = 0; x < FuelMap.GetMapSizeX(); x++)
            {
                dataGridView_fuelMap.Columns[x].HeaderText = FuelMap.GetRpmValueString(x);
            }
            dataGridView_fuelMap.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_fuelMap_CellValueChanged);

            dataGridView_compMap.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView_compMap_CellValueChanged);
            dataGridView_compMap.TopLeftHeaderCell.Value = $"[{CompMap.GetScaleUnit()}]";
            for (int i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap.Columns[i].HeaderCell.Value = CompMap.GetScaleSensorValue(i);
            }
            dataGridView_compMap.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_compMap_CellValueChanged);

            DataVisualSlots[0].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[0]]);
            DataVisualSlots[1].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[1]]);
            DataVisualSlots[2].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[2]]);
            DataVisualSlots[3].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[3]]);
            DataVisualSlots[4].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[4]]);
            DataVisualSlots[5].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[5]]);
            DataVisualSlots[6].SetDataChannel(DataChannels[Settings.DataVisualSlot_DataChannels[6]]);

            FuelMap.UpdateMapColors(dataGridView_fuelMap);
            CompMap.UpdateColors(dataGridView_compMap);
            CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

            StartupMap.UpdateMapColors(dataGridView_startupMap);
            StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);
            StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);

            CrankMap.UpdateMapColors(dataGridView_crankMap);
            CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
            CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
            CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

            Render3D();
            UpdateTextViewColors();
            UpdateIndicatorLightColors();

            _tuneFileHandler.SetEdited();

            SetLogValuesToDataChannels();
            if (_btConnection.IsConnected())
            {
                UpdateChartLines();
            }
            RenderDataVisualSlots(true);
            _log.UpdateLogIndices(_panelLog);
            _panelLog.Invalidate();
            UpdateScatterTrackingInterface();
            _redrawScatterLog = true;
            _panelScatter.Invalidate();

            if (_btConnection.IsConnected()) { StartPollTimers(); }
        }

        private void SensorEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SensorEditor(this).ShowDialog();

            Sensors = new SensorFileHandler(null).LoadSensors();

            Sensor sensor1 = Sensors.SingleOrDefault(x => x.GetFilename() == Settings.Analog_in_1_sensor_filename);
            Sensor sensor2 = Sensors.SingleOrDefault(x => x.GetFilename() == Settings.Analog_in_2_sensor_filename);

            AnalogInputs[0].SetSensor(sensor1);
            AnalogInputs[1].SetSensor(sensor2);

            DataChannels[1].GetGauge().RefreshGaugeLimits();
            DataChannels[2].GetGauge().RefreshGaugeLimits();

            Settings.Analog_in_1_sensor_filename = sensor1 == null ? "" : sensor1.GetFilename();
            Settings.Analog_in_2_sensor_filename = sensor2 == null ? "" : sensor2.GetFilename();

            if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1 || Settings.DeviceId == Settings.Default_DeviceId)
            {
                dataGridView_fuelMap.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView_fuelMap_CellValueChanged);
                dataGridView_fuelMap.TopLeftHeaderCell.Value = $"[{FuelMap.GetLoadUnit()}]";
                for (int y = 0; y < FuelMap.GetMapSizeY(); y++)
                {
                    dataGridView_fuelMap.Rows[y].HeaderCell.Value = FuelMap.GetLoadSensorValue(y);
                }
                dataGridView_fuelMap.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_fuelMap_CellValueChanged);
            }

            dataGridView_compMap.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView_compMap_CellValueChanged);
            dataGridView_compMap.TopLeftHeaderCell.Value = $"[{CompMap.GetScaleUnit()}]";
            for (int i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap.Columns[i].HeaderCell.Value = CompMap.GetScaleSensorValue(i);
            }
            dataGridView_compMap.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView_compMap_CellValueChanged);

            Render3D();
            RenderDataVisualSlots(true);
            _redrawScatterLog = true;
            _panelScatter.Invalidate();

            _tuneFileHandler.SetEdited();
        }

        private void plusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected())
            {
                Settings.DeviceId = alleTix.EFLEXPLUS_GEN1;
                UpdateProgramLayout();
                _tuneFileHandler.SetEdited();
            }
            else
            {
                MessageBox.Show("Device is connected.", "Failed", MessageBoxButtons.OK);
            }
        }

        private void proToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected())
            {
                Settings.DeviceId = alleTix.EFLEXPRO_GEN1;
                UpdateProgramLayout();
                _tuneFileHandler.SetEdited();
            }
            else
            {
                MessageBox.Show("Device is connected.", "Failed", MessageBoxButtons.OK);
            }
        }

        private void motoPlusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected())
            {
                Settings.DeviceId = alleTix.EFLEXMOTO_PLUS_GEN1;
                UpdateProgramLayout();
                _tuneFileHandler.SetEdited();
            }
            else
            {
                MessageBox.Show("Device is connected.", "Failed", MessageBoxButtons.OK);
            }
        }

        private void motoProToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected())
            {
                Settings.DeviceId = alleTix.EFLEXMOTO_PRO_GEN1;
                UpdateProgramLayout();
                _tuneFileHandler.SetEdited();
            }
            else
            {
                MessageBox.Show("Device is connected.", "Failed", MessageBoxButtons.OK);
            }
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm(SW_VERSION);
            DialogResult res = aboutForm.ShowDialog();

            if (res == DialogResult.Yes)
            {
                PictureBox eggImage = new PictureBox();
                tabPage_fuelMap.Controls.Add(eggImage);
                eggImage.BackgroundImage = Properties.Resources.egg;
                eggImage.BackgroundImageLayout = ImageLayout.Zoom;
                eggImage.Size = new Size(158, 190);
                eggImage.Location = new Point(223, 309);

                Label eggText = new Label();
                tabPage_fuelMap.Controls.Add(eggText);
                eggText.AutoSize = true;
                eggText.Font = new Font("Segoe Script", 9.75f, FontStyle.Italic, GraphicsUnit.Point, 0);
                eggText.Location = new Point(387, 329);
                eggText.Name = "label_easterEgg";
                eggText.Size = new Size(224, 60);
                eggText.Text = "Suoshittelen lishäämään *hic*\r\nlisää shoppaa! *hic*\r\nAHDOILLE";
            }
        }

        private async void LoadRpmMode()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.GET, alleTix.CODE_RPM_MODE });
        }
        private async void SendRpmMode()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.SET, alleTix.CODE_RPM_MODE, 0x01, Settings.RPM_mode });
        }

        private async void LoadDeviceVersion()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.GET, alleTix.CODE_DEVICE_VERSION });
        }

        private async void LoadFirmwareVersion()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.GET, alleTix.CODE_DEVICE_FIRMWARE });
        }

        private async Task LoadFaultAges()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.GET, alleTix.CODE_FAULT_AGES });
        }

        private async void LoadTuneLockedStatus()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.GET, alleTix.CODE_TUNE_LOCKED });
        }

        private async void SendPassword(byte[] password_array)
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.SET, alleTix.CODE_PASSWORD, 0x04, password_array[0], password_array[1], password_array[2], password_array[3] });
        }

        private async void SendDeadTime()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.SET, alleTix.CODE_INJECTOR_DEAD_TIME_ADJUST, 0x01, (byte)trackBar_deadTime.Value });
        }

        private async void LoadDeadTime()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.GET, alleTix.CODE_INJECTOR_DEAD_TIME_ADJUST });
        }

        private async Task LoadRunningParameters()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.GET, 0x65 });
        }

        private async Task LoadStartupParameters()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.GET, alleTix.CODE_STARTUP_PARAMETERS });
        }

        private async Task LoadAutotuneBuffer()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.GET, alleTix.CODE_AUTOTUNE_READ_BUFFER });
        }

        private async void SendFuelMap()
        {
            List<byte> byteList = null;

            if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1 || Settings.DeviceId == Settings.Default_DeviceId)
            {
                byteList = new List<byte>() { alleTix.SET, alleTix.CODE_FUEL_MAP, 0x79 };
                for (int y = 0; y < Settings.SIZE_MAP_LOAD; y++)
                {
                    for (int x = 0; x < Settings.SIZE_MAP_RPM; x++)
                    {
                        byteList.Add((byte)FuelMap.GetMapValue(y, x));
                    }
                }
            }
            else if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
            {
                byteList = new List<byte>() { alleTix.SET, alleTix.CODE_FUEL_MAP, 0x0B };
                for (int x = 0; x < Settings.SIZE_MAP_RPM; x++)
                {
                    byteList.Add((byte)FuelMap.GetMapValue(0, x));
                }
            }

            await _btConnection.WriteDataAsync(byteList.ToArray());
        }

        private async Task LoadFuelMap()
        {
            await _btConnection.WriteDataAsync(new byte[] { alleTix.GET, alleTix.CODE_FUEL_MAP });
        }

        private async void SendFuelMapScaleRpm()
        {
            List<byte> byteList = new List<byte>() { alleTix.SET, alleTix.CODE_FUEL_MAP_SCALE_RPM, 0x0B };
            for (int x = 0; x < Settings.SIZE_MAP_RPM; x++)
            {
                byteList.Add((byte)FuelMap.GetScaleXRawValue(x));
            }
            await _btConnection.WriteDataAsync(byteList.ToArray());
        }

        private void ContextMenuStrip_crankPulseMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;

            if (name == "toolStripMenuItem_crankPulseMap_setValue")
            {
                // copy values from selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankPulseMap.SelectedCells;
                int selectedValue = 0;
                if (selectedCells.Count == 1)
                {
                    selectedValue = CrankMap.GetCrankPulseMapValue(selectedCells[0].RowIndex);
                }

                // show edit window for new value (only one value for all selected cells!)
                CellValueEditor cellValueEditor = new CellValueEditor(selectedValue, CrankMap.GetCrankPulseMapMinAllowedValue(), CrankMap.GetCrankPulseMapMaxAllowedValue(), false, "Set value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                int newValue = (int)cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

                // update table values for selected cells
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    CrankMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                // update colors
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankPulseMap_change")
            {
                CellValueEditor cellValueEditor = new CellValueEditor(0.0, -255, 255, false, "Change value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                int changeValue = (int)cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    int newValue = CrankMap.GetCrankPulseMapValue(selectedCells[i].RowIndex) + changeValue;
                    if(newValue < CrankMap.GetCrankPulseMapMinAllowedValue())
                    {
                        newValue = CrankMap.GetCrankPulseMapMinAllowedValue();
                    }
                    if (newValue > CrankMap.GetCrankPulseMapMaxAllowedValue())
                    {
                        newValue = CrankMap.GetCrankPulseMapMaxAllowedValue();
                    }
                    CrankMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                // update colors
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankPulseMap_multiply")
            {
                CellValueEditor cellValueEditor = new CellValueEditor(1.0, -1000, 1000, true, "Multiply value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                double multiplyValue = cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    int newValue = (int)(CrankMap.GetCrankPulseMapValue(selectedCells[i].RowIndex) * multiplyValue + 0.5);
                    if (newValue < CrankMap.GetCrankPulseMapMinAllowedValue())
                    {
                        newValue = CrankMap.GetCrankPulseMapMinAllowedValue();
                    }
                    if (newValue > CrankMap.GetCrankPulseMapMaxAllowedValue())
                    {
                        newValue = CrankMap.GetCrankPulseMapMaxAllowedValue();
                    }
                    CrankMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                // update colors
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankPulseMap_zero")
            {
                // remove cell edit event
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    CrankMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, Settings._CRANK_PULSES[selectedCells[i].RowIndex]);
                    selectedCells[i].Value = Settings._CRANK_PULSES[selectedCells[i].RowIndex];
                }

                // re-add cell edit event
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                // update colors
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankPulseMap_interpolate")
            {
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankPulseMap.SelectedCells;

                if (selectedCells.Count < 2)
                {
                    // not enough cells selected
                    return;
                }

                int startRow = selectedCells[0].RowIndex;
                int endRow = selectedCells[0].RowIndex;
                for (int i = 1; i < selectedCells.Count; i++)
                {
                    if (selectedCells[i].RowIndex < startRow)
                    {
                        startRow = selectedCells[i].RowIndex;
                    }
                    if (selectedCells[i].RowIndex > endRow)
                    {
                        endRow = selectedCells[i].RowIndex;
                    }
                }

                // perform interpolation of all selected cells in edit table
                this.CrankMap.InterpolateCrankPulses(startRow, endRow);

                // remove cell edit event
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;

                // update table values
                for (int i = startRow; i <= endRow; i++)
                {
                    dataGridView_crankPulseMap[0, i].Value = this.CrankMap.GetCrankPulseMapValue(i).ToString();
                }

                // re-add cell edit event
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                // update colors
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
        }

        private void ContextMenuStrip_crankHoldPulseMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;

            if (name == "toolStripMenuItem_crankHoldPulseMap_setValue")
            {
                // copy values from selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankHoldPulseMap.SelectedCells;
                int selectedValue = 0;
                if (selectedCells.Count == 1)
                {
                    selectedValue = CrankHoldMap.GetCrankPulseMapValue(selectedCells[0].RowIndex);
                }

                // show edit window for new value (only one value for all selected cells!)
                CellValueEditor cellValueEditor = new CellValueEditor(selectedValue, CrankHoldMap.GetCrankPulseMapMinAllowedValue(), CrankHoldMap.GetCrankPulseMapMaxAllowedValue(), false, "Set value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                int newValue = (int)cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

                // update table values for selected cells
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    CrankHoldMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                // update colors
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankHoldPulseMap_change")
            {
                CellValueEditor cellValueEditor = new CellValueEditor(0.0, -255, 255, false, "Change value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                int changeValue = (int)cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankHoldPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    int newValue = CrankHoldMap.GetCrankPulseMapValue(selectedCells[i].RowIndex) + changeValue;
                    if (newValue < CrankHoldMap.GetCrankPulseMapMinAllowedValue())
                    {
                        newValue = CrankHoldMap.GetCrankPulseMapMinAllowedValue();
                    }
                    if (newValue > CrankHoldMap.GetCrankPulseMapMaxAllowedValue())
                    {
                        newValue = CrankHoldMap.GetCrankPulseMapMaxAllowedValue();
                    }
                    CrankHoldMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                // update colors
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankHoldPulseMap_multiply")
            {
                CellValueEditor cellValueEditor = new CellValueEditor(1.0, -1000, 1000, true, "Multiply value")
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = Cursor.Position,
                    Size = new Size(192, 115)
                };

                if (cellValueEditor.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                double multiplyValue = cellValueEditor.editedValue;

                // remove cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankHoldPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    int newValue = (int)(CrankHoldMap.GetCrankPulseMapValue(selectedCells[i].RowIndex) * multiplyValue + 0.5);
                    if (newValue < CrankHoldMap.GetCrankPulseMapMinAllowedValue())
                    {
                        newValue = CrankHoldMap.GetCrankPulseMapMinAllowedValue();
                    }
                    if (newValue > CrankHoldMap.GetCrankPulseMapMaxAllowedValue())
                    {
                        newValue = CrankHoldMap.GetCrankPulseMapMaxAllowedValue();
                    }
                    CrankHoldMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, newValue);
                    selectedCells[i].Value = newValue;
                }

                // re-add cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                // update colors
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankHoldPulseMap_zero")
            {
                // remove cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

                // update table values for selected cells
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankHoldPulseMap.SelectedCells;
                for (int i = 0; i < selectedCells.Count; i++)
                {
                    CrankHoldMap.SetCrankPulseMapValue(selectedCells[i].RowIndex, Settings._CRANK_HOLD_PULSES[selectedCells[i].RowIndex]);
                    selectedCells[i].Value = Settings._CRANK_HOLD_PULSES[selectedCells[i].RowIndex];
                }

                // re-add cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                // update colors
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
            else if (name == "toolStripMenuItem_crankHoldPulseMap_interpolate")
            {
                DataGridViewSelectedCellCollection selectedCells = dataGridView_crankHoldPulseMap.SelectedCells;

                if (selectedCells.Count < 2)
                {
                    // not enough cells selected
                    return;
                }

                int startRow = selectedCells[0].RowIndex;
                int endRow = selectedCells[0].RowIndex;
                for (int i = 1; i < selectedCells.Count; i++)
                {
                    if (selectedCells[i].RowIndex < startRow)
                    {
                        startRow = selectedCells[i].RowIndex;
                    }
                    if (selectedCells[i].RowIndex > endRow)
                    {
                        endRow = selectedCells[i].RowIndex;
                    }
                }

                // perform interpolation of all selected cells in edit table
                this.CrankHoldMap.InterpolateCrankPulses(startRow, endRow);

                // remove cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;

                // update table values
                for (int i = startRow; i <= endRow; i++)
                {
                    dataGridView_crankHoldPulseMap[0, i].Value = this.CrankHoldMap.GetCrankPulseMapValue(i).ToString();
                }

                // re-add cell edit event
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                // update colors
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

                // update tune
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
        }

        private void toolStripButton_connect_Click(object sender, EventArgs e)
        {
            this.ConnectToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_disconnect_Click(object sender, EventArgs e)
        {
            this.DisconnectToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_settings_Click(object sender, EventArgs e)
        {
            this.SettingsToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_sensorEditor_Click(object sender, EventArgs e)
        {
            this.SensorEditorToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_load_current_Click(object sender, EventArgs e)
        {
            this.LoadCurrentTuneToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_send_current_Click(object sender, EventArgs e)
        {
            this.SendCurrentTuneToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_load_eeprom_Click(object sender, EventArgs e)
        {
            this.LoadEepromToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void toolStripButton_send_eeprom_Click(object sender, EventArgs e)
        {
            this.SaveEepromToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void dataGridView_fuelMap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '+' || e.KeyChar == '-')
            {
                DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

                foreach (DataGridViewTextBoxCell cell in selectedCells)
                {
                    if (int.TryParse(cell.Value.ToString(), out int value))
                    {
                        if (e.KeyChar == '+')
                        {
                            value++;
                            // limit value
                            if (value > FuelMap.GetMapMaxAllowedValue())
                            {
                                value = FuelMap.GetMapMaxAllowedValue();
                            }
                            if (value < FuelMap.GetMapMinAllowedValue())
                            {
                                value = FuelMap.GetMapMinAllowedValue();
                            }

                            this.FuelMap.SetMapValue(cell.RowIndex, cell.ColumnIndex, value);
                            cell.Value = value.ToString();
                        }
                        else if (e.KeyChar == '-')
                        {
                            value--;
                            // limit value
                            if (value > FuelMap.GetMapMaxAllowedValue())
                            {
                                value = FuelMap.GetMapMaxAllowedValue();
                            }
                            if (value < FuelMap.GetMapMinAllowedValue())
                            {
                                value = FuelMap.GetMapMinAllowedValue();
                            }

                            this.FuelMap.SetMapValue(cell.RowIndex, cell.ColumnIndex, value);
                            cell.Value = value.ToString();
                        }
                    }
                    else
                    {
                        value = this.FuelMap.GetMapValue(cell.RowIndex, cell.ColumnIndex);
                        cell.Value = value.ToString();
                    }
                }

                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
                this.Render3D();

                // update tune
                _tuneFileHandler.SetEdited();

                // send value to ECU if connected
                if (_btConnection.IsConnected())
                {
                    SendFuelMap();
                }
            }
            else if (Char.IsDigit(e.KeyChar) == true)
            {
                DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

                foreach (DataGridViewTextBoxCell cell in selectedCells)
                {
                    string cellValue = "";

                    if (_fuelMap_editActive == false)
                    {
                        cellValue = e.KeyChar.ToString();
                    }
                    else
                    {
                        cellValue = cell.Value.ToString();
                        cellValue += e.KeyChar.ToString();
                    }

                    cell.Value = cellValue;
                }

                _fuelMap_editActive = true;

                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
            }
            else if (e.KeyChar == 8)
            {
                DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

                foreach (DataGridViewTextBoxCell cell in selectedCells)
                {
                    string cellValue = "";

                    if (_fuelMap_editActive == false)
                    {
                        cellValue = "";
                    }
                    else
                    {
                        cellValue = cell.Value.ToString();
                        if (cellValue.Length > 0)
                        {
                            cellValue = cellValue.Remove(cellValue.Length - 1);
                        }
                    }

                    cell.Value = cellValue;
                }

                _fuelMap_editActive = true;

                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
            }
        }

        private void dataGridView_fuelMap_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (_fuelMap_editActive == true)
                {
                    _fuelMap_editActive = false;

                    DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                    dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

                    foreach (DataGridViewTextBoxCell cell in selectedCells)
                    {
                        if (int.TryParse(cell.Value.ToString(), out int value))
                        {
                            int newValue = (int)value;
                            // limit value
                            if (newValue > FuelMap.GetMapMaxAllowedValue())
                            {
                                newValue = FuelMap.GetMapMaxAllowedValue();
                            }
                            if (newValue < FuelMap.GetMapMinAllowedValue())
                            {
                                newValue = FuelMap.GetMapMinAllowedValue();
                            }
                            this.FuelMap.SetMapValue(cell.RowIndex, cell.ColumnIndex, newValue);
                            cell.Value = newValue.ToString();
                        }
                        else
                        {
                            value = this.FuelMap.GetMapValue(cell.RowIndex, cell.ColumnIndex);
                            cell.Value = value.ToString();
                        }
                    }

                    dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                    FuelMap.UpdateMapColors(dataGridView_fuelMap);
                    this.Render3D();

                    // update tune
                    _tuneFileHandler.SetEdited();

                    // send value to ECU if connected
                    if (_btConnection.IsConnected())
                    {
                        SendFuelMap();
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // revert all cells to old value
                _fuelMap_editActive = false;

                DataGridViewSelectedCellCollection selectedCells = dataGridView_fuelMap.SelectedCells;
                dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

                foreach (DataGridViewTextBoxCell cell in selectedCells)
                {
                    int value = this.FuelMap.GetMapValue(cell.RowIndex, cell.ColumnIndex);
                    cell.Value = value.ToString();
                }

                dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
                this.Render3D();

                // update tune
                _tuneFileHandler.SetEdited();
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // update scatter plot slot location to match target control
            RenderDataVisualSlots(true);
        }

        private void openFileDialog_tune_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void toolStripButton_temperatureUnit_Click(object sender, EventArgs e)
        {
            this.SettingsRuntime.UseCelsius = !this.SettingsRuntime.UseCelsius;

            if (SettingsRuntime.UseCelsius == true)
            {
                // celsius
                // transfer to Celsius calibration
                gaugeFtemp.SetValueRaw(gaugeFtempFah.GetValueRaw());
                gaugeTemp.SetValueRaw(gaugeTempFah.GetValueRaw());
                // assign gauge
                DataChannels[5].SetGauge(gaugeFtemp);
                DataChannels[6].SetGauge(gaugeTemp);
                // change temperature interpretation for startup coolant
                this.label_status_startupTemprerature_unit.Text = "°C";
            }
            else
            {
                // Fahrenheit
                // transfer to Fahrenheit calibration
                gaugeFtempFah.SetValueRaw(gaugeFtemp.GetValueRaw());
                gaugeTempFah.SetValueRaw(gaugeTemp.GetValueRaw());
                // assign gauge
                DataChannels[5].SetGauge(gaugeFtempFah);
                DataChannels[6].SetGauge(gaugeTempFah);
                // change temperature interpretation for startup coolant
                this.label_status_startupTemprerature_unit.Text = "°F";
            }

            // update tables in normal alignment
            this.RedrawCrankMapValues();
            this.RedrawCrankPulseMapValues();
            this.RedrawCrankHoldMapValues();
            this.RedrawCrankHoldPulseMapValues();
            this.RedrawStartupMapValues();
            this.RedrawStartupHoldMapValues();
            this.RedrawStartupDecayMapValues();

            // update coolant (startup) temperature box, if it already contains valid data
            if (string.IsNullOrEmpty(this.textBox_startupTemperature.Text) == false)
            {
                var startupTemperature = (sbyte)DataChannels[18].GetValueRaw(true);
                this.textBox_startupTemperature.Invoke(new EventHandler(delegate (object a, EventArgs b)
                {
                    if (this.SettingsRuntime.UseCelsius == true)
                    {
                        this.textBox_startupTemperature.Text = startupTemperature.ToString("+#;-#;0");
                    }
                    else
                    {
                        int fahrenheit = this.temperatureConverter.CelsiusToFahrenheit(startupTemperature);
                        this.textBox_startupTemperature.Text = fahrenheit.ToString("+#;-#;0");
                    }
                }));
            }

            // update trigger log gauges
            this._panelLog.Invalidate();
            if (this.tabControl_data.SelectedIndex == 4)
            {
                this._redrawScatterLog = true;
                this._panelScatter.Invalidate();
            }

            // update scatter plot values
            this.RenderDataVisualSlots(true);
            this.Render3D();
        }

        private void UpdateProgramLayout()
        {
            if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
            {
                if (Settings.DeviceId == alleTix.EFLEXPLUS_GEN1)
                {
                    toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        plusToolStripMenuItem.Checked = true;
                        motoPlusToolStripMenuItem.Checked = false;
                        proToolStripMenuItem.Checked = false;
                        motoProToolStripMenuItem.Checked = false;
                    });
                }
                else if (Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1)
                {
                    toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        plusToolStripMenuItem.Checked = false;
                        motoPlusToolStripMenuItem.Checked = true;
                        proToolStripMenuItem.Checked = false;
                        motoProToolStripMenuItem.Checked = false;
                    });
                }


                label_title_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_title_compMap.Hide();
                });
                label_ain_fuelMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_ain_fuelMap.Hide();
                });
                label_ain_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_ain_compMap.Hide();
                });
                comboBox_fuel_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    comboBox_fuel_map_analog_input.Hide();
                });
                comboBox_comp_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    comboBox_comp_map_analog_input.Hide();
                });
                dataGridView_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    dataGridView_compMap.Hide();
                });
                radioButton_crankMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    radioButton_crankMap.Checked = true;
                });
                radioButton_fuelMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    radioButton_fuelMap.Enabled = false;
                });


                Settings.DataVisualSlot_DataChannels[0] = 0;
                Settings.DataVisualSlot_DataChannels[1] = 3;
                Settings.DataVisualSlot_DataChannels[2] = 4;
                Settings.DataVisualSlot_DataChannels[3] = 6;
                Settings.DataVisualSlot_DataChannels[4] = 7;
                Settings.DataVisualSlot_DataChannels[5] = 9;
                Settings.DataVisualSlot_DataChannels[6] = 10;
                DataVisualSlots[0].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[0]]);
                DataVisualSlots[1].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[1]]);
                DataVisualSlots[2].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[2]]);
                DataVisualSlots[3].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[3]]);
                DataVisualSlots[4].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[4]]);
                DataVisualSlots[5].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[5]]);
                DataVisualSlots[6].SetDataChannel(this.DataChannels[Settings.DataVisualSlot_DataChannels[6]]);

                RenderDataVisualSlots(true);
                for (int i = 0; i < Settings.Logging_DataChannels.Count(); i++) {
                    if (Settings.Logging_DataChannels[i]
                        && !DataChannels[i].Supports(alleTix.EFLEXPLUS_GEN1) && !DataChannels[i].Supports(alleTix.EFLEXMOTO_PLUS_GEN1)) {
                        Settings.Logging_DataChannels[i] = false;
                    }
                }
                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();


                tabControl_data.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    tabControl_data.SelectedIndex = 0;
                    if (hidden_tabPage_scatter == null)
                    {
                        hidden_tabPage_scatter = tabPage_scatter;
                    }
                    tabControl_data.TabPages.Remove(hidden_tabPage_scatter);
                });


                FuelMap = FuelMapPlus;
                BuildFuelMap(false);
                FuelMap.CalculateMapCoordinates(dataGridView_fuelMap);
                RedrawFuelMapValues();
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
            }
            else if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1 || Settings.DeviceId == MapInterface.Classes.Settings.Default_DeviceId)
            {
                if (Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == MapInterface.Classes.Settings.Default_DeviceId)
                {
                    toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        plusToolStripMenuItem.Checked = false;
                        motoPlusToolStripMenuItem.Checked = false;
                        proToolStripMenuItem.Checked = true;
                        motoProToolStripMenuItem.Checked = false;
                    });
                }
                else if (Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1)
                {
                    toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        plusToolStripMenuItem.Checked = false;
                        motoPlusToolStripMenuItem.Checked = false;
                        proToolStripMenuItem.Checked = false;
                        motoProToolStripMenuItem.Checked = true;
                    });
                }

                label_title_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_title_compMap.Show();
                });
                label_ain_fuelMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_ain_fuelMap.Show();
                });
                label_ain_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    label_ain_compMap.Show();
                });
                comboBox_fuel_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    comboBox_fuel_map_analog_input.Show();
                });
                comboBox_comp_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    comboBox_comp_map_analog_input.Show();
                });
                dataGridView_compMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    dataGridView_compMap.Show();
                });
                radioButton_fuelMap.Invoke((EventHandler)delegate (object a, EventArgs b)
                {
                    radioButton_fuelMap.Enabled = true;
                });


                if (hidden_tabPage_scatter != null && !tabControl_data.TabPages.Contains(hidden_tabPage_scatter))
                {
                    tabControl_data.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        tabControl_data.TabPages.Add(hidden_tabPage_scatter);
                    });
                }
                UpdateScatterTrackingInterface();
                _redrawScatterLog = true;
                _panelScatter.Invalidate();


                FuelMap = FuelMapPro;
                BuildFuelMap(false);
                FuelMap.CalculateMapCoordinates(dataGridView_fuelMap);
                RedrawFuelMapValues();
                FuelMap.UpdateMapColors(dataGridView_fuelMap);
            }
        }
        public void ReceiveData(byte[] data)
        {
            if (data.Count() < 3)
            {
                return;
            }

            var code = data[1];

            if (code == alleTix.CODE_DEVICE_VERSION)
            {
                if (data.Length == 4)
                {
                    _timer_once.Enabled = false;
                    switch (data[3])
                    {
                        case alleTix.ALLETIX_GEN1:
                            MessageBox.Show("This device version is not supported!\r\nDisconnecting...", "Error", MessageBoxButtons.OK);
                            DisconnectToolStripMenuItem_Click(this, EventArgs.Empty);
                            UpdateProgramLayout();
                            break;
                        case alleTix.EFLEXPLUS_GEN1:
                            Settings.DeviceId = alleTix.EFLEXPLUS_GEN1;
                            connectionPhase = CONNECTION_PHASE.CHECKING_LOCK;
                            toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                disconnectToolStripMenuItem.Enabled = true;
                                unlockTuneToolStripMenuItem.Enabled = true;
                            });
                            menuStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                toolStripButton_disconnect.Enabled = true;
                            });
                            LoadTuneLockedStatus();

                            break;
                        case alleTix.EFLEXMOTO_PLUS_GEN1:
                            Settings.DeviceId = alleTix.EFLEXMOTO_PLUS_GEN1;
                            connectionPhase = CONNECTION_PHASE.CHECKING_LOCK;
                            toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                disconnectToolStripMenuItem.Enabled = true;
                                unlockTuneToolStripMenuItem.Enabled = true;
                            });
                            menuStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                toolStripButton_disconnect.Enabled = true;
                            });
                            LoadTuneLockedStatus();

                            break;
                        case alleTix.EFLEXPRO_GEN1:
                            Settings.DeviceId = alleTix.EFLEXPRO_GEN1;
                            connectionPhase = CONNECTION_PHASE.CHECKING_LOCK;
                            toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                disconnectToolStripMenuItem.Enabled = true;
                                unlockTuneToolStripMenuItem.Enabled = true;
                            });
                            menuStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                toolStripButton_disconnect.Enabled = true;
                            });
                            LoadTuneLockedStatus();

                            break;
                        case alleTix.EFLEXMOTO_PRO_GEN1:
                            Settings.DeviceId = alleTix.EFLEXMOTO_PRO_GEN1;
                            connectionPhase = CONNECTION_PHASE.CHECKING_LOCK;
                            toolStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                disconnectToolStripMenuItem.Enabled = true;
                                unlockTuneToolStripMenuItem.Enabled = true;
                            });
                            menuStrip_main.Invoke((EventHandler)delegate (object a, EventArgs b)
                            {
                                toolStripButton_disconnect.Enabled = true;
                            });
                            LoadTuneLockedStatus();

                            break;
                        default:
                            MessageBox.Show("Unknown device version!\r\nDisconnecting...", "Error", MessageBoxButtons.OK);
                            DisconnectToolStripMenuItem_Click(this, EventArgs.Empty);
                            UpdateProgramLayout();
                            break;
                    }
                }
                else
                {
                    MessageBox.Show("Unknown device version!\r\nDisconnecting...", "Error", MessageBoxButtons.OK);
                    DisconnectToolStripMenuItem_Click(this, EventArgs.Empty);
                    UpdateProgramLayout();
                }
            }
            else if (code == alleTix.CODE_RPM_MODE)
            {
                if (data.Length == 4)
                {
                    Settings.RPM_mode = data[3];
                }
            }
            else if (code == alleTix.CODE_FAULT_AGES)
            {
                if (data.Length == 19)
                {
                    var offset = 0;
                    for (var i = 0; i < 8; ++i)
                    {
                        offset = i * 2 + 3;
                        _faultAges[i] = BitConverter.ToUInt16(new byte[] { data[offset + 1], data[offset] }, 0);
                    }
                    label_fault_list_stored.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        label_fault_list_stored.Text = "Stored (age)";
                    });
                    _timer_fault_age.Enabled = true;
                }
            }
            else if (code == alleTix.CODE_DEVICE_FIRMWARE)
            {
                string firmware = "";
                for (var dataIterator = 3; dataIterator < data.Length; ++dataIterator)
                {
                    firmware += (char)data.ElementAt(dataIterator);
                }
                if (this.IsHandleCreated)
                {
                    statusStrip.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        toolStripStatusLabel_device_firmware.Text = string.Format("Firmware: {0}", firmware);
                    });
                }
            }
            else if (code == alleTix.CODE_INJECTOR_DEAD_TIME_ADJUST)
            {
                if (data.Length == 4)
                {
                    Settings.Injector_dead_time_adjust = data[3];
                    trackBar_deadTime.Invoke((EventHandler)delegate (object a, EventArgs b)
                    {
                        trackBar_deadTime.ValueChanged -= new EventHandler(trackBar_deadTime_ValueChanged);
                        trackBar_deadTime.Value = data[3];
                        trackBar_deadTime.ValueChanged += new EventHandler(trackBar_deadTime_ValueChanged);
                        RefreshInjectorDeadTime();
                    });
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == 101)
            {
                if (data.Length == 18)
                {
                    ushort rpmRaw = BitConverter.ToUInt16(new byte[] { data[13], data[14] }, 0);

                    DataChannels[3].SetValueRaw(data[3]);
                    DataChannels[6].SetValueRaw((sbyte)data[4]);
                    DataChannels[4].SetValueRaw(data[5]);
                    DataChannels[5].SetValueRaw((sbyte)data[6]);
                    DataChannels[11].SetValueRaw(data[7]);
                    DataChannels[12].SetValueRaw(data[8]);
                    DataChannels[13].SetValueRaw(data[9]);
                    DataChannels[14].SetValueRaw(data[10]);
                    DataChannels[1].SetValueRaw(data[11]);
                    DataChannels[2].SetValueRaw(data[12]);
                    DataChannels[0].SetValueRaw(rpmRaw);
                    DataChannels[7].SetValueRaw(data[15]);
                    DataChannels[8].SetValueRaw(data[16]);
                    DataChannels[9].SetValueRaw(data[17]);

                    if (_log.IsActive())
                    {
                        _log.AddLine();
                        _log.UpdateLogIndices(_panelLog);
                        _panelLog.Invalidate();
                        _panelScatter.Invalidate();
                    }
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                }
                else if (data.Length == 23)
                {
                    ushort test1 = BitConverter.ToUInt16(new byte[] { data[17], data[18] }, 0);
                    ushort test2 = BitConverter.ToUInt16(new byte[] { data[19], data[20] }, 0);
                    ushort test3 = BitConverter.ToUInt16(new byte[] { data[21], data[22] }, 0);

                    DataChannels[3].SetValueRaw(data[3]);
                    DataChannels[6].SetValueRaw((sbyte)data[4]);
                    DataChannels[4].SetValueRaw(data[5]);
                    DataChannels[5].SetValueRaw((sbyte)data[6]);
                    DataChannels[11].SetValueRaw(data[7]);
                    DataChannels[12].SetValueRaw(data[8]);
                    DataChannels[13].SetValueRaw(data[9]);
                    DataChannels[14].SetValueRaw(data[10]);
                    DataChannels[1].SetValueRaw(data[11]);
                    DataChannels[2].SetValueRaw(data[12]);
                    DataChannels[0].SetValueRaw(data[13]);
                    DataChannels[7].SetValueRaw(data[14]);
                    DataChannels[8].SetValueRaw(data[15]);
                    DataChannels[9].SetValueRaw(data[16]);
                    DataChannels[22].SetValueRaw(test1);
                    DataChannels[23].SetValueRaw(test2);
                    DataChannels[24].SetValueRaw(test3);

                    if (_log.IsActive())
                    {
                        _log.AddLine();
                        _log.UpdateLogIndices(_panelLog);
                        _panelLog.Invalidate();
                        _panelScatter.Invalidate();
                    }
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                }
            }
            else if (code == alleTix.CODE_STARTUP_PARAMETERS)
            {
                if (data.Length == 11)
                {
                    DataChannels[15].SetValueRaw(data[3]);
                    DataChannels[16].SetValueRaw(data[4]);
                    DataChannels[17].SetValueRaw(data[5]);
                    DataChannels[18].SetValueRaw((sbyte)data[6]);
                    DataChannels[19].SetValueRaw(data[7]);
                    DataChannels[10].SetValueRaw(data[8]);
                    DataChannels[20].SetValueRaw(data[9]);
                    DataChannels[21].SetValueRaw(data[10]);
                    UpdateChartLines();
                    UpdateStartupInformation();
                }
            }
            else if (code == alleTix.CODE_EEPROM_SAVE_READY)
            {
                MessageBox.Show("Writing permanent tune ready!", "Device", MessageBoxButtons.OK);
                if (_btConnection.IsConnected())
                {
                    StartPollTimers();
                }
            }
            else if (code == alleTix.CODE_FUEL_MAP)
            {
                if ((Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1) && data.Length == 124)
                {
                    int i = 3;
                    for (var y = 0; y < Settings.SIZE_MAP_LOAD; ++y)
                    {
                        for (var x = 0; x < Settings.SIZE_MAP_RPM; ++x)
                        {
                            FuelMap.SetMapValue(y, x, data[i]);
                            i++;
                        }
                    }
                    RedrawFuelMapValues();
                    FuelMap.UpdateMapColors(dataGridView_fuelMap);
                    Render3D();
                    _tuneFileHandler.SetEdited();
                }
                else if ((Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1) && data.Length == 14)
                {
                    int i = 3;
                    for (var y = 0; y < Settings.SIZE_MAP_RPM; ++y)
                    {
                        FuelMap.SetMapValue(0, y, data[i]); i++;
                    }
                    RedrawFuelMapValues();
                    FuelMap.UpdateMapColors(dataGridView_fuelMap);
                    Render3D();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_FUEL_MAP_SCALE_RPM)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(Settings.SIZE_MAP_RPM).ToArray().Select(x => (int)x).ToArray();
                    FuelMap.SetScaleX(values, false);
                    RedrawFuelMapValues();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_FUEL_MAP_SCALE_LOAD)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(Settings.SIZE_MAP_LOAD).ToArray().Select(x => (int)x).ToArray();
                    FuelMap.SetScaleY(values, false);
                    RedrawFuelMapValues();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_COMP_MAP_1)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(Settings.SIZE_COMP_SCALE).ToArray();
                    for (var a = 0; a < Settings.SIZE_COMP_SCALE; ++a)
                    {
                        CompMap.SetMapValue(a, values[a]);
                    }
                    RedrawCompMapValues();
                    CompMap.UpdateColors(dataGridView_compMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_COMP_MAP_1_SCALE)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(Settings.SIZE_COMP_SCALE).ToArray().Select(x => (int)x).ToArray();
                    CompMap.SetScale(values, false, dataGridView_compMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_COMP_MAP_2)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(Settings.SIZE_COMP_ETHANOL_SCALE).ToArray();
                    for (var a = 0; a < Settings.SIZE_COMP_ETHANOL_SCALE; ++a)
                    {
                        CompMapEthanol.SetMapValue(a, values[a]);
                    }
                    RedrawCompMapEthanolValues();
                    CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_COMP_MAP_2_SCALE)
            {
                if (data.Length == 14)
                {
                    var values = data.Skip(3).Take(Settings.SIZE_COMP_ETHANOL_SCALE).ToArray().Select(x => (int)x).ToArray();
                    CompMapEthanol.SetScale(values, false, dataGridView_compMapEthanol);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_FUEL_MAP_AIN)
            {
                if (data.Length == 4)
                {
                    int ain = data[3];
                    var analogInput = AnalogInputs.SingleOrDefault(x => x.GetId() == ain);
                    if (analogInput != null)
                    {
                        Settings.FuelMap_analogInput_id = ain;
                        comboBox_fuel_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                        {
                            comboBox_fuel_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
                            comboBox_fuel_map_analog_input.SelectedValue = Settings.FuelMap_analogInput_id;
                            comboBox_fuel_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
                            RefreshFuelMapAnalogIn();
                        });

                        _tuneFileHandler.SetEdited();
                    }
                }
            }
            else if (code == alleTix.CODE_COMP_MAP_1_AIN)
            {
                if (data.Length == 4)
                {
                    int ain = data[3];
                    var analogInput = AnalogInputs.SingleOrDefault(x => x.GetId() == ain);
                    if (analogInput != null)
                    {
                        Settings.CompMap_analogInput_id = ain;
                        comboBox_comp_map_analog_input.Invoke((EventHandler)delegate (object a, EventArgs b)
                        {
                            comboBox_comp_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
                            comboBox_comp_map_analog_input.SelectedValue = Settings.CompMap_analogInput_id;
                            comboBox_comp_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
                            RefreshCompMapAnalogIn();
                        });
                        _tuneFileHandler.SetEdited();
                    }
                }
            }
            else if (code == alleTix.CODE_STARTUP_MAP)
            {
                if (data.Length == 63)
                {
                    int i = 3;
                    for (var x = 0; x < Settings.SIZE_STARTUP_TEMP; ++x)
                    {
                        for (var y = 0; y < Settings.SIZE_STARTUP_ECONT; ++y)
                        {
                            StartupMap.SetMapValue(x, y, data[i]);
                            i++;
                        }
                    }
                    RedrawStartupMapValues();
                    StartupMap.UpdateMapColors(dataGridView_startupMap);
                    Render3D();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_STARTUP_HOLD_TIMES)
            {
                if (data.Length == 13)
                {
                    for (var x = 0; x < Settings.SIZE_STARTUP_TEMP; ++x)
                    {
                        StartupMap.SetStartupHoldMapValue(x, data[x + 3]);
                    }
                    RedrawStartupHoldMapValues();
                    StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_STARTUP_DECAY_TIMES)
            {
                if (data.Length == 13)
                {
                    for (var x = 0; x < Settings.SIZE_STARTUP_TEMP; ++x)
                    {
                        StartupMap.SetStartupDecayMapValue(x, data[x + 3]);
                    }
                    RedrawStartupDecayMapValues();
                    StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_CRANK_MAP)
            {
                if (data.Length == 63)
                {
                    int i = 3;
                    for (var x = 0; x < Settings.SIZE_STARTUP_TEMP; ++x)
                    {
                        for (var y = 0; y < Settings.SIZE_STARTUP_ECONT; ++y)
                        {
                            CrankMap.SetMapValue(x, y, data[i]);
                            i++;
                        }
                    }
                    RedrawCrankMapValues();
                    CrankMap.UpdateMapColors(dataGridView_crankMap);
                    Render3D();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_CRANK_HOLD_MAP)
            {
                if (data.Length == 63)
                {
                    int i = 3;
                    for (var x = 0; x < Settings.SIZE_STARTUP_TEMP; ++x)
                    {
                        for (var y = 0; y < Settings.SIZE_STARTUP_ECONT; ++y)
                        {
                            CrankHoldMap.SetMapValue(x, y, data[i]);
                            i++;
                        }
                    }
                    RedrawCrankHoldMapValues();
                    CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
                    Render3D();
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_CRANK_PULSES)
            {
                if (data.Length == 13)
                {
                    for (var x = 0; x < Settings.SIZE_STARTUP_TEMP; ++x)
                    {
                        CrankMap.SetCrankPulseMapValue(x, data[x + 3]);
                    }
                    RedrawCrankPulseMapValues();
                    CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_CRANK_HOLD_PULSES)
            {
                if (data.Length == 13)
                {
                    for (var x = 0; x < Settings.SIZE_STARTUP_TEMP; ++x)
                    {
                        CrankHoldMap.SetCrankPulseMapValue(x, data[x + 3]);
                    }
                    RedrawCrankHoldPulseMapValues();
                    CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);
                    _tuneFileHandler.SetEdited();
                }
            }
            else if (code == alleTix.CODE_TUNE_LOCKED)
            {
                if (data.Length == 4)
                {
                    if (data[3] == 0x01)
                    {
                        MessageBox.Show("Tune locked, input password!", "Device", MessageBoxButtons.OK);
                    }
                    else if (data[3] == 0x00)
                    {
                        if (connectionPhase == CONNECTION_PHASE.CHECKING_LOCK)
                        {
                            connectionPhase = CONNECTION_PHASE.CONNECTED;
                            ContinueConnectProcedure();
                        }
                    }
                }
            }
            else if (code == alleTix.CODE_PASSWORD_OK)
            {
                MessageBox.Show("Tune unlocked.", "Device", MessageBoxButtons.OK);
                if (connectionPhase == CONNECTION_PHASE.CHECKING_LOCK)
                {
                    connectionPhase = CONNECTION_PHASE.CONNECTED;
                    ContinueConnectProcedure();
                }
            }
            else if (code == alleTix.CODE_PASSWORD_FAIL)
            {
                MessageBox.Show("Wrong password!", "Device", MessageBoxButtons.OK);
            }
            else if (code == alleTix.CODE_PASSWORD_LOCKED)
            {
                MessageBox.Show("Password locked! Restart device.", "Device", MessageBoxButtons.OK);
            }
            else if (code == alleTix.CODE_PASSWORD_CHANGE_OK)
            {
                MessageBox.Show("Password changed.", "Device", MessageBoxButtons.OK);
            }
            else if (code == alleTix.CODE_PASSWORD_CHANGE_FAIL)
            {
                MessageBox.Show("Wrong password!", "Device", MessageBoxButtons.OK);
            }
            else if (code == alleTix.CODE_USE_PASSWORD_OK)
            {
                MessageBox.Show("Tune locking updated.", "Device", MessageBoxButtons.OK);
            }
            else if (code == alleTix.CODE_USE_PASSWORD_FAIL)
            {
                MessageBox.Show("Wrong password!", "Device", MessageBoxButtons.OK);
            }
            else if (code == alleTix.CODE_DEBUG_MESSAGE)
            {
                var debugMessage = "";
                for (var i = 0; i < data.Length; ++i)
                {
                    debugMessage += data[i].ToString();
                    if (i < data.Length - 1)
                    {
                        debugMessage += ",";
                    }
                }

                MessageBox.Show(string.Format("[{0}]", debugMessage), "DEBUG,", MessageBoxButtons.OK);
            }
        }

        // log viewer panel

        private void panelLog_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                // zoom out
                if(_log.ZoomOut())
                {
                    _log.UpdateLogIndices(_panelLog);
                    _panelLog.Invalidate();
                }
            }
            else if (e.Delta > 0)
            {
                // zoom in
                if (_log.ZoomIn())
                {
                    _log.UpdateLogIndices(_panelLog);
                    _panelLog.Invalidate();
                }
            }
        }

        private void panelLog_MouseDown(object sender, MouseEventArgs e)
        {
            // in case of left click
            if (e.Button == MouseButtons.Left)
            {
                int pointerPosX = e.X;
                if (pointerPosX < 0)
                {
                    pointerPosX = 0;
                }
                if (pointerPosX > _panelLog.Width)
                {
                    pointerPosX = _panelLog.Width;
                }

                bool changed = _log.SetIndexMouseClick(pointerPosX);

                if(changed)
                {
                    SetLogValuesToDataChannels();
                    // update views if not connected
                    if (!_btConnection.IsConnected())
                    {
                        UpdateChartLines();
                        RenderDataVisualSlots(false);
                        UpdateInjectorActivity();
                        UpdateAdditionalFlags();
                        UpdateFaultCodes();
                        UpdateStartupInformation();
                    }
                    _log.UpdateLogIndices(_panelLog);
                    _panelLog.Invalidate();
                }
            }
        }

        private void panelScatter_MouseDown(object sender, MouseEventArgs e)
        {
            // in case of left click
            if (e.Button == MouseButtons.Left)
            {
                int pointerPosX = e.X;
                int pointerPosY = e.Y;
                if (pointerPosX < 0)
                {
                    pointerPosX = 0;
                }
                if (pointerPosX > _panelScatter.Width)
                {
                    pointerPosX = _panelScatter.Width;
                }

                if (pointerPosY < 0)
                {
                    pointerPosY = 0;
                }
                if (pointerPosY > _panelScatter.Height)
                {
                    pointerPosY = _panelScatter.Height;
                }

                if (_log.SetScatterLocation(pointerPosX, pointerPosY, sender as Panel))
                {
                    _panelScatter.Invalidate();
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                _log.ClearScatterLocation();
                _panelScatter.Invalidate();
            }
        }

        // log (buttons)

        private void button_log_begin_Click(object sender, EventArgs e)
        {
            _log.SetIndex(0);
            SetLogValuesToDataChannels();

            // update views if not connected
            if (!_btConnection.IsConnected())
            {
                UpdateChartLines();
                RenderDataVisualSlots(false);
                UpdateInjectorActivity();
                UpdateAdditionalFlags();
                UpdateFaultCodes();
                UpdateStartupInformation();
            }

            _log.UpdateLogIndices(_panelLog);
            _panelLog.Invalidate();
        }
        private void button_log_record_Click(object sender, EventArgs e)
        {
            if (!_btConnection.IsConnected())
            {
                MessageBox.Show("Not connected!", "Failed", MessageBoxButtons.OK);
                return;
            }

            if (_log.GetLogLength() > 0)
            {
                if (MessageBox.Show("Overwrite old log?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }

            //stop playback
            if (_log.IsPlaybackActive())
            {
                _log.StopPlayback();
            }

            if (_log.IsActive())
            {
                _log.StopLogging();
            }

            if (_log.BeginLogging())
            {
                button_log_record.BackColor = Color.Red;

                _redrawScatterLog = true;
                panel_log_searchBar.Invalidate();

                // handle extra functionality
                LockScatterTracking();
                InitializeScatterTrackingLocations();
                UpdateScatterTrackingInterface();

                _redrawScatterLog = true;
                _panelScatter.Invalidate();
            }
        }

        private void button_log_playback_Click(object sender, EventArgs e)
        {
            if(_btConnection.IsConnected())
            {
                MessageBox.Show("Disconnect device!", "Failed", MessageBoxButtons.OK);
                return;
            }

            if (_log.Playback())
            {
                _timer_log.Enabled = true;

                button_log_playback.BackColor = Color.Lime;
            }
        }
        private void button_log_stop_Click(object sender, EventArgs e)
        {
            if (_log.IsActive())
            {
                _log.StopLogging();
                button_log_record.BackColor = Color.Transparent;

                _log.SetIndexEnd();

                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();

                // handle extra functionality
                UnlockScatterTracking();
                UpdateScatterTrackingInterface();

                _redrawScatterLog = true;
                _panelScatter.Invalidate();
            }
            else if (_log.IsPlaybackActive())
            {
                _log.StopPlayback();
                _timer_log.Enabled = false;
                button_log_playback.BackColor = Color.Transparent;
            }
            else
            {
                return;
            }
        }
        private void button_log_end_Click(object sender, EventArgs e)
        {
            _log.SetIndexEnd();
            SetLogValuesToDataChannels();

            // update views if not connected
            if (!_btConnection.IsConnected())
            {
                UpdateChartLines();
                RenderDataVisualSlots(false);
                UpdateInjectorActivity();
                UpdateAdditionalFlags();
                UpdateFaultCodes();
                UpdateStartupInformation();
            }

            _log.UpdateLogIndices(_panelLog);
            _panelLog.Invalidate();
        }
        private void button_log_save_Click(object sender, EventArgs e)
        {
            _log.SaveLog();
        }
        private void button_log_open_Click(object sender, EventArgs e)
        {
            if (_log.OpenLog())
            {
                _log.SetIndex(0);
                SetLogValuesToDataChannels();

                // update views if not connected
                if (!_btConnection.IsConnected())
                {
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                    UpdateStartupInformation();
                }

                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();

                // handle extra functionality
                InitializeScatterTrackingLocations();
                UpdateScatterTrackingInterface();

                _redrawScatterLog = true;
                _panelScatter.Invalidate();
            }
        }

        private void Timer_log_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (_log.PlaybackTick())
            {
                SetLogValuesToDataChannels();

                // update views if not connected
                if (!_btConnection.IsConnected())
                {
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                    UpdateStartupInformation();
                }

                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();

                // update scatter ploter
                _panelScatter.Invalidate();
            }
            else
            {
                _timer_log.Enabled = false;
                button_log_playback.BackColor = Color.Transparent;
            }
        }

        // log (search bar panel)

        private void panel_log_searchBar_Paint(object sender, PaintEventArgs e)
        {
            _log.RenderSearchBar(sender as Panel, e.Graphics);
        }

        private void panel_log_searchBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (_log.IsActive())
            {
                return;
            }

            // left click (mouse down + mouse move)

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            int areaWidth = panel_log_searchBar.Width;
            int xLoc = e.X;

            if (xLoc < 0)
            {
                xLoc = 0;
            }
            if (xLoc > areaWidth)
            {
                xLoc = areaWidth;
            }

            if (_log.SetIndexSearchBar(xLoc, areaWidth))
            {
                SetLogValuesToDataChannels();
                // update views if not connected
                if (!_btConnection.IsConnected())
                {
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                    UpdateStartupInformation();
                }

                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();
            }
        }
        private void panel_log_searchBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (_log.IsActive())
            {
                return;
            }

            // left click (mouse down + mouse move)

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            int areaWidth = panel_log_searchBar.Width;
            int xLoc = e.X;

            if (xLoc < 0)
            {
                xLoc = 0;
            }
            if (xLoc > areaWidth)
            {
                xLoc = areaWidth;
            }

            if (_log.SetIndexSearchBar(xLoc, areaWidth))
            {
                SetLogValuesToDataChannels();
                // update views if not connected
                if (!_btConnection.IsConnected())
                {
                    UpdateChartLines();
                    RenderDataVisualSlots(false);
                    UpdateInjectorActivity();
                    UpdateAdditionalFlags();
                    UpdateFaultCodes();
                    UpdateStartupInformation();
                }

                _log.UpdateLogIndices(_panelLog);
                _panelLog.Invalidate();
            }
        }

        private void panel_log_searchBar_SizeChanged(object sender, EventArgs e)
        {
            panel_log_searchBar.Invalidate();
        }

        // data visual

        private void pictureBox_gauge_1_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[0].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_2_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[1].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_3_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[2].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_4_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[3].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_5_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[4].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_6_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[5].Render(sender as PictureBox, e.Graphics);
        }
        private void pictureBox_gauge_7_Paint(object sender, PaintEventArgs e)
        {
            DataVisualSlots[6].Render(sender as PictureBox, e.Graphics);
        }

        // scatter

        private void trackBar_scatter_begin_Scroll(object sender, EventArgs e)
        {
            if (trackBar_scatter_begin.Value >= trackBar_scatter_end.Value)
            {
                trackBar_scatter_end.Value = trackBar_scatter_begin.Value + 1;
            }

            trackBar_scatter_begin_value = trackBar_scatter_begin.Value;
            trackBar_scatter_end_value = trackBar_scatter_end.Value;

            UpdateScatterIndex();

            label_scatter_beginTime.Text = _log.GetScatterTimeBegin();
            label_scatter_endTime.Text = _log.GetScatterTimeEnd();

            _redrawScatterLog = true;
            _panelScatter.Invalidate();
        }

        private void trackBar_scatter_end_Scroll(object sender, EventArgs e)
        {
            if (trackBar_scatter_end.Value <= trackBar_scatter_begin.Value)
            {
                trackBar_scatter_begin.Value = trackBar_scatter_end.Value - 1;
            }

            trackBar_scatter_begin_value = trackBar_scatter_begin.Value;
            trackBar_scatter_end_value = trackBar_scatter_end.Value;

            UpdateScatterIndex();

            label_scatter_endTime.Text = _log.GetScatterTimeEnd();
            label_scatter_beginTime.Text = _log.GetScatterTimeBegin();

            _redrawScatterLog = true;
            _panelScatter.Invalidate();
        }

        private void UpdateScatterIndex()
        {
            float begin = (trackBar_scatter_begin.Value / (float)trackBar_scatter_end.Maximum);
            _log.SetScatterLocationBegin(begin);
            float end = (trackBar_scatter_end.Value / (float)trackBar_scatter_end.Maximum);
            _log.SetScatterLocationEnd(end);
        }

        // extra functionality

        private void button_scatter_settings_Click(object sender, EventArgs e)
        {
            _targetSettingsTab = "tabPage_logAnalyzer";
            SettingsToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void button_scatter_link_Click(object sender, EventArgs e)
        {
            if (SettingsRuntime.Log_linkScatterToLogViewLocked)
            {
                return;
            }

            if (_log.IsActive())
            {
                return;
            }

            SettingsRuntime.Log_linkScatterToLogView = !SettingsRuntime.Log_linkScatterToLogView;

            UpdateScatterTrackingInterface();

            _redrawScatterLog = true;
            _panelScatter.Invalidate();
        }

        private void tabControl_data_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_data.SelectedIndex == 4)
            {
                _redrawScatterLog = true;
                _panelScatter.Invalidate();
            }
        }

        private void LockScatterTracking()
        {
            SettingsRuntime.Log_linkScatterToLogViewLocked = true;
        }
        private void UnlockScatterTracking()
        {
            SettingsRuntime.Log_linkScatterToLogViewLocked = false;
        }
        private void InitializeScatterTrackingLocations()
        {
            trackBar_scatter_begin_value = 0;
            trackBar_scatter_end_value = trackBar_scatter_end.Maximum;
        }
        private void StoreScatterTrackingLocations()
        {
            trackBar_scatter_begin_value = trackBar_scatter_begin.Value;
            trackBar_scatter_end_value = trackBar_scatter_end.Value;
        }
        private void RestoreScatterTrackingLocations()
        {
            trackBar_scatter_begin.Value = trackBar_scatter_begin_value;
            trackBar_scatter_end.Value = trackBar_scatter_end_value;
        }

        private void UpdateScatterTrackingInterface()
        {
            if (SettingsRuntime.Log_linkScatterToLogViewLocked)
            {
                button_scatter_link.ImageKey = "log_locked";

                trackBar_scatter_begin.Enabled = false;
                trackBar_scatter_end.Enabled = false;

                trackBar_scatter_begin.Value = 0;
                trackBar_scatter_end.Value = trackBar_scatter_end.Maximum;

                label_scatter_beginTime.Text = "Locked";
                label_scatter_endTime.Text = "Locked";
            }
            else if (SettingsRuntime.Log_linkScatterToLogView)
            {
                button_scatter_link.ImageKey = "log_link";

                trackBar_scatter_begin.Enabled = false;
                trackBar_scatter_end.Enabled = false;

                trackBar_scatter_begin.Value = 0;
                trackBar_scatter_end.Value = trackBar_scatter_end.Maximum;

                label_scatter_beginTime.Text = "Linked";
                label_scatter_endTime.Text = "Linked";
            }
            else
            {
                button_scatter_link.ImageKey = "log_unlink";

                if (_log.GetLogLength() < 2)
                {
                    // reset if not enough log data is present
                    trackBar_scatter_begin.Enabled = false;
                    trackBar_scatter_end.Enabled = false;

                    trackBar_scatter_begin.Value = 0;
                    trackBar_scatter_end.Value = trackBar_scatter_end.Maximum;

                    label_scatter_beginTime.Text = _log.GetScatterTimeBegin();
                    label_scatter_endTime.Text = _log.GetScatterTimeEnd();
                }
                else
                {
                    // restore scatter tracking location
                    trackBar_scatter_begin.Enabled = true;
                    trackBar_scatter_end.Enabled = true;

                    trackBar_scatter_begin.Value = trackBar_scatter_begin_value;
                    trackBar_scatter_end.Value = trackBar_scatter_end_value;

                    UpdateScatterIndex();

                    label_scatter_beginTime.Text = _log.GetScatterTimeBegin();
                    label_scatter_endTime.Text = _log.GetScatterTimeEnd();
                }
            }

        }


        // log viewer

        private void button1_Click(object sender, EventArgs e)
        {
            // create log viewer
            if (_logViewer == null || _logViewer.Text == "")
            {
                _logViewer = new LogViewer(this, _log);
                _logViewer.Show();
            }
            else
            {
                if (CheckOpened(_logViewer.Text))
                {
                    _logViewer.WindowState = FormWindowState.Normal;
                    _logViewer.Show();
                    _logViewer.Focus();
                }
            }
        }

        private bool CheckOpened(string name)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Text == name)
                {
                    return true;
                }
            }

            return false;
        }

        private void trackBar_deadTime_ValueChanged(object sender, EventArgs e)
        {
            Settings.Injector_dead_time_adjust = trackBar_deadTime.Value;

            if (_btConnection.IsConnected())
            {
                SendDeadTime();
            }

            _tuneFileHandler.SetEdited();

            RefreshInjectorDeadTime();
        }
        private void RefreshInjectorDeadTime()
        {
            int adjust = (Settings.Injector_dead_time_adjust - 30) * 10;
            int deadTime = Settings.Default_Injector_Dead_Time + adjust;
            double deadTimeMs = deadTime / 1000d;

            label_deadTime.Text = deadTimeMs.ToString("0.000").Replace(',', '.') + " ms";
        }

        private void comboBox_fuel_map_analog_input_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.FuelMap_analogInput_id = (int)comboBox_fuel_map_analog_input.SelectedValue;

            if (_btConnection.IsConnected())
            {
                SendFuelMapAnalogIn();
            }

            _tuneFileHandler.SetEdited();

            RefreshFuelMapAnalogIn();
        }
        private void RefreshFuelMapAnalogIn()
        {
            dataGridView_fuelMap.CellValueChanged -= DataGridView_fuelMap_CellValueChanged;

            dataGridView_fuelMap.TopLeftHeaderCell.Value = string.Format("[{0}]", FuelMap.GetLoadUnit());

            for (int i = 0; i < FuelMap.GetMapSizeY(); i++)
            {
                dataGridView_fuelMap.Rows[i].HeaderCell.Value = FuelMap.GetLoadSensorValue(i);
            }

            dataGridView_fuelMap.CellValueChanged += DataGridView_fuelMap_CellValueChanged;

            Render3D();

            if (_btConnection.IsConnected())
            {
                UpdateChartLines();
            }
        }

        private void comboBox_comp_map_analog_input_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.CompMap_analogInput_id = (int)comboBox_comp_map_analog_input.SelectedValue;

            if (_btConnection.IsConnected())
            {
                SendCompMapAnalogIn();
            }

            _tuneFileHandler.SetEdited();

            RefreshCompMapAnalogIn();
        }
        private void RefreshCompMapAnalogIn()
        {
            dataGridView_compMap.CellValueChanged -= DataGridView_compMap_CellValueChanged;

            dataGridView_compMap.TopLeftHeaderCell.Value = string.Format("[{0}]", CompMap.GetScaleUnit());

            for (int i = 0; i < CompMap.Size(); i++)
            {
                dataGridView_compMap.Columns[i].HeaderCell.Value = CompMap.GetScaleSensorValue(i);
            }

            dataGridView_compMap.CellValueChanged += DataGridView_compMap_CellValueChanged;

            if (_btConnection.IsConnected())
            {
                UpdateChartLines();
            }
        }

        private void DataGridView_crankPulseMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (int.TryParse((dataGridView_crankPulseMap[e.ColumnIndex, e.RowIndex].Value == null) ? "0" : dataGridView_crankPulseMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out int result))
            {
                if (result < CrankMap.GetCrankPulseMapMinAllowedValue() || result > CrankMap.GetCrankPulseMapMaxAllowedValue())
                {
                    int val = CrankMap.GetCrankPulseMapValue(e.RowIndex);

                    dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;
                    dataGridView_crankPulseMap[e.ColumnIndex, e.RowIndex].Value = val.ToString();
                    dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                    CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
                    MessageBox.Show(string.Format("Value must be between {0} and {1}", CrankMap.GetCrankPulseMapMinAllowedValue(), CrankMap.GetCrankPulseMapMaxAllowedValue()), "Error", MessageBoxButtons.OK);
                    return;
                }

                CrankMap.SetCrankPulseMapValue(e.RowIndex, result, null);
                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankPulses();
                }
            }
            else
            {
                int val = CrankMap.GetCrankPulseMapValue(e.RowIndex);
                dataGridView_crankPulseMap.CellValueChanged -= DataGridView_crankPulseMap_CellValueChanged;
                dataGridView_crankPulseMap[e.ColumnIndex, e.RowIndex].Value = val.ToString();
                dataGridView_crankPulseMap.CellValueChanged += DataGridView_crankPulseMap_CellValueChanged;

                CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_crankHoldPulseMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (int.TryParse((dataGridView_crankHoldPulseMap[e.ColumnIndex, e.RowIndex].Value == null) ? "0" : dataGridView_crankHoldPulseMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out int result))
            {
                if (result < CrankHoldMap.GetCrankPulseMapMinAllowedValue() || result > CrankHoldMap.GetCrankPulseMapMaxAllowedValue())
                {
                    int val = CrankHoldMap.GetCrankPulseMapValue(e.RowIndex);

                    dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;
                    dataGridView_crankHoldPulseMap[e.ColumnIndex, e.RowIndex].Value = val.ToString();
                    dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                    CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);
                    MessageBox.Show(string.Format("Value must be between {0} and {1}", CrankHoldMap.GetCrankPulseMapMinAllowedValue(), CrankHoldMap.GetCrankPulseMapMaxAllowedValue()), "Error", MessageBoxButtons.OK);
                    return;
                }

                CrankHoldMap.SetCrankPulseMapValue(e.RowIndex, result, null);
                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);
                _tuneFileHandler.SetEdited();

                if (_btConnection.IsConnected())
                {
                    SendCrankHoldPulses();
                }
            }
            else
            {
                int val = CrankHoldMap.GetCrankPulseMapValue(e.RowIndex);
                dataGridView_crankHoldPulseMap.CellValueChanged -= DataGridView_crankHoldPulseMap_CellValueChanged;
                dataGridView_crankHoldPulseMap[e.ColumnIndex, e.RowIndex].Value = val.ToString();
                dataGridView_crankHoldPulseMap.CellValueChanged += DataGridView_crankHoldPulseMap_CellValueChanged;

                CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);
                MessageBox.Show("Input a number.", "Error", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_crankPulseMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            var cell = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];

            if (cell == null)
            {
                return;
            }

            if (!cell.Selected)
            {
                cell.DataGridView.ClearSelection();
                cell.DataGridView.CurrentCell = cell;
                cell.Selected = true;
            }

            System.Drawing.Point loc = ((DataGridView)sender).PointToClient(Cursor.Position);
            contextMenuStrip_crankPulseMap.Show((DataGridView)sender, loc);
        }

        private void DataGridView_crankHoldPulseMap_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            var cell = (sender as DataGridView)?[e.ColumnIndex, e.RowIndex];

            if (cell == null)
            {
                return;
            }

            if (!cell.Selected)
            {
                cell.DataGridView.ClearSelection();
                cell.DataGridView.CurrentCell = cell;
                cell.Selected = true;
            }

            System.Drawing.Point loc = ((DataGridView)sender).PointToClient(Cursor.Position);
            contextMenuStrip_crankHoldPulseMap.Show((DataGridView)sender, loc);
        }

        #region Menu functions

        #region Comp Map Ethanol context menu
        private void ContextMenuStrip_compMapEthanol_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_compMapEthanol_setValue":

                    DataGridViewSelectedCellCollection dataSelectedCells = dataGridView_compMapEthanol.SelectedCells;
                    int origValue = 0;
                    if (dataSelectedCells.Count == 1) origValue = CompMapEthanol.GetMapValue(dataSelectedCells[0].ColumnIndex);

                    CellValueEditor cellValueEditor = new CellValueEditor(origValue, CompMapEthanol.GetMapMinAllowedValue(), CompMapEthanol.GetMapMaxAllowedValue(), false, "Set value")
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = Cursor.Position,
                        Size = new Size(192, 115)
                    };
                    if (cellValueEditor.ShowDialog() == DialogResult.OK)
                    {
                        int editedValue = (int)cellValueEditor.editedValue;
                        dataGridView_compMapEthanol.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
                        for (int i = 0; i < dataSelectedCells.Count; ++i)
                        {
                            CompMapEthanol.SetMapValue(dataSelectedCells[i].ColumnIndex, editedValue, null);
                            dataSelectedCells[i].Value = editedValue;
                        }
                        dataGridView_compMapEthanol.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
                        CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected()) SendCompMapEthanol();
                    }
                    break;

                case "toolStripMenuItem_compMapEthanol_change":
                    CellValueEditor cellValueEditor2 = new CellValueEditor(0, -255, 255, false, "Change value")
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = Cursor.Position,
                        Size = new Size(192, 115)
                    };
                    if (cellValueEditor2.ShowDialog() == DialogResult.OK)
                    {
                        int change = (int)cellValueEditor2.editedValue;
                        dataGridView_compMapEthanol.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
                        DataGridViewSelectedCellCollection dataSelectedCells_change = dataGridView_compMapEthanol.SelectedCells;
                        for (int i = 0; i < dataSelectedCells_change.Count; ++i)
                        {
                            int newValue = CompMapEthanol.GetMapValue(dataSelectedCells_change[i].ColumnIndex) + change;
                            if (newValue < CompMapEthanol.GetMapMinAllowedValue()) newValue = CompMapEthanol.GetMapMinAllowedValue();
                            if (newValue > CompMapEthanol.GetMapMaxAllowedValue()) newValue = CompMapEthanol.GetMapMaxAllowedValue();
                            CompMapEthanol.SetMapValue(dataSelectedCells_change[i].ColumnIndex, newValue, null);
                            dataSelectedCells_change[i].Value = newValue;
                        }
                        dataGridView_compMapEthanol.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
                        CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected()) SendCompMapEthanol();
                    }
                    break;

                case "toolStripMenuItem_compMapEthanol_multiply":
                    CellValueEditor cellValueEditor3 = new CellValueEditor(1, -1000, 1000, true, "Multiply value")
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = Cursor.Position,
                        Size = new Size(192, 115)
                    };
                    if (cellValueEditor3.ShowDialog() == DialogResult.OK)
                    {
                        double multiplier = cellValueEditor3.editedValue;
                        dataGridView_compMapEthanol.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
                        DataGridViewSelectedCellCollection dataSelectedCells_multiply = dataGridView_compMapEthanol.SelectedCells;
                        for (int i = 0; i < dataSelectedCells_multiply.Count; ++i)
                        {
                            int newValue = (int)(CompMapEthanol.GetMapValue(dataSelectedCells_multiply[i].ColumnIndex) * multiplier + 0.5);
                            if (newValue < CompMapEthanol.GetMapMinAllowedValue()) newValue = CompMapEthanol.GetMapMinAllowedValue();
                            if (newValue > CompMapEthanol.GetMapMaxAllowedValue()) newValue = CompMapEthanol.GetMapMaxAllowedValue();
                            CompMapEthanol.SetMapValue(dataSelectedCells_multiply[i].ColumnIndex, newValue, null);
                            dataSelectedCells_multiply[i].Value = newValue;
                        }
                        dataGridView_compMapEthanol.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
                        CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected()) SendCompMapEthanol();
                    }
                    break;

                case "toolStripMenuItem_compMapEthanol_zero":
                    dataGridView_compMapEthanol.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
                    DataGridViewSelectedCellCollection dataSelectedCells_2 = dataGridView_compMapEthanol.SelectedCells;
                    for (int i = 0; i < dataSelectedCells_2.Count; ++i)
                    {
                        CompMapEthanol.SetMapValue(dataSelectedCells_2[i].ColumnIndex, 100, null);
                        dataSelectedCells_2[i].Value = 100;
                    }
                    dataGridView_compMapEthanol.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
                    CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                    _tuneFileHandler.SetEdited();
                    if (_btConnection.IsConnected()) SendCompMapEthanol();
                    break;

                case "toolStripMenuItem_compMapEthanol_interpolate":
                    DataGridViewSelectedCellCollection dataSelectedCells_3 = dataGridView_compMapEthanol.SelectedCells;
                    if (dataSelectedCells_3.Count >= 2)
                    {
                        int selMin = dataSelectedCells_3[0].ColumnIndex;
                        int selMax = dataSelectedCells_3[0].ColumnIndex;
                        for (int i = 1; i < dataSelectedCells_3.Count; ++i)
                        {
                            if (dataSelectedCells_3[i].ColumnIndex < selMin) selMin = dataSelectedCells_3[i].ColumnIndex;
                            if (dataSelectedCells_3[i].ColumnIndex > selMax) selMax = dataSelectedCells_3[i].ColumnIndex;
                        }
                        CompMapEthanol.Interpolate(selMin, selMax);

                        dataGridView_compMapEthanol.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
                        for (int i = selMin; i <= selMax; ++i)
                        {
                            dataGridView_compMapEthanol[i, 0].Value = CompMapEthanol.GetMapValue(i).ToString();
                        }
                        dataGridView_compMapEthanol.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_compMapEthanol_CellValueChanged);
                        CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);

                        _tuneFileHandler.SetEdited();
                        if (_btConnection.IsConnected()) SendCompMapEthanol();
                    }
                    break;

                default:
                    break;
            }
        }
        #endregion
        #endregion

        #region 3D view
        private void DataGridView_fuelMap_SelectionChanged(object sender, EventArgs e) { Render3D(); }

        private void PictureBox_3d_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left: _engine3D.BeginMouseRotation(e.Location); break;
                case MouseButtons.Right:
                    _engine3D.ResetView();
                    Render3D();
                    break;
            }
        }

        private void PictureBox_3d_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            _engine3D.EndMouseRotation();

            Render3D();
        }

        private void PictureBox_3d_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !_engine3D.MouseRotateActive()) return;
            _engine3D.UpdateMouseRotation(e.Location);

            Render3D();
        }
        private void PictureBox_3d_SizeChanged(object sender, EventArgs e) { Render3D(); }

        private void Render3D()
        {
            if (_engine3D == null) return;

            if (_3d_render_thread == null)
            {
                _3d_render_thread = new Thread(ThreadRender);
                _3d_render_thread.Start();
            }
            else if (_3d_render_thread.ThreadState == System.Threading.ThreadState.Stopped)
            {
                _3d_render_thread = new Thread(ThreadRender);
                _3d_render_thread.Start();
            }
        }

        private void ThreadRender()
        {
            if (radioButton_fuelMap.Checked) _3d_bitmap = _engine3D.RenderView(FuelMap, dataGridView_fuelMap.SelectedCells);
            else if (radioButton_startupMap.Checked) _3d_bitmap = _engine3D.RenderView(StartupMap, dataGridView_startupMap.SelectedCells);
            else if (radioButton_crankMap.Checked) _3d_bitmap = _engine3D.RenderView(CrankMap, dataGridView_crankMap.SelectedCells);
            else if (radioButton_crankHoldMap.Checked) _3d_bitmap = _engine3D.RenderView(CrankHoldMap, dataGridView_crankHoldMap.SelectedCells);
            else _3d_bitmap = _engine3D.RenderView(FuelMap, dataGridView_fuelMap.SelectedCells);

            pictureBox_3d.Invalidate();
        }

        private void pictureBox_3d_Paint(object sender, PaintEventArgs e)
        {
            ((PictureBox)sender).BackgroundImage = _3d_bitmap;
        }
        #endregion

        #region Data visual
        private void RenderDataVisualSlots(bool redraw)
        {
            if (redraw)
            {
                for (int i = 0; i < DataVisualSlots.Count(); ++i)
                {
                    DataVisualSlot slot = DataVisualSlots[i];
                    if (slot == null) continue;
                    DataChannel channel = slot.GetDataChannel();
                    if (channel == null) continue;
                    Gauge gauge = channel.GetGauge();
                    if (gauge != null) gauge.forceRedraw = true;
                }
            }

            pictureBox_gauge_1.Invalidate();
            pictureBox_gauge_2.Invalidate();
            pictureBox_gauge_3.Invalidate();
            pictureBox_gauge_4.Invalidate();
            pictureBox_gauge_5.Invalidate();
            pictureBox_gauge_6.Invalidate();
            pictureBox_gauge_7.Invalidate();
        }
        #endregion

        #region Status
        private void UpdateInjectorActivity()
        {
            byte injectorActivity = (byte)DataChannels[(int)Settings.eDataChannels.INJ_ACTIVITY].GetValueRaw(true);

            if (!this.IsHandleCreated) return;
            tabControl_data.Invoke(new EventHandler(delegate
            {
                if (tabControl_data.SelectedTab != tabPage_status) return;

                for (int i = 0; i < 8; ++i)
                {
                    string pictureboxName = string.Format("pictureBox_inj_status_{0}", i.ToString());
                    PictureBox indicatorPB = (PictureBox)groupBox_injActivity.Controls[pictureboxName];
                    if (IsBitSet(injectorActivity, i)) indicatorPB.BackColor = Settings.IndicatorLight_color_active;
                    else indicatorPB.BackColor = Settings.IndicatorLight_color_inactive;
                }
            }));
        }
        private void ResetInjectorActivity()
        {
            DataChannels[(int)Settings.eDataChannels.INJ_ACTIVITY].SetValueRaw(0);

            for (int i = 0; i < 8; ++i)
            {
                string pictureboxName = string.Format("pictureBox_inj_status_{0}", i.ToString());
                PictureBox indicatorPB = (PictureBox)groupBox_injActivity.Controls[pictureboxName];
                indicatorPB.BackColor = Settings.IndicatorLight_color_inactive;
            }
        }

        private void UpdateAdditionalFlags()
        {
            byte additionalFlags = (byte)DataChannels[(int)Settings.eDataChannels.ADD_FLAGS].GetValueRaw(true);

            pictureBox_ethanol_sensor_locked.Invoke(new EventHandler(delegate
            {
                if (IsBitSet(additionalFlags, 1)) pictureBox_ethanol_sensor_locked.BackColor = Settings.IndicatorLight_color_active;
                else pictureBox_ethanol_sensor_locked.BackColor = Settings.IndicatorLight_color_inactive;
            }));

            pictureBox_startupActive.Invoke(new EventHandler(delegate
            {
                if (IsBitSet(additionalFlags, 0)) pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_active;
                else pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_inactive;
            }));
        }
        private void ResetAdditionalFlags()
        {
            DataChannels[(int)Settings.eDataChannels.ADD_FLAGS].SetValueRaw(0);
            pictureBox_ethanol_sensor_locked.BackColor = Settings.IndicatorLight_color_inactive;
            pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_inactive;
        }

        private void UpdateStartupInformation()
        {
            byte addflags = (byte)DataChannels[(int)Settings.eDataChannels.ADD_FLAGS].GetValueRaw(true);
            byte phase = (byte)DataChannels[(int)Settings.eDataChannels.STARTUP_PHASE].GetValueRaw(true);
            byte holdTime = (byte)DataChannels[(int)Settings.eDataChannels.WARMUP_HOLD].GetValueRaw(true);
            byte decayTime = (byte)DataChannels[(int)Settings.eDataChannels.WARMUP_DECAY].GetValueRaw(true);
            sbyte temperature = (sbyte)DataChannels[(int)Settings.eDataChannels.STARTUP_TEMP].GetValueRaw(true);
            byte addition = (byte)DataChannels[(int)Settings.eDataChannels.MAP_ADDITION].GetValueRaw(true);
            byte crankPulses = (byte)DataChannels[(int)Settings.eDataChannels.CRANK_PULSE_COUNT].GetValueRaw(true);
            byte crankHoldPulses = (byte)DataChannels[(int)Settings.eDataChannels.CRANK_HOLD_PULSE_COUNT].GetValueRaw(true);

            if (!this.IsHandleCreated) return;

            pictureBox_startupActive.Invoke(new EventHandler(delegate
            {
                pictureBox_startupActive.BackColor = IsBitSet(addflags, 0) ? Settings.IndicatorLight_color_active : Settings.IndicatorLight_color_inactive;
            }));

            textBox_startupPhase.Invoke(new EventHandler(delegate
            {
                switch (phase)
                {
                    case 0: textBox_startupPhase.Text = "WAITING"; break;
                    case 1: textBox_startupPhase.Text = "CRANK"; break;
                    case 2: textBox_startupPhase.Text = "CRANK HOLD"; break;
                    case 3: textBox_startupPhase.Text = "WARMUP HOLD"; break;
                    case 4: textBox_startupPhase.Text = "WARMUP DECAY"; break;
                    case 5: textBox_startupPhase.Text = "RUN"; break;
                    case 6: textBox_startupPhase.Text = "DONE"; break;
                    default: break;
                }
            }));

            textBox_startupHold.Invoke(new EventHandler(delegate
            {
                textBox_startupHold.Text = holdTime.ToString();
            }));

            textBox_startupDecay.Invoke(new EventHandler(delegate
            {
                textBox_startupDecay.Text = decayTime.ToString();
            }));

            textBox_startupTemperature.Invoke(new EventHandler(delegate
            {
                if (SettingsRuntime.UseCelsius) textBox_startupTemperature.Text = temperature.ToString("+#;-#;0");
                else
                {
                    int tempInFahrenheit = temperatureConverter.CelsiusToFahrenheit(temperature);
                    textBox_startupTemperature.Text = tempInFahrenheit.ToString("+#;-#;0");
                }
            }));

            textBox_startupAddition.Invoke(new EventHandler(delegate
            {
                textBox_startupAddition.Text = addition.ToString();
            }));

            textBox_crankPulses.Invoke(new EventHandler(delegate
            {
                textBox_crankPulses.Text = crankPulses.ToString();
            }));

            textBox_crankHoldPulses.Invoke(new EventHandler(delegate
            {
                textBox_crankHoldPulses.Text = crankHoldPulses.ToString();
            }));
        }
        private void ResetStartupInformation()
        {
            byte addFlags = (byte)DataChannels[(int)Settings.eDataChannels.ADD_FLAGS].GetValueRaw(true);
            addFlags = UnsetBit(addFlags, 0);
            pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_inactive;
            textBox_startupPhase.Text = "";
            textBox_startupHold.Text = "";
            textBox_startupDecay.Text = "";
            textBox_startupTemperature.Text = "";
            textBox_startupAddition.Text = "";
            textBox_crankPulses.Text = "";
            textBox_crankHoldPulses.Text = "";
        }

        private void UpdateFaultCodes()
        {
            byte active = (byte)DataChannels[(int)Settings.eDataChannels.FAULT_CODES_ACTIVE].GetValueRaw(true);
            byte stored = (byte)DataChannels[(int)Settings.eDataChannels.FAULT_CODES_STORED].GetValueRaw(true);

            if (!this.IsHandleCreated) return;

            listBox_faultsActive.Invoke(new EventHandler(delegate
            {
                listBox_faultsActive.Items.Clear();
                for (byte j = 0; j < 8; ++j)
                {
                    if (IsBitSet(active, j)) listBox_faultsActive.Items.Add(alleTix.GetFaultDescription(j, -1));
                }
            }));

            listBox_faultsStored.Invoke(new EventHandler(delegate
            {
                listBox_faultsStored.Items.Clear();
                for (byte j = 0; j < 8; ++j)
                {
                    if (IsBitSet(stored, j)) listBox_faultsStored.Items.Add(alleTix.GetFaultDescription(j, _faultAges[j]));
                }
            }));
        }
        private void ClearFaultCodeLists()
        {
            if (!this.IsHandleCreated) return;
            listBox_faultsActive.Invoke(new EventHandler(delegate
            {
                listBox_faultsActive.Items.Clear();
            }));
            listBox_faultsStored.Invoke(new EventHandler(delegate
            {
                listBox_faultsStored.Items.Clear();
            }));
            for (int i = 0; i < 8; ++i) _faultAges[i] = -1;
            label_fault_list_stored.Invoke(new EventHandler(delegate
            {
                label_fault_list_stored.Text = "Stored";
            }));
        }
        private static bool IsBitSet(byte b, int pos) { return (b & (1 << pos)) != 0; }
        private byte SetBit(byte b, int pos) { return (byte)(b | (1 << pos)); }
        private byte UnsetBit(byte b, int pos) { return (byte)(b & ~(1 << pos)); }
        #endregion

        #region Settings
        private void UpdateTextViewColors()
        {
            textBox_startupPhase.BackColor = Settings.Text_color_background;
            textBox_startupPhase.ForeColor = Settings.Text_color_foreground;
            textBox_startupHold.BackColor = Settings.Text_color_background;
            textBox_startupHold.ForeColor = Settings.Text_color_foreground;
            textBox_startupDecay.BackColor = Settings.Text_color_background;
            textBox_startupDecay.ForeColor = Settings.Text_color_foreground;
            textBox_startupTemperature.BackColor = Settings.Text_color_background;
            textBox_startupTemperature.ForeColor = Settings.Text_color_foreground;
            textBox_startupAddition.BackColor = Settings.Text_color_background;
            textBox_startupAddition.ForeColor = Settings.Text_color_foreground;
            listBox_faultsActive.BackColor = Settings.Text_color_background;
            listBox_faultsActive.ForeColor = Settings.Text_color_foreground;
            listBox_faultsStored.BackColor = Settings.Text_color_background;
            listBox_faultsStored.ForeColor = Settings.Text_color_foreground;
            textBox_crankPulses.BackColor = Settings.Text_color_background;
            textBox_crankPulses.ForeColor = Settings.Text_color_foreground;
            textBox_crankHoldPulses.BackColor = Settings.Text_color_background;
            textBox_crankHoldPulses.ForeColor = Settings.Text_color_foreground;
        }

        private void UpdateIndicatorLightColors()
        {
            byte injectorActivity = (byte)DataChannels[(int)Settings.eDataChannels.INJ_ACTIVITY].GetValueRaw(true);

            for (int i = 0; i < 8; ++i)
            {
                string pictureboxName = string.Format("pictureBox_inj_status_{0}", i.ToString());
                PictureBox indicatorPB = (PictureBox)groupBox_injActivity.Controls[pictureboxName];
                if (IsBitSet(injectorActivity, i)) indicatorPB.BackColor = Settings.IndicatorLight_color_active;
                else indicatorPB.BackColor = Settings.IndicatorLight_color_inactive;
            }

            byte additionalFlags = (byte)DataChannels[(int)Settings.eDataChannels.ADD_FLAGS].GetValueRaw(true);
            if (IsBitSet(additionalFlags, 1)) pictureBox_ethanol_sensor_locked.BackColor = Settings.IndicatorLight_color_active;
            else pictureBox_ethanol_sensor_locked.BackColor = Settings.IndicatorLight_color_inactive;
            if (IsBitSet(additionalFlags, 0)) pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_active;
            else pictureBox_startupActive.BackColor = Settings.IndicatorLight_color_inactive;
        }
        #endregion

        #region File menu
        private void NewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_tuneFileHandler.IsEdited())
            {
                DialogResult dialogResult = MessageBox.Show(string.Format("Save project \"{0}\"?", _tuneFileHandler.GetFilename()), "Save", MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Cancel) return;
                if (dialogResult == DialogResult.Yes)
                {
                    if (_tuneFileHandler.SaveTune() == false) return;
                }
            }

            if (_btConnection.IsConnected())
            {
                StopPollTimers();
            }

            _tuneFileHandler.NewTune(_btConnection.IsConnected());

            RedrawFuelMapValues();
            RedrawCompMapValues();
            RedrawCompMapEthanolValues();
            RedrawStartupMapValues();
            RedrawStartupHoldMapValues();
            RedrawStartupDecayMapValues();
            RedrawCrankMapValues();
            RedrawCrankHoldMapValues();
            RedrawCrankPulseMapValues();
            RedrawCrankHoldPulseMapValues();
            FuelMap.UpdateMapColors(dataGridView_fuelMap);
            CompMap.UpdateColors(dataGridView_compMap);
            CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);
            StartupMap.UpdateMapColors(dataGridView_startupMap);
            StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);
            StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);
            CrankMap.UpdateMapColors(dataGridView_crankMap);
            CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
            CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
            CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

            comboBox_fuel_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
            comboBox_fuel_map_analog_input.SelectedValue = Settings.FuelMap_analogInput_id;
            comboBox_fuel_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
            RefreshFuelMapAnalogIn();
            comboBox_comp_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
            comboBox_comp_map_analog_input.SelectedValue = Settings.CompMap_analogInput_id;
            comboBox_comp_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
            RefreshCompMapAnalogIn();
            trackBar_deadTime.ValueChanged -= new EventHandler(trackBar_deadTime_ValueChanged);
            trackBar_deadTime.Value = Settings.Injector_dead_time_adjust;
            trackBar_deadTime.ValueChanged += new EventHandler(trackBar_deadTime_ValueChanged);
            RefreshInjectorDeadTime();

            Render3D();
            UpdateTextViewColors();
            UpdateIndicatorLightColors();
            SetLogValuesToDataChannels();
            if (_btConnection.IsConnected()) UpdateChartLines();
            RenderDataVisualSlots(true);
            _log.UpdateLogIndices(_panelLog);
            _panelLog.Invalidate();
            _redrawScatterLog = true;
            _panelScatter.Invalidate();

            if (_btConnection.IsConnected())
            {
                StartPollTimers();
            }

            UpdateProgramLayout();
        }

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_tuneFileHandler.IsEdited())
            {
                DialogResult dialogResult = MessageBox.Show(string.Format("Save project \"{0}\"?", _tuneFileHandler.GetFilename()), "Save", MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Cancel) return;
                if (dialogResult == DialogResult.Yes)
                {
                    if (_tuneFileHandler.SaveTune() == false) return;
                }
            }

            OpenResult openResult = _tuneFileHandler.OpenTune();
            if (openResult == OpenResult.Failed)
            {
                MessageBox.Show("Opening project failed", "Error", MessageBoxButtons.OK);
                return;
            }
            else if (openResult == OpenResult.Canceled) return;

            if (_btConnection.IsConnected())
            {
                StopPollTimers();
            }

            RedrawFuelMapValues();
            RedrawCompMapValues();
            RedrawCompMapEthanolValues();
            RedrawStartupMapValues();
            RedrawStartupHoldMapValues();
            RedrawStartupDecayMapValues();
            RedrawCrankMapValues();
            RedrawCrankHoldMapValues();
            RedrawCrankPulseMapValues();
            RedrawCrankHoldPulseMapValues();
            FuelMap.UpdateMapColors(dataGridView_fuelMap);
            CompMap.UpdateColors(dataGridView_compMap);
            CompMapEthanol.UpdateColors(dataGridView_compMapEthanol);
            StartupMap.UpdateMapColors(dataGridView_startupMap);
            StartupMap.UpdateStartupHoldMapColors(dataGridView_startupHoldMap);
            StartupMap.UpdateStartupDecayMapColors(dataGridView_startupDecayMap);
            CrankMap.UpdateMapColors(dataGridView_crankMap);
            CrankHoldMap.UpdateMapColors(dataGridView_crankHoldMap);
            CrankMap.UpdateCrankPulseMapColors(dataGridView_crankPulseMap);
            CrankHoldMap.UpdateCrankPulseMapColors(dataGridView_crankHoldPulseMap);

            comboBox_fuel_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
            comboBox_fuel_map_analog_input.SelectedValue = Settings.FuelMap_analogInput_id;
            comboBox_fuel_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_fuel_map_analog_input_SelectedIndexChanged);
            RefreshFuelMapAnalogIn();
            comboBox_comp_map_analog_input.SelectedIndexChanged -= new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
            comboBox_comp_map_analog_input.SelectedValue = Settings.CompMap_analogInput_id;
            comboBox_comp_map_analog_input.SelectedIndexChanged += new EventHandler(comboBox_comp_map_analog_input_SelectedIndexChanged);
            RefreshCompMapAnalogIn();
            trackBar_deadTime.ValueChanged -= new EventHandler(trackBar_deadTime_ValueChanged);
            trackBar_deadTime.Value = Settings.Injector_dead_time_adjust;
            trackBar_deadTime.ValueChanged += new EventHandler(trackBar_deadTime_ValueChanged);
            RefreshInjectorDeadTime();

            Render3D();
            UpdateTextViewColors();
            UpdateIndicatorLightColors();
            SetLogValuesToDataChannels();
            if (_btConnection.IsConnected()) UpdateChartLines();
            RenderDataVisualSlots(true);
            _log.UpdateLogIndices(_panelLog);
            _panelLog.Invalidate();
            _redrawScatterLog = true;
            _panelScatter.Invalidate();

            UpdateProgramLayout();

            if (_btConnection.IsConnected()) StartPollTimers();
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _tuneFileHandler.SaveTune();
        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _tuneFileHandler.SaveTuneAs();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Connect menu
        private void ConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_btConnection.IsConnected()) return;
            BLEConnect bleConnect = new BLEConnect(_btConnection);
            if (bleConnect.ShowDialog() == DialogResult.OK)
            {
                connectionPhase = CONNECTION_PHASE.CONNECTING_STARTED;
                button_log_stop_Click(this, EventArgs.Empty);
                statusStrip.Invoke(new EventHandler(delegate
                {
                    toolStripStatusLabel_connection_status.Text = "Connected";
                    toolStripStatusLabel_connection_status.ForeColor = Color.DarkGreen;
                }));
                LoadDeviceVersion();
                Settings.DeviceId = MapInterface.Classes.Settings.Default_DeviceId;
                _timer_once.Enabled = true;
            }
        }
        #endregion
    }
}
