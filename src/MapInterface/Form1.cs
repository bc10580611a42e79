using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace MapInterface
{
    public partial class Form1 : Form
    {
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

            Classes.SensorFileHandler sfh = new Classes.SensorFileHandler(null);
            Sensors = sfh.LoadSensors();
            AnalogInputs = new Classes.AnalogInput[2];
            AnalogInputs[0] = new Classes.AnalogInput(1, 0, null);
            AnalogInputs[1] = new Classes.AnalogInput(2, 0, null);

            Classes.RpmConverter rpmConv = new Classes.RpmConverter(this, "0");

            _engine3D = new Classes.Engine3D(this, pictureBox_3d);
            FuelMapPro = new Classes.FuelMap(this, 11, 11, 0, 255, 0, 255, 0, 255, rpmConv);
            FuelMapPlus = new Classes.FuelMap(this, 1, 11, 0, 255, 0, 255, 0, 255, rpmConv);
            FuelMap = FuelMapPro;
            CompMap = new Classes.CompMap(this, 11, 0, 255, 0, 255, false);
            CompMapEthanol = new Classes.CompMap(this, 11, 0, 100, 0, 255, true);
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
            DataChannels = new Classes.DataChannel[22];
            DataChannels[0] = new Classes.DataChannel(0, "RPM", true, "RPM", "RPM", "0", 0, dataGauge_RPM, new int[4] { 50, 100, 150, 200 }, null, rpmConv, this);
            DataChannels[1] = new Classes.DataChannel(1, "AIN1", true, "Analog in 1", "RAW", "0", 0, dataGauge_analogIn1, new int[2] { 100, 200 }, AnalogInputs[0]);
            DataChannels[2] = new Classes.DataChannel(2, "AIN2", true, "Analog in 2", "RAW", "0", 0, dataGauge_analogIn2, new int[2] { 100, 200 }, AnalogInputs[1]);
            DataChannels[3] = new Classes.DataChannel(3, "DC", true, "Injector duty cycle", "%", "0", 0, dataGauge_dutyCycle, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[4] = new Classes.DataChannel(4, "ECONT", true, "Fuel ethanol content", "Vol-%", "0", 0, dataGauge_ethanolContent, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[5] = new Classes.DataChannel(5, "FTEMP", true, "Fuel temperature", "°C", "+#;-#;0", -40, gaugeFtemp, new int[4] { 50, 100, 150, 200 }, null, null, this, null, temperatureConverter);
            DataChannels[6] = new Classes.DataChannel(6, "ETEMP", true, "Engine temperature", "°C", "+#;-#;0", -40, gaugeTemp, new int[4] { 50, 100, 150, 200 }, null, null, this, null, temperatureConverter);
            DataChannels[7] = new Classes.DataChannel(7, "FMAP", true, "Fuel map", "Corr %", "0", 0, dataGauge_fuelMap, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[8] = new Classes.DataChannel(8, "CMAP1", true, "Analog in map", "Corr %", "0", 0, dataGauge_compMap1, new int[2] { 100, 200 }, null);
            DataChannels[9] = new Classes.DataChannel(9, "CMAP2", true, "Ethanol content comp.", "Corr %", "0", 0, dataGauge_compMap2, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[10] = new Classes.DataChannel(10, "SADDI", true, "Startup correction", "Corr %", "0", 0, dataGauge_startupAddition, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[11] = new Classes.DataChannel(11, "INJA", false, "Injector activity", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[12] = new Classes.DataChannel(12, "AFAULT", false, "Active faults", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[13] = new Classes.DataChannel(13, "SFAULT", false, "Stored faults", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[14] = new Classes.DataChannel(14, "ADATA", false, "Additional data", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[15] = new Classes.DataChannel(15, "SPHASE", false, "Startup phase", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[16] = new Classes.DataChannel(16, "SHOLD", false, "Startup hold time", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[17] = new Classes.DataChannel(17, "SDECAY", false, "Startup decay time", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[18] = new Classes.DataChannel(18, "STEMP", false, "Startup temperature", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null, null, this, null, temperatureConverter);
            DataChannels[19] = new Classes.DataChannel(19, "SECONT", false, "Startup ethanol content", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[20] = new Classes.DataChannel(20, "CRANKP", false, "Startup crank pulses", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null);
            DataChannels[21] = new Classes.DataChannel(21, "HOLDP", false, "Startup hold pulses", "RAW", "0", 0, null, new int[4] { 50, 100, 150, 200 }, null);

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

            DataVisualSlots = new Classes.DataVisualSlot[7];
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
            CrankMap.CalculateCrankPulseMapMapCoordinates(dataGridView_crankPulseMap);
            CrankHoldMap.CalculateCrankPulseMapMapCoordinates(dataGridView_crankHoldPulseMap);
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

            List<ComboboxAnalogInputItem> analogIn1Sources = new List<ComboboxAnalogInputItem>();
            List<ComboboxAnalogInputItem> analogIn2Sources = new List<ComboboxAnalogInputItem>();

            for (int i = 0; i < AnalogInputs.Length; i++)
            {
                Classes.AnalogInput input = AnalogInputs.ElementAt<Classes.AnalogInput>(i);

                analogIn1Sources.Add(new ComboboxAnalogInputItem(input));
                analogIn2Sources.Add(new ComboboxAnalogInputItem(input));
            }
            comboBox_fuel_map_analog_input.Items.Clear();
            comboBox_fuel_map_analog_input.DisplayMember = "Text";
            comboBox_fuel_map_analog_input.ValueMember = "Id";
            comboBox_fuel_map_analog_input.DataSource = analogIn1Sources;
            comboBox_fuel_map_analog_input.SelectedValue = Settings.FuelMap_analogInput_id;
            //
            comboBox_comp_map_analog_input.Items.Clear();
            comboBox_comp_map_analog_input.DisplayMember = "Text";
            comboBox_comp_map_analog_input.ValueMember = "Id";
            comboBox_comp_map_analog_input.DataSource = analogIn2Sources;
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
            if (Settings.DeviceId == 100 || Settings.DeviceId == 200 || Settings.DeviceId == Classes.Settings.Default_DeviceId)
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
                if (Settings.DeviceId == 50 || Settings.DeviceId == 150) //basic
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
                else if (Settings.DeviceId == 100 || Settings.DeviceId == 200) //pro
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
    }
}
