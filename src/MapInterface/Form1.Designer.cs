namespace MapInterface
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dataGridView_fuelMap = new System.Windows.Forms.DataGridView();
            this.textBox_data_1 = new System.Windows.Forms.TextBox();
            this.textBox_data_2 = new System.Windows.Forms.TextBox();
            this.contextMenuStrip_fuelMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_setValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_change = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_zero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_interpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox_data_3 = new System.Windows.Forms.TextBox();
            this.textBox_data_6 = new System.Windows.Forms.TextBox();
            this.textBox_data_5 = new System.Windows.Forms.TextBox();
            this.textBox_data_4 = new System.Windows.Forms.TextBox();
            this.menuStrip_main = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_main_file = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_main_tools = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sensorEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem_main_device = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.plusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motoPlusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motoProToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.loadCurrentTuneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendCurrentTuneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.loadEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.unlockTuneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleTuneLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.resetFactoryMapsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_main_help = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog_tune = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_tune = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_connection_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_device_firmware = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_version = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox_gauge_1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gauge_1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_gauge_1 = new System.Windows.Forms.PictureBox();
            this.groupBox_gauge_2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gauge_2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_gauge_2 = new System.Windows.Forms.PictureBox();
            this.groupBox_gauge_3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gauge_3 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_gauge_3 = new System.Windows.Forms.PictureBox();
            this.groupBox_gauge_4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gauge_4 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_gauge_4 = new System.Windows.Forms.PictureBox();
            this.groupBox_gauge_5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gauge_5 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_gauge_5 = new System.Windows.Forms.PictureBox();
            this.groupBox_gauge_6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gauge_6 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_gauge_6 = new System.Windows.Forms.PictureBox();
            this.groupBox_gauge_7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_gauge_7 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_gauge_7 = new System.Windows.Forms.PictureBox();
            this.textBox_data_7 = new System.Windows.Forms.TextBox();
            this.tabControl_data = new System.Windows.Forms.TabControl();
            this.tabPage_3d_map = new System.Windows.Forms.TabPage();
            this.radioButton_crankHoldMap = new System.Windows.Forms.RadioButton();
            this.radioButton_crankMap = new System.Windows.Forms.RadioButton();
            this.radioButton_startupMap = new System.Windows.Forms.RadioButton();
            this.radioButton_fuelMap = new System.Windows.Forms.RadioButton();
            this.pictureBox_3d = new System.Windows.Forms.PictureBox();
            this.tabPage_status = new System.Windows.Forms.TabPage();
            this.groupBox_sensors = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.pictureBox_ethanol_sensor_locked = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_status_startupTemprerature_unit = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox_crankHoldPulses = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox_crankPulses = new System.Windows.Forms.TextBox();
            this.textBox_startupAddition = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox_startupTemperature = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox_startupDecay = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_startupHold = new System.Windows.Forms.TextBox();
            this.pictureBox_startupActive = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_startupPhase = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox_injActivity = new System.Windows.Forms.GroupBox();
            this.pictureBox_inj_status_7 = new System.Windows.Forms.PictureBox();
            this.pictureBox_inj_status_6 = new System.Windows.Forms.PictureBox();
            this.pictureBox_inj_status_5 = new System.Windows.Forms.PictureBox();
            this.pictureBox_inj_status_4 = new System.Windows.Forms.PictureBox();
            this.pictureBox_inj_status_3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_inj_status_2 = new System.Windows.Forms.PictureBox();
            this.pictureBox_inj_status_1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_inj_status_0 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage_faultCodes = new System.Windows.Forms.TabPage();
            this.button_clearFaults = new System.Windows.Forms.Button();
            this.label_fault_list_stored = new System.Windows.Forms.Label();
            this.listBox_faultsStored = new System.Windows.Forms.ListBox();
            this.label19 = new System.Windows.Forms.Label();
            this.listBox_faultsActive = new System.Windows.Forms.ListBox();
            this.tabPage_log = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_log = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_log_controls = new System.Windows.Forms.TableLayoutPanel();
            this.panel_log_searchBar = new System.Windows.Forms.Panel();
            this.panel_log_controls = new System.Windows.Forms.Panel();
            this.button_log_settings = new System.Windows.Forms.Button();
            this.button_log_open = new System.Windows.Forms.Button();
            this.button_log_save = new System.Windows.Forms.Button();
            this.button_log_begin = new System.Windows.Forms.Button();
            this.button_log_end = new System.Windows.Forms.Button();
            this.button_log_stop = new System.Windows.Forms.Button();
            this.button_log_playback = new System.Windows.Forms.Button();
            this.button_log_record = new System.Windows.Forms.Button();
            this.tabPage_scatter = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_scatter = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_scatter_controlsTop = new System.Windows.Forms.TableLayoutPanel();
            this.trackBar_scatter_begin = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_scatter_link = new System.Windows.Forms.Button();
            this.label_scatter_beginTime = new System.Windows.Forms.Label();
            this.tableLayoutPanel_scatter_controlsBottom = new System.Windows.Forms.TableLayoutPanel();
            this.trackBar_scatter_end = new System.Windows.Forms.TrackBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button_scatter_settings = new System.Windows.Forms.Button();
            this.label_scatter_endTime = new System.Windows.Forms.Label();
            this.contextMenuStrip_compMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_compMap_setValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_compMap_change = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_compMap_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_compMap_zero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_compMap_interpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_compMapEthanol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_compMapEthanol_setValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_compMapEthanol_change = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_compMapEthanol_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_compMapEthanol_zero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_compMapEthanol_interpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl_maps = new System.Windows.Forms.TabControl();
            this.tabPage_fuelMap = new System.Windows.Forms.TabPage();
            this.comboBox_comp_map_analog_input = new System.Windows.Forms.ComboBox();
            this.label_ain_fuelMap = new System.Windows.Forms.Label();
            this.comboBox_fuel_map_analog_input = new System.Windows.Forms.ComboBox();
            this.label_ain_compMap = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label_title_compMap = new System.Windows.Forms.Label();
            this.dataGridView_compMap = new System.Windows.Forms.DataGridView();
            this.tabPage_compensationMaps = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.dataGridView_compMapEthanol = new System.Windows.Forms.DataGridView();
            this.tabPage_crankMap = new System.Windows.Forms.TabPage();
            this.label34 = new System.Windows.Forms.Label();
            this.dataGridView_crankPulseMap = new System.Windows.Forms.DataGridView();
            this.label27 = new System.Windows.Forms.Label();
            this.dataGridView_crankMap = new System.Windows.Forms.DataGridView();
            this.tabPage_crankHoldMap = new System.Windows.Forms.TabPage();
            this.label36 = new System.Windows.Forms.Label();
            this.dataGridView_crankHoldPulseMap = new System.Windows.Forms.DataGridView();
            this.dataGridView_crankHoldMap = new System.Windows.Forms.DataGridView();
            this.label28 = new System.Windows.Forms.Label();
            this.tabPage_startupMap = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dataGridView_startupDecayMap = new System.Windows.Forms.DataGridView();
            this.dataGridView_startupHoldMap = new System.Windows.Forms.DataGridView();
            this.label11 = new System.Windows.Forms.Label();
            this.dataGridView_startupMap = new System.Windows.Forms.DataGridView();
            this.tabPage_injectors = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label_deadTime = new System.Windows.Forms.Label();
            this.trackBar_deadTime = new System.Windows.Forms.TrackBar();
            this.contextMenuStrip_startupMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_startupMap_setValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupMap_change = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupMap_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupMap_zero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupMap_interpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_startupMap_copyFromCrank = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupMap_copyFromCrankHold = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_startupHoldTimes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_startupHoldTimes_setValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupHoldTimes_change = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupHoldTimes_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupHoldTimes_zero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupHoldTimes_interpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_startupDecayTimes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_startupDecayTimes_setValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupDecayTimes_change = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupDecayTimes_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupDecayTimes_zero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_startupDecayTimes_interpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog_log = new System.Windows.Forms.SaveFileDialog();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog_log = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip_crankMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_crankMap_setValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankMap_change = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankMap_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankMap_zero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankMap_interpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_crankMap_copyFromWarmup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankMap_copyFromCrankHold = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_crankHoldMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_crankHoldMap_setValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankHoldMap_change = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankHoldMap_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankHoldMap_zero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankHoldMap_interpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_crankHoldMap_copyFromWarmup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankHoldMap_copyFromCrank = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_crankPulseMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_crankPulseMap_setValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankPulseMap_change = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankPulseMap_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankPulseMap_zero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankPulseMap_interpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_crankHoldPulseMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_crankHoldPulseMap_setValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankHoldPulseMap_change = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankHoldPulseMap_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankHoldPulseMap_zero = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_crankHoldPulseMap_interpolate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_main = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_connect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_disconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_settings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_sensorEditor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_load_current = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_send_current = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_load_eeprom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_send_eeprom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_temperatureUnit = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel_main = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_gauge_slots = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_tabControls = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_fuelMap)).BeginInit();
            this.contextMenuStrip_fuelMap.SuspendLayout();
            this.menuStrip_main.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.groupBox_gauge_1.SuspendLayout();
            this.tableLayoutPanel_gauge_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_1)).BeginInit();
            this.groupBox_gauge_2.SuspendLayout();
            this.tableLayoutPanel_gauge_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_2)).BeginInit();
            this.groupBox_gauge_3.SuspendLayout();
            this.tableLayoutPanel_gauge_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_3)).BeginInit();
            this.groupBox_gauge_4.SuspendLayout();
            this.tableLayoutPanel_gauge_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_4)).BeginInit();
            this.groupBox_gauge_5.SuspendLayout();
            this.tableLayoutPanel_gauge_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_5)).BeginInit();
            this.groupBox_gauge_6.SuspendLayout();
            this.tableLayoutPanel_gauge_6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_6)).BeginInit();
            this.groupBox_gauge_7.SuspendLayout();
            this.tableLayoutPanel_gauge_7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_7)).BeginInit();
            this.tabControl_data.SuspendLayout();
            this.tabPage_3d_map.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_3d)).BeginInit();
            this.tabPage_status.SuspendLayout();
            this.groupBox_sensors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ethanol_sensor_locked)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_startupActive)).BeginInit();
            this.groupBox_injActivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_0)).BeginInit();
            this.tabPage_faultCodes.SuspendLayout();
            this.tabPage_log.SuspendLayout();
            this.tableLayoutPanel_log.SuspendLayout();
            this.tableLayoutPanel_log_controls.SuspendLayout();
            this.panel_log_controls.SuspendLayout();
            this.tabPage_scatter.SuspendLayout();
            this.tableLayoutPanel_scatter.SuspendLayout();
            this.tableLayoutPanel_scatter_controlsTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_scatter_begin)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel_scatter_controlsBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_scatter_end)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.contextMenuStrip_compMap.SuspendLayout();
            this.contextMenuStrip_compMapEthanol.SuspendLayout();
            this.tabControl_maps.SuspendLayout();
            this.tabPage_fuelMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_compMap)).BeginInit();
            this.tabPage_compensationMaps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_compMapEthanol)).BeginInit();
            this.tabPage_crankMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_crankPulseMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_crankMap)).BeginInit();
            this.tabPage_crankHoldMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_crankHoldPulseMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_crankHoldMap)).BeginInit();
            this.tabPage_startupMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_startupDecayMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_startupHoldMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_startupMap)).BeginInit();
            this.tabPage_injectors.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_deadTime)).BeginInit();
            this.contextMenuStrip_startupMap.SuspendLayout();
            this.contextMenuStrip_startupHoldTimes.SuspendLayout();
            this.contextMenuStrip_startupDecayTimes.SuspendLayout();
            this.contextMenuStrip_crankMap.SuspendLayout();
            this.contextMenuStrip_crankHoldMap.SuspendLayout();
            this.contextMenuStrip_crankPulseMap.SuspendLayout();
            this.contextMenuStrip_crankHoldPulseMap.SuspendLayout();
            this.toolStrip_main.SuspendLayout();
            this.tableLayoutPanel_main.SuspendLayout();
            this.tableLayoutPanel_gauge_slots.SuspendLayout();
            this.tableLayoutPanel_tabControls.SuspendLayout();
            this.SuspendLayout();
            //
            // dataGridView_fuelMap
            //
            this.dataGridView_fuelMap.AllowUserToAddRows = false;
            this.dataGridView_fuelMap.AllowUserToDeleteRows = false;
            this.dataGridView_fuelMap.AllowUserToResizeColumns = false;
            this.dataGridView_fuelMap.AllowUserToResizeRows = false;
            this.dataGridView_fuelMap.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView_fuelMap.CausesValidation = false;
            this.dataGridView_fuelMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_fuelMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_fuelMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_fuelMap.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = "0";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_fuelMap.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_fuelMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_fuelMap.EnableHeadersVisualStyles = false;
            this.dataGridView_fuelMap.GridColor = System.Drawing.Color.Silver;
            this.dataGridView_fuelMap.Location = new System.Drawing.Point(14, 26);
            this.dataGridView_fuelMap.Name = "dataGridView_fuelMap";
            this.dataGridView_fuelMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView_fuelMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_fuelMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_fuelMap.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_fuelMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_fuelMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_fuelMap.ShowCellErrors = false;
            this.dataGridView_fuelMap.ShowCellToolTips = false;
            this.dataGridView_fuelMap.ShowEditingIcon = false;
            this.dataGridView_fuelMap.ShowRowErrors = false;
            this.dataGridView_fuelMap.Size = new System.Drawing.Size(622, 267);
            this.dataGridView_fuelMap.TabIndex = 0;
            this.dataGridView_fuelMap.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_fuelMap_CellMouseDown);
            this.dataGridView_fuelMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_fuelMap_CellValueChanged);
            this.dataGridView_fuelMap.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_fuelMap_ColumnHeaderMouseClick);
            this.dataGridView_fuelMap.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_fuelMap_RowHeaderMouseClick);
            this.dataGridView_fuelMap.SelectionChanged += new System.EventHandler(this.DataGridView_fuelMap_SelectionChanged);
            this.dataGridView_fuelMap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView_fuelMap_KeyPress);
            this.dataGridView_fuelMap.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView_fuelMap_PreviewKeyDown);
            //
            // textBox_data_1
            //
            this.textBox_data_1.BackColor = System.Drawing.Color.Black;
            this.textBox_data_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_data_1.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_data_1.ForeColor = System.Drawing.Color.Coral;
            this.textBox_data_1.Location = new System.Drawing.Point(3, 165);
            this.textBox_data_1.Name = "textBox_data_1";
            this.textBox_data_1.ReadOnly = true;
            this.textBox_data_1.Size = new System.Drawing.Size(152, 43);
            this.textBox_data_1.TabIndex = 3;
            this.textBox_data_1.Text = "0.0";
            this.textBox_data_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBox_data_2
            //
            this.textBox_data_2.BackColor = System.Drawing.Color.Black;
            this.textBox_data_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_data_2.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_data_2.ForeColor = System.Drawing.Color.Coral;
            this.textBox_data_2.Location = new System.Drawing.Point(3, 165);
            this.textBox_data_2.Name = "textBox_data_2";
            this.textBox_data_2.ReadOnly = true;
            this.textBox_data_2.Size = new System.Drawing.Size(152, 43);
            this.textBox_data_2.TabIndex = 6;
            this.textBox_data_2.Text = "0.0";
            this.textBox_data_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // contextMenuStrip_fuelMap
            //
            this.contextMenuStrip_fuelMap.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_fuelMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_setValue,
            this.toolStripMenuItem_change,
            this.toolStripMenuItem_multiply,
            this.toolStripMenuItem_zero,
            this.toolStripMenuItem_interpolate});
            this.contextMenuStrip_fuelMap.Name = "contextMenuStrip_fuelMap";
            this.contextMenuStrip_fuelMap.Size = new System.Drawing.Size(156, 114);
            this.contextMenuStrip_fuelMap.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_fuelMap_ItemClicked);
            //
            // toolStripMenuItem_setValue
            //
            this.toolStripMenuItem_setValue.Name = "toolStripMenuItem_setValue";
            this.toolStripMenuItem_setValue.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_setValue.Text = "Set";
            //
            // toolStripMenuItem_change
            //
            this.toolStripMenuItem_change.Name = "toolStripMenuItem_change";
            this.toolStripMenuItem_change.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_change.Text = "Change";
            //
            // toolStripMenuItem_multiply
            //
            this.toolStripMenuItem_multiply.Name = "toolStripMenuItem_multiply";
            this.toolStripMenuItem_multiply.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_multiply.Text = "Multiply";
            //
            // toolStripMenuItem_zero
            //
            this.toolStripMenuItem_zero.Name = "toolStripMenuItem_zero";
            this.toolStripMenuItem_zero.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_zero.Text = "Zero correction";
            //
            // toolStripMenuItem_interpolate
            //
            this.toolStripMenuItem_interpolate.Name = "toolStripMenuItem_interpolate";
            this.toolStripMenuItem_interpolate.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_interpolate.Text = "Interpolate";
            //
            // textBox_data_3
            //
            this.textBox_data_3.BackColor = System.Drawing.Color.Black;
            this.textBox_data_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_data_3.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_data_3.ForeColor = System.Drawing.Color.Coral;
            this.textBox_data_3.Location = new System.Drawing.Point(3, 165);
            this.textBox_data_3.Name = "textBox_data_3";
            this.textBox_data_3.ReadOnly = true;
            this.textBox_data_3.Size = new System.Drawing.Size(152, 43);
            this.textBox_data_3.TabIndex = 10;
            this.textBox_data_3.Text = "0.0";
            this.textBox_data_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBox_data_6
            //
            this.textBox_data_6.BackColor = System.Drawing.Color.Black;
            this.textBox_data_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_data_6.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_data_6.ForeColor = System.Drawing.Color.Coral;
            this.textBox_data_6.Location = new System.Drawing.Point(3, 165);
            this.textBox_data_6.Name = "textBox_data_6";
            this.textBox_data_6.ReadOnly = true;
            this.textBox_data_6.Size = new System.Drawing.Size(152, 43);
            this.textBox_data_6.TabIndex = 13;
            this.textBox_data_6.Text = "0.0";
            this.textBox_data_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBox_data_5
            //
            this.textBox_data_5.BackColor = System.Drawing.Color.Black;
            this.textBox_data_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_data_5.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_data_5.ForeColor = System.Drawing.Color.Coral;
            this.textBox_data_5.Location = new System.Drawing.Point(3, 165);
            this.textBox_data_5.Name = "textBox_data_5";
            this.textBox_data_5.ReadOnly = true;
            this.textBox_data_5.Size = new System.Drawing.Size(152, 43);
            this.textBox_data_5.TabIndex = 16;
            this.textBox_data_5.Text = "0.0";
            this.textBox_data_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBox_data_4
            //
            this.textBox_data_4.BackColor = System.Drawing.Color.Black;
            this.textBox_data_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_data_4.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_data_4.ForeColor = System.Drawing.Color.Coral;
            this.textBox_data_4.Location = new System.Drawing.Point(3, 165);
            this.textBox_data_4.Name = "textBox_data_4";
            this.textBox_data_4.ReadOnly = true;
            this.textBox_data_4.Size = new System.Drawing.Size(152, 43);
            this.textBox_data_4.TabIndex = 21;
            this.textBox_data_4.Text = "0.0";
            this.textBox_data_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // menuStrip_main
            //
            this.menuStrip_main.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip_main.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_main_file,
            this.toolStripMenuItem_main_tools,
            this.deviceToolStripMenuItem_main_device,
            this.toolStripMenuItem_main_help});
            this.menuStrip_main.Location = new System.Drawing.Point(2, 2);
            this.menuStrip_main.Name = "menuStrip_main";
            this.menuStrip_main.Size = new System.Drawing.Size(1191, 24);
            this.menuStrip_main.TabIndex = 29;
            this.menuStrip_main.Text = "menuStrip1";
            //
            // toolStripMenuItem_main_file
            //
            this.toolStripMenuItem_main_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem_main_file.Name = "toolStripMenuItem_main_file";
            this.toolStripMenuItem_main_file.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem_main_file.Text = "File";
            //
            // newToolStripMenuItem
            //
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.newToolStripMenuItem.Text = "New project";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripMenuItem_Click);
            //
            // openToolStripMenuItem
            //
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.openToolStripMenuItem.Text = "Open project...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            //
            // saveToolStripMenuItem
            //
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.saveToolStripMenuItem.Text = "Save project";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            //
            // saveAsToolStripMenuItem
            //
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.saveAsToolStripMenuItem.Text = "Save project As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
            //
            // exitToolStripMenuItem
            //
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            //
            // toolStripMenuItem_main_tools
            //
            this.toolStripMenuItem_main_tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.sensorEditorToolStripMenuItem});
            this.toolStripMenuItem_main_tools.Name = "toolStripMenuItem_main_tools";
            this.toolStripMenuItem_main_tools.Size = new System.Drawing.Size(46, 20);
            this.toolStripMenuItem_main_tools.Text = "Tools";
            //
            // settingsToolStripMenuItem
            //
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.SettingsToolStripMenuItem_Click);
            //
            // sensorEditorToolStripMenuItem
            //
            this.sensorEditorToolStripMenuItem.Name = "sensorEditorToolStripMenuItem";
            this.sensorEditorToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.sensorEditorToolStripMenuItem.Text = "Sensor editor";
            this.sensorEditorToolStripMenuItem.Click += new System.EventHandler(this.SensorEditorToolStripMenuItem_Click);
            //
            // deviceToolStripMenuItem_main_device
            //
            this.deviceToolStripMenuItem_main_device.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.toolStripSeparator12,
            this.plusToolStripMenuItem,
            this.motoPlusToolStripMenuItem,
            this.proToolStripMenuItem,
            this.motoProToolStripMenuItem,
            this.toolStripSeparator5,
            this.loadCurrentTuneToolStripMenuItem,
            this.sendCurrentTuneToolStripMenuItem,
            this.toolStripSeparator4,
            this.loadEepromToolStripMenuItem,
            this.saveEepromToolStripMenuItem,
            this.toolStripSeparator2,
            this.unlockTuneToolStripMenuItem,
            this.toggleTuneLockToolStripMenuItem,
            this.changePasswordToolStripMenuItem,
            this.toolStripSeparator3,
            this.resetFactoryMapsToolStripMenuItem});
            this.deviceToolStripMenuItem_main_device.Name = "deviceToolStripMenuItem_main_device";
            this.deviceToolStripMenuItem_main_device.Size = new System.Drawing.Size(54, 20);
            this.deviceToolStripMenuItem_main_device.Text = "Device";
            //
            // connectToolStripMenuItem
            //
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.connectToolStripMenuItem.Text = "Connect...";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.ConnectToolStripMenuItem_Click);
            //
            // disconnectToolStripMenuItem
            //
            this.disconnectToolStripMenuItem.Enabled = false;
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.DisconnectToolStripMenuItem_Click);
            //
            // toolStripSeparator12
            //
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(187, 6);
            //
            // plusToolStripMenuItem
            //
            this.plusToolStripMenuItem.Name = "plusToolStripMenuItem";
            this.plusToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.plusToolStripMenuItem.Text = "evnoViaPlus";
            this.plusToolStripMenuItem.Click += new System.EventHandler(this.plusToolStripMenuItem_Click);
            //
            // motoPlusToolStripMenuItem
            //
            this.motoPlusToolStripMenuItem.Name = "motoPlusToolStripMenuItem";
            this.motoPlusToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.motoPlusToolStripMenuItem.Text = "evnoViaMoto Plus";
            this.motoPlusToolStripMenuItem.Click += new System.EventHandler(this.motoPlusToolStripMenuItem_Click);
            //
            // proToolStripMenuItem
            //
            this.proToolStripMenuItem.Checked = true;
            this.proToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.proToolStripMenuItem.Name = "proToolStripMenuItem";
            this.proToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.proToolStripMenuItem.Text = "evnoViaPro";
            this.proToolStripMenuItem.Click += new System.EventHandler(this.proToolStripMenuItem_Click);
            //
            // motoProToolStripMenuItem
            //
            this.motoProToolStripMenuItem.Name = "motoProToolStripMenuItem";
            this.motoProToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.motoProToolStripMenuItem.Text = "evnoViaMoto Pro";
            this.motoProToolStripMenuItem.Click += new System.EventHandler(this.motoProToolStripMenuItem_Click);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(187, 6);
            //
            // loadCurrentTuneToolStripMenuItem
            //
            this.loadCurrentTuneToolStripMenuItem.Enabled = false;
            this.loadCurrentTuneToolStripMenuItem.Name = "loadCurrentTuneToolStripMenuItem";
            this.loadCurrentTuneToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.loadCurrentTuneToolStripMenuItem.Text = "Read active tune";
            this.loadCurrentTuneToolStripMenuItem.Click += new System.EventHandler(this.LoadCurrentTuneToolStripMenuItem_Click);
            //
            // sendCurrentTuneToolStripMenuItem
            //
            this.sendCurrentTuneToolStripMenuItem.Enabled = false;
            this.sendCurrentTuneToolStripMenuItem.Name = "sendCurrentTuneToolStripMenuItem";
            this.sendCurrentTuneToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.sendCurrentTuneToolStripMenuItem.Text = "Write active tune";
            this.sendCurrentTuneToolStripMenuItem.Click += new System.EventHandler(this.SendCurrentTuneToolStripMenuItem_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(187, 6);
            //
            // loadEepromToolStripMenuItem
            //
            this.loadEepromToolStripMenuItem.Enabled = false;
            this.loadEepromToolStripMenuItem.Name = "loadEepromToolStripMenuItem";
            this.loadEepromToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.loadEepromToolStripMenuItem.Text = "Read permanent tune";
            this.loadEepromToolStripMenuItem.Click += new System.EventHandler(this.LoadEepromToolStripMenuItem_Click);
            //
            // saveEepromToolStripMenuItem
            //
            this.saveEepromToolStripMenuItem.Enabled = false;
            this.saveEepromToolStripMenuItem.Name = "saveEepromToolStripMenuItem";
            this.saveEepromToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.saveEepromToolStripMenuItem.Text = "Write permanent tune";
            this.saveEepromToolStripMenuItem.Click += new System.EventHandler(this.SaveEepromToolStripMenuItem_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(187, 6);
            //
            // unlockTuneToolStripMenuItem
            //
            this.unlockTuneToolStripMenuItem.Enabled = false;
            this.unlockTuneToolStripMenuItem.Name = "unlockTuneToolStripMenuItem";
            this.unlockTuneToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.unlockTuneToolStripMenuItem.Text = "Unlock tune...";
            this.unlockTuneToolStripMenuItem.Click += new System.EventHandler(this.UnlockTuneToolStripMenuItem_Click);
            //
            // toggleTuneLockToolStripMenuItem
            //
            this.toggleTuneLockToolStripMenuItem.Enabled = false;
            this.toggleTuneLockToolStripMenuItem.Name = "toggleTuneLockToolStripMenuItem";
            this.toggleTuneLockToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.toggleTuneLockToolStripMenuItem.Text = "Toggle tune lock...";
            this.toggleTuneLockToolStripMenuItem.Click += new System.EventHandler(this.ToggleTuneLockToolStripMenuItem_Click);
            //
            // changePasswordToolStripMenuItem
            //
            this.changePasswordToolStripMenuItem.Enabled = false;
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.changePasswordToolStripMenuItem.Text = "Change password...";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.ChangePasswordToolStripMenuItem_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(187, 6);
            //
            // resetFactoryMapsToolStripMenuItem
            //
            this.resetFactoryMapsToolStripMenuItem.Enabled = false;
            this.resetFactoryMapsToolStripMenuItem.Name = "resetFactoryMapsToolStripMenuItem";
            this.resetFactoryMapsToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.resetFactoryMapsToolStripMenuItem.Text = "Reset factory tune";
            this.resetFactoryMapsToolStripMenuItem.Click += new System.EventHandler(this.ResetFactoryMapsToolStripMenuItem_Click);
            //
            // toolStripMenuItem_main_help
            //
            this.toolStripMenuItem_main_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.toolStripMenuItem_main_help.Name = "toolStripMenuItem_main_help";
            this.toolStripMenuItem_main_help.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItem_main_help.Text = "Help";
            //
            // aboutToolStripMenuItem
            //
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            //
            // openFileDialog_tune
            //
            this.openFileDialog_tune.Filter = "Project files|*.efp|All files|*.*";
            this.openFileDialog_tune.Title = "Open project...";
            this.openFileDialog_tune.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_tune_FileOk);
            //
            // saveFileDialog_tune
            //
            this.saveFileDialog_tune.DefaultExt = "efp";
            this.saveFileDialog_tune.Filter = "Project files|*.efp";
            this.saveFileDialog_tune.Title = "Save project...";
            //
            // statusStrip
            //
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_connection_status,
            this.toolStripStatusLabel_device_firmware,
            this.toolStripStatusLabel_version});
            this.statusStrip.Location = new System.Drawing.Point(2, 787);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1191, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 31;
            this.statusStrip.Text = "statusStrip1";
            //
            // toolStripStatusLabel_connection_status
            //
            this.toolStripStatusLabel_connection_status.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel_connection_status.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel_connection_status.Name = "toolStripStatusLabel_connection_status";
            this.toolStripStatusLabel_connection_status.Size = new System.Drawing.Size(86, 17);
            this.toolStripStatusLabel_connection_status.Text = "Not connected";
            //
            // toolStripStatusLabel_device_firmware
            //
            this.toolStripStatusLabel_device_firmware.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel_device_firmware.Name = "toolStripStatusLabel_device_firmware";
            this.toolStripStatusLabel_device_firmware.Size = new System.Drawing.Size(4, 17);
            //
            // toolStripStatusLabel_version
            //
            this.toolStripStatusLabel_version.Name = "toolStripStatusLabel_version";
            this.toolStripStatusLabel_version.Size = new System.Drawing.Size(1086, 17);
            this.toolStripStatusLabel_version.Spring = true;
            this.toolStripStatusLabel_version.Text = "v x.xx";
            this.toolStripStatusLabel_version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // groupBox_gauge_1
            //
            this.groupBox_gauge_1.Controls.Add(this.tableLayoutPanel_gauge_1);
            this.groupBox_gauge_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_gauge_1.Location = new System.Drawing.Point(3, 3);
            this.groupBox_gauge_1.MinimumSize = new System.Drawing.Size(162, 227);
            this.groupBox_gauge_1.Name = "groupBox_gauge_1";
            this.groupBox_gauge_1.Size = new System.Drawing.Size(164, 231);
            this.groupBox_gauge_1.TabIndex = 35;
            this.groupBox_gauge_1.TabStop = false;
            this.groupBox_gauge_1.Text = "Gauge name";
            //
            // tableLayoutPanel_gauge_1
            //
            this.tableLayoutPanel_gauge_1.ColumnCount = 1;
            this.tableLayoutPanel_gauge_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_1.Controls.Add(this.pictureBox_gauge_1, 0, 0);
            this.tableLayoutPanel_gauge_1.Controls.Add(this.textBox_data_1, 0, 1);
            this.tableLayoutPanel_gauge_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gauge_1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_gauge_1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gauge_1.Name = "tableLayoutPanel_gauge_1";
            this.tableLayoutPanel_gauge_1.RowCount = 2;
            this.tableLayoutPanel_gauge_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_gauge_1.Size = new System.Drawing.Size(158, 212);
            this.tableLayoutPanel_gauge_1.TabIndex = 21;
            //
            // pictureBox_gauge_1
            //
            this.pictureBox_gauge_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_gauge_1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_gauge_1.Name = "pictureBox_gauge_1";
            this.pictureBox_gauge_1.Size = new System.Drawing.Size(152, 156);
            this.pictureBox_gauge_1.TabIndex = 25;
            this.pictureBox_gauge_1.TabStop = false;
            this.pictureBox_gauge_1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_gauge_1_Paint);
            //
            // groupBox_gauge_2
            //
            this.groupBox_gauge_2.Controls.Add(this.tableLayoutPanel_gauge_2);
            this.groupBox_gauge_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_gauge_2.Location = new System.Drawing.Point(173, 3);
            this.groupBox_gauge_2.MinimumSize = new System.Drawing.Size(162, 227);
            this.groupBox_gauge_2.Name = "groupBox_gauge_2";
            this.groupBox_gauge_2.Size = new System.Drawing.Size(164, 231);
            this.groupBox_gauge_2.TabIndex = 36;
            this.groupBox_gauge_2.TabStop = false;
            this.groupBox_gauge_2.Text = "Gauge name";
            //
            // tableLayoutPanel_gauge_2
            //
            this.tableLayoutPanel_gauge_2.ColumnCount = 1;
            this.tableLayoutPanel_gauge_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_2.Controls.Add(this.pictureBox_gauge_2, 0, 0);
            this.tableLayoutPanel_gauge_2.Controls.Add(this.textBox_data_2, 0, 1);
            this.tableLayoutPanel_gauge_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gauge_2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_gauge_2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gauge_2.Name = "tableLayoutPanel_gauge_2";
            this.tableLayoutPanel_gauge_2.RowCount = 2;
            this.tableLayoutPanel_gauge_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_gauge_2.Size = new System.Drawing.Size(158, 212);
            this.tableLayoutPanel_gauge_2.TabIndex = 22;
            //
            // pictureBox_gauge_2
            //
            this.pictureBox_gauge_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_gauge_2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_gauge_2.Name = "pictureBox_gauge_2";
            this.pictureBox_gauge_2.Size = new System.Drawing.Size(152, 156);
            this.pictureBox_gauge_2.TabIndex = 26;
            this.pictureBox_gauge_2.TabStop = false;
            this.pictureBox_gauge_2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_gauge_2_Paint);
            //
            // groupBox_gauge_3
            //
            this.groupBox_gauge_3.Controls.Add(this.tableLayoutPanel_gauge_3);
            this.groupBox_gauge_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_gauge_3.Location = new System.Drawing.Point(343, 3);
            this.groupBox_gauge_3.MinimumSize = new System.Drawing.Size(162, 227);
            this.groupBox_gauge_3.Name = "groupBox_gauge_3";
            this.groupBox_gauge_3.Size = new System.Drawing.Size(164, 231);
            this.groupBox_gauge_3.TabIndex = 37;
            this.groupBox_gauge_3.TabStop = false;
            this.groupBox_gauge_3.Text = "Gauge name";
            //
            // tableLayoutPanel_gauge_3
            //
            this.tableLayoutPanel_gauge_3.ColumnCount = 1;
            this.tableLayoutPanel_gauge_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_3.Controls.Add(this.pictureBox_gauge_3, 0, 0);
            this.tableLayoutPanel_gauge_3.Controls.Add(this.textBox_data_3, 0, 1);
            this.tableLayoutPanel_gauge_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gauge_3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_gauge_3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gauge_3.Name = "tableLayoutPanel_gauge_3";
            this.tableLayoutPanel_gauge_3.RowCount = 2;
            this.tableLayoutPanel_gauge_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_gauge_3.Size = new System.Drawing.Size(158, 212);
            this.tableLayoutPanel_gauge_3.TabIndex = 22;
            //
            // pictureBox_gauge_3
            //
            this.pictureBox_gauge_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_gauge_3.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_gauge_3.Name = "pictureBox_gauge_3";
            this.pictureBox_gauge_3.Size = new System.Drawing.Size(152, 156);
            this.pictureBox_gauge_3.TabIndex = 24;
            this.pictureBox_gauge_3.TabStop = false;
            this.pictureBox_gauge_3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_gauge_3_Paint);
            //
            // groupBox_gauge_4
            //
            this.groupBox_gauge_4.Controls.Add(this.tableLayoutPanel_gauge_4);
            this.groupBox_gauge_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_gauge_4.Location = new System.Drawing.Point(513, 3);
            this.groupBox_gauge_4.MinimumSize = new System.Drawing.Size(162, 227);
            this.groupBox_gauge_4.Name = "groupBox_gauge_4";
            this.groupBox_gauge_4.Size = new System.Drawing.Size(164, 231);
            this.groupBox_gauge_4.TabIndex = 38;
            this.groupBox_gauge_4.TabStop = false;
            this.groupBox_gauge_4.Text = "Gauge name";
            //
            // tableLayoutPanel_gauge_4
            //
            this.tableLayoutPanel_gauge_4.ColumnCount = 1;
            this.tableLayoutPanel_gauge_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_4.Controls.Add(this.pictureBox_gauge_4, 0, 0);
            this.tableLayoutPanel_gauge_4.Controls.Add(this.textBox_data_4, 0, 1);
            this.tableLayoutPanel_gauge_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gauge_4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_gauge_4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gauge_4.Name = "tableLayoutPanel_gauge_4";
            this.tableLayoutPanel_gauge_4.RowCount = 2;
            this.tableLayoutPanel_gauge_4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_gauge_4.Size = new System.Drawing.Size(158, 212);
            this.tableLayoutPanel_gauge_4.TabIndex = 22;
            //
            // pictureBox_gauge_4
            //
            this.pictureBox_gauge_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_gauge_4.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_gauge_4.Name = "pictureBox_gauge_4";
            this.pictureBox_gauge_4.Size = new System.Drawing.Size(152, 156);
            this.pictureBox_gauge_4.TabIndex = 25;
            this.pictureBox_gauge_4.TabStop = false;
            this.pictureBox_gauge_4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_gauge_4_Paint);
            //
            // groupBox_gauge_5
            //
            this.groupBox_gauge_5.Controls.Add(this.tableLayoutPanel_gauge_5);
            this.groupBox_gauge_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_gauge_5.Location = new System.Drawing.Point(683, 3);
            this.groupBox_gauge_5.MinimumSize = new System.Drawing.Size(162, 227);
            this.groupBox_gauge_5.Name = "groupBox_gauge_5";
            this.groupBox_gauge_5.Size = new System.Drawing.Size(164, 231);
            this.groupBox_gauge_5.TabIndex = 39;
            this.groupBox_gauge_5.TabStop = false;
            this.groupBox_gauge_5.Text = "Gauge name";
            //
            // tableLayoutPanel_gauge_5
            //
            this.tableLayoutPanel_gauge_5.ColumnCount = 1;
            this.tableLayoutPanel_gauge_5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_5.Controls.Add(this.pictureBox_gauge_5, 0, 0);
            this.tableLayoutPanel_gauge_5.Controls.Add(this.textBox_data_5, 0, 1);
            this.tableLayoutPanel_gauge_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gauge_5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_gauge_5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gauge_5.Name = "tableLayoutPanel_gauge_5";
            this.tableLayoutPanel_gauge_5.RowCount = 2;
            this.tableLayoutPanel_gauge_5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_gauge_5.Size = new System.Drawing.Size(158, 212);
            this.tableLayoutPanel_gauge_5.TabIndex = 22;
            //
            // pictureBox_gauge_5
            //
            this.pictureBox_gauge_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_gauge_5.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_gauge_5.Name = "pictureBox_gauge_5";
            this.pictureBox_gauge_5.Size = new System.Drawing.Size(152, 156);
            this.pictureBox_gauge_5.TabIndex = 26;
            this.pictureBox_gauge_5.TabStop = false;
            this.pictureBox_gauge_5.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_gauge_5_Paint);
            //
            // groupBox_gauge_6
            //
            this.groupBox_gauge_6.Controls.Add(this.tableLayoutPanel_gauge_6);
            this.groupBox_gauge_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_gauge_6.Location = new System.Drawing.Point(853, 3);
            this.groupBox_gauge_6.MinimumSize = new System.Drawing.Size(162, 227);
            this.groupBox_gauge_6.Name = "groupBox_gauge_6";
            this.groupBox_gauge_6.Size = new System.Drawing.Size(164, 231);
            this.groupBox_gauge_6.TabIndex = 40;
            this.groupBox_gauge_6.TabStop = false;
            this.groupBox_gauge_6.Text = "Gauge name";
            //
            // tableLayoutPanel_gauge_6
            //
            this.tableLayoutPanel_gauge_6.ColumnCount = 1;
            this.tableLayoutPanel_gauge_6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_6.Controls.Add(this.pictureBox_gauge_6, 0, 0);
            this.tableLayoutPanel_gauge_6.Controls.Add(this.textBox_data_6, 0, 1);
            this.tableLayoutPanel_gauge_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gauge_6.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_gauge_6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gauge_6.Name = "tableLayoutPanel_gauge_6";
            this.tableLayoutPanel_gauge_6.RowCount = 2;
            this.tableLayoutPanel_gauge_6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_gauge_6.Size = new System.Drawing.Size(158, 212);
            this.tableLayoutPanel_gauge_6.TabIndex = 22;
            //
            // pictureBox_gauge_6
            //
            this.pictureBox_gauge_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_gauge_6.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_gauge_6.Name = "pictureBox_gauge_6";
            this.pictureBox_gauge_6.Size = new System.Drawing.Size(152, 156);
            this.pictureBox_gauge_6.TabIndex = 27;
            this.pictureBox_gauge_6.TabStop = false;
            this.pictureBox_gauge_6.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_gauge_6_Paint);
            //
            // groupBox_gauge_7
            //
            this.groupBox_gauge_7.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_gauge_7.Controls.Add(this.tableLayoutPanel_gauge_7);
            this.groupBox_gauge_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_gauge_7.Location = new System.Drawing.Point(1023, 3);
            this.groupBox_gauge_7.MinimumSize = new System.Drawing.Size(162, 227);
            this.groupBox_gauge_7.Name = "groupBox_gauge_7";
            this.groupBox_gauge_7.Size = new System.Drawing.Size(165, 231);
            this.groupBox_gauge_7.TabIndex = 41;
            this.groupBox_gauge_7.TabStop = false;
            this.groupBox_gauge_7.Text = "Gauge name";
            //
            // tableLayoutPanel_gauge_7
            //
            this.tableLayoutPanel_gauge_7.ColumnCount = 1;
            this.tableLayoutPanel_gauge_7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_7.Controls.Add(this.pictureBox_gauge_7, 0, 0);
            this.tableLayoutPanel_gauge_7.Controls.Add(this.textBox_data_7, 0, 1);
            this.tableLayoutPanel_gauge_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gauge_7.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel_gauge_7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gauge_7.Name = "tableLayoutPanel_gauge_7";
            this.tableLayoutPanel_gauge_7.RowCount = 2;
            this.tableLayoutPanel_gauge_7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_gauge_7.Size = new System.Drawing.Size(159, 212);
            this.tableLayoutPanel_gauge_7.TabIndex = 22;
            //
            // pictureBox_gauge_7
            //
            this.pictureBox_gauge_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_gauge_7.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_gauge_7.Name = "pictureBox_gauge_7";
            this.pictureBox_gauge_7.Size = new System.Drawing.Size(153, 156);
            this.pictureBox_gauge_7.TabIndex = 28;
            this.pictureBox_gauge_7.TabStop = false;
            this.pictureBox_gauge_7.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_gauge_7_Paint);
            //
            // textBox_data_7
            //
            this.textBox_data_7.BackColor = System.Drawing.Color.Black;
            this.textBox_data_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_data_7.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_data_7.ForeColor = System.Drawing.Color.Coral;
            this.textBox_data_7.Location = new System.Drawing.Point(3, 165);
            this.textBox_data_7.Name = "textBox_data_7";
            this.textBox_data_7.ReadOnly = true;
            this.textBox_data_7.Size = new System.Drawing.Size(153, 43);
            this.textBox_data_7.TabIndex = 28;
            this.textBox_data_7.Text = "0.0";
            this.textBox_data_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // tabControl_data
            //
            this.tabControl_data.Controls.Add(this.tabPage_3d_map);
            this.tabControl_data.Controls.Add(this.tabPage_status);
            this.tabControl_data.Controls.Add(this.tabPage_faultCodes);
            this.tabControl_data.Controls.Add(this.tabPage_log);
            this.tabControl_data.Controls.Add(this.tabPage_scatter);
            this.tabControl_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_data.Location = new System.Drawing.Point(668, 3);
            this.tabControl_data.MinimumSize = new System.Drawing.Size(506, 470);
            this.tabControl_data.Name = "tabControl_data";
            this.tabControl_data.SelectedIndex = 0;
            this.tabControl_data.Size = new System.Drawing.Size(520, 478);
            this.tabControl_data.TabIndex = 42;
            this.tabControl_data.SelectedIndexChanged += new System.EventHandler(this.tabControl_data_SelectedIndexChanged);
            //
            // tabPage_3d_map
            //
            this.tabPage_3d_map.Controls.Add(this.radioButton_crankHoldMap);
            this.tabPage_3d_map.Controls.Add(this.radioButton_crankMap);
            this.tabPage_3d_map.Controls.Add(this.radioButton_startupMap);
            this.tabPage_3d_map.Controls.Add(this.radioButton_fuelMap);
            this.tabPage_3d_map.Controls.Add(this.pictureBox_3d);
            this.tabPage_3d_map.Location = new System.Drawing.Point(4, 22);
            this.tabPage_3d_map.Name = "tabPage_3d_map";
            this.tabPage_3d_map.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_3d_map.Size = new System.Drawing.Size(512, 452);
            this.tabPage_3d_map.TabIndex = 0;
            this.tabPage_3d_map.Text = "3D maps";
            this.tabPage_3d_map.UseVisualStyleBackColor = true;
            //
            // radioButton_crankHoldMap
            //
            this.radioButton_crankHoldMap.AutoSize = true;
            this.radioButton_crankHoldMap.BackColor = System.Drawing.Color.LightGray;
            this.radioButton_crankHoldMap.Location = new System.Drawing.Point(12, 44);
            this.radioButton_crankHoldMap.Name = "radioButton_crankHoldMap";
            this.radioButton_crankHoldMap.Size = new System.Drawing.Size(76, 17);
            this.radioButton_crankHoldMap.TabIndex = 24;
            this.radioButton_crankHoldMap.Text = "Crank hold";
            this.radioButton_crankHoldMap.UseVisualStyleBackColor = false;
            this.radioButton_crankHoldMap.CheckedChanged += new System.EventHandler(this.RadioButton_crankHoldMap_CheckedChanged);
            //
            // radioButton_crankMap
            //
            this.radioButton_crankMap.AutoSize = true;
            this.radioButton_crankMap.BackColor = System.Drawing.Color.LightGray;
            this.radioButton_crankMap.Location = new System.Drawing.Point(12, 27);
            this.radioButton_crankMap.Name = "radioButton_crankMap";
            this.radioButton_crankMap.Size = new System.Drawing.Size(53, 17);
            this.radioButton_crankMap.TabIndex = 23;
            this.radioButton_crankMap.Text = "Crank";
            this.radioButton_crankMap.UseVisualStyleBackColor = false;
            this.radioButton_crankMap.CheckedChanged += new System.EventHandler(this.RadioButton_crankMap_CheckedChanged);
            //
            // radioButton_startupMap
            //
            this.radioButton_startupMap.AutoSize = true;
            this.radioButton_startupMap.BackColor = System.Drawing.Color.LightGray;
            this.radioButton_startupMap.Location = new System.Drawing.Point(12, 61);
            this.radioButton_startupMap.Name = "radioButton_startupMap";
            this.radioButton_startupMap.Size = new System.Drawing.Size(65, 17);
            this.radioButton_startupMap.TabIndex = 22;
            this.radioButton_startupMap.Text = "Warmup";
            this.radioButton_startupMap.UseVisualStyleBackColor = false;
            this.radioButton_startupMap.CheckedChanged += new System.EventHandler(this.RadioButton_startupMap_CheckedChanged);
            //
            // radioButton_fuelMap
            //
            this.radioButton_fuelMap.AutoSize = true;
            this.radioButton_fuelMap.BackColor = System.Drawing.Color.LightGray;
            this.radioButton_fuelMap.Checked = true;
            this.radioButton_fuelMap.Location = new System.Drawing.Point(12, 10);
            this.radioButton_fuelMap.Name = "radioButton_fuelMap";
            this.radioButton_fuelMap.Size = new System.Drawing.Size(59, 17);
            this.radioButton_fuelMap.TabIndex = 21;
            this.radioButton_fuelMap.TabStop = true;
            this.radioButton_fuelMap.Text = "Fueling";
            this.radioButton_fuelMap.UseVisualStyleBackColor = false;
            this.radioButton_fuelMap.CheckedChanged += new System.EventHandler(this.RadioButton_fuelMap_CheckedChanged);
            //
            // pictureBox_3d
            //
            this.pictureBox_3d.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_3d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_3d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_3d.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_3d.Name = "pictureBox_3d";
            this.pictureBox_3d.Size = new System.Drawing.Size(506, 446);
            this.pictureBox_3d.TabIndex = 20;
            this.pictureBox_3d.TabStop = false;
            this.pictureBox_3d.SizeChanged += new System.EventHandler(this.PictureBox_3d_SizeChanged);
            this.pictureBox_3d.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_3d_Paint);
            this.pictureBox_3d.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_3d_MouseDown);
            this.pictureBox_3d.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_3d_MouseMove);
            this.pictureBox_3d.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_3d_MouseUp);
            //
            // tabPage_status
            //
            this.tabPage_status.Controls.Add(this.groupBox_sensors);
            this.tabPage_status.Controls.Add(this.groupBox1);
            this.tabPage_status.Controls.Add(this.groupBox_injActivity);
            this.tabPage_status.Location = new System.Drawing.Point(4, 22);
            this.tabPage_status.Name = "tabPage_status";
            this.tabPage_status.Size = new System.Drawing.Size(512, 452);
            this.tabPage_status.TabIndex = 2;
            this.tabPage_status.Text = "Status";
            this.tabPage_status.UseVisualStyleBackColor = true;
            //
            // groupBox_sensors
            //
            this.groupBox_sensors.Controls.Add(this.label30);
            this.groupBox_sensors.Controls.Add(this.pictureBox_ethanol_sensor_locked);
            this.groupBox_sensors.Controls.Add(this.label17);
            this.groupBox_sensors.Location = new System.Drawing.Point(15, 94);
            this.groupBox_sensors.Name = "groupBox_sensors";
            this.groupBox_sensors.Size = new System.Drawing.Size(469, 62);
            this.groupBox_sensors.TabIndex = 20;
            this.groupBox_sensors.TabStop = false;
            this.groupBox_sensors.Text = "Sensors";
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(162, 28);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(214, 13);
            this.label30.TabIndex = 24;
            this.label30.Text = "While injector duty cycle is 0 % or over 50 %";
            //
            // pictureBox_ethanol_sensor_locked
            //
            this.pictureBox_ethanol_sensor_locked.BackColor = System.Drawing.Color.Black;
            this.pictureBox_ethanol_sensor_locked.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_ethanol_sensor_locked.Location = new System.Drawing.Point(23, 28);
            this.pictureBox_ethanol_sensor_locked.Name = "pictureBox_ethanol_sensor_locked";
            this.pictureBox_ethanol_sensor_locked.Size = new System.Drawing.Size(13, 13);
            this.pictureBox_ethanol_sensor_locked.TabIndex = 23;
            this.pictureBox_ethanol_sensor_locked.TabStop = false;
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(42, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(112, 13);
            this.label17.TabIndex = 19;
            this.label17.Text = "Ethanol sensor locked";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label_status_startupTemprerature_unit);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.textBox_crankHoldPulses);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.textBox_crankPulses);
            this.groupBox1.Controls.Add(this.textBox_startupAddition);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.textBox_startupTemperature);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.textBox_startupDecay);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.textBox_startupHold);
            this.groupBox1.Controls.Add(this.pictureBox_startupActive);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.textBox_startupPhase);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Location = new System.Drawing.Point(15, 162);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(469, 269);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Startup";
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(295, 68);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(15, 13);
            this.label42.TabIndex = 40;
            this.label42.Text = "%";
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(295, 200);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(24, 13);
            this.label29.TabIndex = 35;
            this.label29.Text = "sec";
            //
            // label_status_startupTemprerature_unit
            //
            this.label_status_startupTemprerature_unit.AutoSize = true;
            this.label_status_startupTemprerature_unit.Location = new System.Drawing.Point(295, 101);
            this.label_status_startupTemprerature_unit.Name = "label_status_startupTemprerature_unit";
            this.label_status_startupTemprerature_unit.Size = new System.Drawing.Size(18, 13);
            this.label_status_startupTemprerature_unit.TabIndex = 39;
            this.label_status_startupTemprerature_unit.Text = "°C";
            //
            // label40
            //
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(295, 167);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(24, 13);
            this.label40.TabIndex = 38;
            this.label40.Text = "pcs";
            //
            // label39
            //
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(295, 134);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(24, 13);
            this.label39.TabIndex = 37;
            this.label39.Text = "pcs";
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(295, 233);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(24, 13);
            this.label31.TabIndex = 36;
            this.label31.Text = "sec";
            //
            // label37
            //
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(18, 167);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(91, 13);
            this.label37.TabIndex = 34;
            this.label37.Text = "Crank hold pulses";
            //
            // textBox_crankHoldPulses
            //
            this.textBox_crankHoldPulses.BackColor = System.Drawing.Color.Black;
            this.textBox_crankHoldPulses.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_crankHoldPulses.ForeColor = System.Drawing.Color.Coral;
            this.textBox_crankHoldPulses.Location = new System.Drawing.Point(124, 160);
            this.textBox_crankHoldPulses.Name = "textBox_crankHoldPulses";
            this.textBox_crankHoldPulses.ReadOnly = true;
            this.textBox_crankHoldPulses.Size = new System.Drawing.Size(165, 27);
            this.textBox_crankHoldPulses.TabIndex = 33;
            this.textBox_crankHoldPulses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // label38
            //
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(18, 134);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(68, 13);
            this.label38.TabIndex = 32;
            this.label38.Text = "Crank pulses";
            //
            // textBox_crankPulses
            //
            this.textBox_crankPulses.BackColor = System.Drawing.Color.Black;
            this.textBox_crankPulses.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_crankPulses.ForeColor = System.Drawing.Color.Coral;
            this.textBox_crankPulses.Location = new System.Drawing.Point(124, 127);
            this.textBox_crankPulses.Name = "textBox_crankPulses";
            this.textBox_crankPulses.ReadOnly = true;
            this.textBox_crankPulses.Size = new System.Drawing.Size(165, 27);
            this.textBox_crankPulses.TabIndex = 31;
            this.textBox_crankPulses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBox_startupAddition
            //
            this.textBox_startupAddition.BackColor = System.Drawing.Color.Black;
            this.textBox_startupAddition.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_startupAddition.ForeColor = System.Drawing.Color.Coral;
            this.textBox_startupAddition.Location = new System.Drawing.Point(124, 61);
            this.textBox_startupAddition.Name = "textBox_startupAddition";
            this.textBox_startupAddition.ReadOnly = true;
            this.textBox_startupAddition.Size = new System.Drawing.Size(165, 27);
            this.textBox_startupAddition.TabIndex = 30;
            this.textBox_startupAddition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(18, 68);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(55, 13);
            this.label25.TabIndex = 29;
            this.label25.Text = "Correction";
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(18, 101);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 13);
            this.label24.TabIndex = 28;
            this.label24.Text = "Startup temperature";
            //
            // textBox_startupTemperature
            //
            this.textBox_startupTemperature.BackColor = System.Drawing.Color.Black;
            this.textBox_startupTemperature.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_startupTemperature.ForeColor = System.Drawing.Color.Coral;
            this.textBox_startupTemperature.Location = new System.Drawing.Point(124, 94);
            this.textBox_startupTemperature.Name = "textBox_startupTemperature";
            this.textBox_startupTemperature.ReadOnly = true;
            this.textBox_startupTemperature.Size = new System.Drawing.Size(165, 27);
            this.textBox_startupTemperature.TabIndex = 27;
            this.textBox_startupTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(18, 233);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(79, 13);
            this.label23.TabIndex = 26;
            this.label23.Text = "Decay duration";
            //
            // textBox_startupDecay
            //
            this.textBox_startupDecay.BackColor = System.Drawing.Color.Black;
            this.textBox_startupDecay.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_startupDecay.ForeColor = System.Drawing.Color.Coral;
            this.textBox_startupDecay.Location = new System.Drawing.Point(124, 226);
            this.textBox_startupDecay.Name = "textBox_startupDecay";
            this.textBox_startupDecay.ReadOnly = true;
            this.textBox_startupDecay.Size = new System.Drawing.Size(165, 27);
            this.textBox_startupDecay.TabIndex = 25;
            this.textBox_startupDecay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(18, 200);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 13);
            this.label22.TabIndex = 24;
            this.label22.Text = "Hold duration";
            //
            // textBox_startupHold
            //
            this.textBox_startupHold.BackColor = System.Drawing.Color.Black;
            this.textBox_startupHold.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_startupHold.ForeColor = System.Drawing.Color.Coral;
            this.textBox_startupHold.Location = new System.Drawing.Point(124, 193);
            this.textBox_startupHold.Name = "textBox_startupHold";
            this.textBox_startupHold.ReadOnly = true;
            this.textBox_startupHold.Size = new System.Drawing.Size(165, 27);
            this.textBox_startupHold.TabIndex = 23;
            this.textBox_startupHold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // pictureBox_startupActive
            //
            this.pictureBox_startupActive.BackColor = System.Drawing.Color.Black;
            this.pictureBox_startupActive.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_startupActive.Location = new System.Drawing.Point(353, 35);
            this.pictureBox_startupActive.Name = "pictureBox_startupActive";
            this.pictureBox_startupActive.Size = new System.Drawing.Size(13, 13);
            this.pictureBox_startupActive.TabIndex = 22;
            this.pictureBox_startupActive.TabStop = false;
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(372, 35);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 13);
            this.label18.TabIndex = 21;
            this.label18.Text = "Active";
            //
            // textBox_startupPhase
            //
            this.textBox_startupPhase.BackColor = System.Drawing.Color.Black;
            this.textBox_startupPhase.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_startupPhase.ForeColor = System.Drawing.Color.Coral;
            this.textBox_startupPhase.Location = new System.Drawing.Point(124, 28);
            this.textBox_startupPhase.Name = "textBox_startupPhase";
            this.textBox_startupPhase.ReadOnly = true;
            this.textBox_startupPhase.Size = new System.Drawing.Size(165, 27);
            this.textBox_startupPhase.TabIndex = 21;
            this.textBox_startupPhase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(18, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 13);
            this.label21.TabIndex = 20;
            this.label21.Text = "Phase";
            //
            // groupBox_injActivity
            //
            this.groupBox_injActivity.Controls.Add(this.pictureBox_inj_status_7);
            this.groupBox_injActivity.Controls.Add(this.pictureBox_inj_status_6);
            this.groupBox_injActivity.Controls.Add(this.pictureBox_inj_status_5);
            this.groupBox_injActivity.Controls.Add(this.pictureBox_inj_status_4);
            this.groupBox_injActivity.Controls.Add(this.pictureBox_inj_status_3);
            this.groupBox_injActivity.Controls.Add(this.pictureBox_inj_status_2);
            this.groupBox_injActivity.Controls.Add(this.pictureBox_inj_status_1);
            this.groupBox_injActivity.Controls.Add(this.pictureBox_inj_status_0);
            this.groupBox_injActivity.Controls.Add(this.label2);
            this.groupBox_injActivity.Controls.Add(this.label3);
            this.groupBox_injActivity.Controls.Add(this.label4);
            this.groupBox_injActivity.Controls.Add(this.label6);
            this.groupBox_injActivity.Controls.Add(this.label7);
            this.groupBox_injActivity.Controls.Add(this.label8);
            this.groupBox_injActivity.Controls.Add(this.label9);
            this.groupBox_injActivity.Controls.Add(this.label10);
            this.groupBox_injActivity.Location = new System.Drawing.Point(15, 14);
            this.groupBox_injActivity.Name = "groupBox_injActivity";
            this.groupBox_injActivity.Size = new System.Drawing.Size(469, 74);
            this.groupBox_injActivity.TabIndex = 16;
            this.groupBox_injActivity.TabStop = false;
            this.groupBox_injActivity.Text = "Injector channel activity";
            //
            // pictureBox_inj_status_7
            //
            this.pictureBox_inj_status_7.BackColor = System.Drawing.Color.Black;
            this.pictureBox_inj_status_7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_inj_status_7.Location = new System.Drawing.Point(156, 42);
            this.pictureBox_inj_status_7.Name = "pictureBox_inj_status_7";
            this.pictureBox_inj_status_7.Size = new System.Drawing.Size(13, 13);
            this.pictureBox_inj_status_7.TabIndex = 30;
            this.pictureBox_inj_status_7.TabStop = false;
            //
            // pictureBox_inj_status_6
            //
            this.pictureBox_inj_status_6.BackColor = System.Drawing.Color.Black;
            this.pictureBox_inj_status_6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_inj_status_6.Location = new System.Drawing.Point(137, 42);
            this.pictureBox_inj_status_6.Name = "pictureBox_inj_status_6";
            this.pictureBox_inj_status_6.Size = new System.Drawing.Size(13, 13);
            this.pictureBox_inj_status_6.TabIndex = 29;
            this.pictureBox_inj_status_6.TabStop = false;
            //
            // pictureBox_inj_status_5
            //
            this.pictureBox_inj_status_5.BackColor = System.Drawing.Color.Black;
            this.pictureBox_inj_status_5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_inj_status_5.Location = new System.Drawing.Point(118, 42);
            this.pictureBox_inj_status_5.Name = "pictureBox_inj_status_5";
            this.pictureBox_inj_status_5.Size = new System.Drawing.Size(13, 13);
            this.pictureBox_inj_status_5.TabIndex = 28;
            this.pictureBox_inj_status_5.TabStop = false;
            //
            // pictureBox_inj_status_4
            //
            this.pictureBox_inj_status_4.BackColor = System.Drawing.Color.Black;
            this.pictureBox_inj_status_4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_inj_status_4.Location = new System.Drawing.Point(99, 42);
            this.pictureBox_inj_status_4.Name = "pictureBox_inj_status_4";
            this.pictureBox_inj_status_4.Size = new System.Drawing.Size(13, 13);
            this.pictureBox_inj_status_4.TabIndex = 27;
            this.pictureBox_inj_status_4.TabStop = false;
            //
            // pictureBox_inj_status_3
            //
            this.pictureBox_inj_status_3.BackColor = System.Drawing.Color.Black;
            this.pictureBox_inj_status_3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_inj_status_3.Location = new System.Drawing.Point(80, 42);
            this.pictureBox_inj_status_3.Name = "pictureBox_inj_status_3";
            this.pictureBox_inj_status_3.Size = new System.Drawing.Size(13, 13);
            this.pictureBox_inj_status_3.TabIndex = 26;
            this.pictureBox_inj_status_3.TabStop = false;
            //
            // pictureBox_inj_status_2
            //
            this.pictureBox_inj_status_2.BackColor = System.Drawing.Color.Black;
            this.pictureBox_inj_status_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_inj_status_2.Location = new System.Drawing.Point(61, 42);
            this.pictureBox_inj_status_2.Name = "pictureBox_inj_status_2";
            this.pictureBox_inj_status_2.Size = new System.Drawing.Size(13, 13);
            this.pictureBox_inj_status_2.TabIndex = 25;
            this.pictureBox_inj_status_2.TabStop = false;
            //
            // pictureBox_inj_status_1
            //
            this.pictureBox_inj_status_1.BackColor = System.Drawing.Color.Black;
            this.pictureBox_inj_status_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_inj_status_1.Location = new System.Drawing.Point(42, 42);
            this.pictureBox_inj_status_1.Name = "pictureBox_inj_status_1";
            this.pictureBox_inj_status_1.Size = new System.Drawing.Size(13, 13);
            this.pictureBox_inj_status_1.TabIndex = 24;
            this.pictureBox_inj_status_1.TabStop = false;
            //
            // pictureBox_inj_status_0
            //
            this.pictureBox_inj_status_0.BackColor = System.Drawing.Color.Black;
            this.pictureBox_inj_status_0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_inj_status_0.Location = new System.Drawing.Point(23, 42);
            this.pictureBox_inj_status_0.Name = "pictureBox_inj_status_0";
            this.pictureBox_inj_status_0.Size = new System.Drawing.Size(13, 13);
            this.pictureBox_inj_status_0.TabIndex = 23;
            this.pictureBox_inj_status_0.TabStop = false;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "1";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "2";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(61, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "3";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(80, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "4";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(99, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "5";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(118, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "6";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(137, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "7";
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(156, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "8";
            //
            // tabPage_faultCodes
            //
            this.tabPage_faultCodes.Controls.Add(this.button_clearFaults);
            this.tabPage_faultCodes.Controls.Add(this.label_fault_list_stored);
            this.tabPage_faultCodes.Controls.Add(this.listBox_faultsStored);
            this.tabPage_faultCodes.Controls.Add(this.label19);
            this.tabPage_faultCodes.Controls.Add(this.listBox_faultsActive);
            this.tabPage_faultCodes.Location = new System.Drawing.Point(4, 22);
            this.tabPage_faultCodes.Name = "tabPage_faultCodes";
            this.tabPage_faultCodes.Size = new System.Drawing.Size(512, 452);
            this.tabPage_faultCodes.TabIndex = 3;
            this.tabPage_faultCodes.Text = "Fault codes";
            this.tabPage_faultCodes.UseVisualStyleBackColor = true;
            //
            // button_clearFaults
            //
            this.button_clearFaults.Location = new System.Drawing.Point(15, 408);
            this.button_clearFaults.Name = "button_clearFaults";
            this.button_clearFaults.Size = new System.Drawing.Size(466, 23);
            this.button_clearFaults.TabIndex = 4;
            this.button_clearFaults.Text = "Clear faults";
            this.button_clearFaults.UseVisualStyleBackColor = true;
            this.button_clearFaults.Click += new System.EventHandler(this.Button_clearFaults_Click);
            //
            // label_fault_list_stored
            //
            this.label_fault_list_stored.AutoSize = true;
            this.label_fault_list_stored.Location = new System.Drawing.Point(248, 20);
            this.label_fault_list_stored.Name = "label_fault_list_stored";
            this.label_fault_list_stored.Size = new System.Drawing.Size(38, 13);
            this.label_fault_list_stored.TabIndex = 3;
            this.label_fault_list_stored.Text = "Stored";
            //
            // listBox_faultsStored
            //
            this.listBox_faultsStored.BackColor = System.Drawing.Color.Black;
            this.listBox_faultsStored.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox_faultsStored.ForeColor = System.Drawing.Color.Coral;
            this.listBox_faultsStored.FormattingEnabled = true;
            this.listBox_faultsStored.Location = new System.Drawing.Point(251, 38);
            this.listBox_faultsStored.Name = "listBox_faultsStored";
            this.listBox_faultsStored.Size = new System.Drawing.Size(230, 342);
            this.listBox_faultsStored.TabIndex = 2;
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "Active";
            //
            // listBox_faultsActive
            //
            this.listBox_faultsActive.BackColor = System.Drawing.Color.Black;
            this.listBox_faultsActive.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox_faultsActive.ForeColor = System.Drawing.Color.Coral;
            this.listBox_faultsActive.FormattingEnabled = true;
            this.listBox_faultsActive.Location = new System.Drawing.Point(15, 38);
            this.listBox_faultsActive.Name = "listBox_faultsActive";
            this.listBox_faultsActive.Size = new System.Drawing.Size(230, 342);
            this.listBox_faultsActive.TabIndex = 0;
            //
            // tabPage_log
            //
            this.tabPage_log.Controls.Add(this.tableLayoutPanel_log);
            this.tabPage_log.Location = new System.Drawing.Point(4, 22);
            this.tabPage_log.Name = "tabPage_log";
            this.tabPage_log.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_log.Size = new System.Drawing.Size(512, 452);
            this.tabPage_log.TabIndex = 1;
            this.tabPage_log.Text = "Log";
            this.tabPage_log.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanel_log
            //
            this.tableLayoutPanel_log.ColumnCount = 1;
            this.tableLayoutPanel_log.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_log.Controls.Add(this.tableLayoutPanel_log_controls, 0, 1);
            this.tableLayoutPanel_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_log.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_log.Name = "tableLayoutPanel_log";
            this.tableLayoutPanel_log.RowCount = 2;
            this.tableLayoutPanel_log.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_log.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_log.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_log.Size = new System.Drawing.Size(506, 446);
            this.tableLayoutPanel_log.TabIndex = 0;
            //
            // tableLayoutPanel_log_controls
            //
            this.tableLayoutPanel_log_controls.ColumnCount = 2;
            this.tableLayoutPanel_log_controls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_log_controls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 197F));
            this.tableLayoutPanel_log_controls.Controls.Add(this.panel_log_searchBar, 0, 0);
            this.tableLayoutPanel_log_controls.Controls.Add(this.panel_log_controls, 1, 0);
            this.tableLayoutPanel_log_controls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_log_controls.Location = new System.Drawing.Point(0, 416);
            this.tableLayoutPanel_log_controls.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_log_controls.Name = "tableLayoutPanel_log_controls";
            this.tableLayoutPanel_log_controls.RowCount = 1;
            this.tableLayoutPanel_log_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_log_controls.Size = new System.Drawing.Size(506, 30);
            this.tableLayoutPanel_log_controls.TabIndex = 1;
            //
            // panel_log_searchBar
            //
            this.panel_log_searchBar.BackColor = System.Drawing.Color.Black;
            this.panel_log_searchBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_log_searchBar.Location = new System.Drawing.Point(3, 3);
            this.panel_log_searchBar.Name = "panel_log_searchBar";
            this.panel_log_searchBar.Size = new System.Drawing.Size(303, 24);
            this.panel_log_searchBar.TabIndex = 0;
            this.panel_log_searchBar.SizeChanged += new System.EventHandler(this.panel_log_searchBar_SizeChanged);
            this.panel_log_searchBar.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_log_searchBar_Paint);
            this.panel_log_searchBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_log_searchBar_MouseDown);
            this.panel_log_searchBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_log_searchBar_MouseMove);
            //
            // panel_log_controls
            //
            this.panel_log_controls.Controls.Add(this.button_log_settings);
            this.panel_log_controls.Controls.Add(this.button_log_open);
            this.panel_log_controls.Controls.Add(this.button_log_save);
            this.panel_log_controls.Controls.Add(this.button_log_begin);
            this.panel_log_controls.Controls.Add(this.button_log_end);
            this.panel_log_controls.Controls.Add(this.button_log_stop);
            this.panel_log_controls.Controls.Add(this.button_log_playback);
            this.panel_log_controls.Controls.Add(this.button_log_record);
            this.panel_log_controls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_log_controls.Location = new System.Drawing.Point(309, 0);
            this.panel_log_controls.Margin = new System.Windows.Forms.Padding(0);
            this.panel_log_controls.Name = "panel_log_controls";
            this.panel_log_controls.Size = new System.Drawing.Size(197, 30);
            this.panel_log_controls.TabIndex = 1;
            //
            // button_log_settings
            //
            this.button_log_settings.BackColor = System.Drawing.Color.Transparent;
            this.button_log_settings.FlatAppearance.BorderSize = 0;
            this.button_log_settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_log_settings.Location = new System.Drawing.Point(171, 4);
            this.button_log_settings.Name = "button_log_settings";
            this.button_log_settings.Size = new System.Drawing.Size(23, 23);
            this.button_log_settings.TabIndex = 9;
            this.button_log_settings.Text = "O";
            this.button_log_settings.UseVisualStyleBackColor = false;
            this.button_log_settings.Click += new System.EventHandler(this.button_log_settings_Click);
            //
            // button_log_open
            //
            this.button_log_open.BackColor = System.Drawing.Color.Transparent;
            this.button_log_open.FlatAppearance.BorderSize = 0;
            this.button_log_open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_log_open.Location = new System.Drawing.Point(147, 4);
            this.button_log_open.Name = "button_log_open";
            this.button_log_open.Size = new System.Drawing.Size(23, 23);
            this.button_log_open.TabIndex = 8;
            this.button_log_open.Text = "I";
            this.button_log_open.UseVisualStyleBackColor = false;
            this.button_log_open.Click += new System.EventHandler(this.button_log_open_Click);
            //
            // button_log_save
            //
            this.button_log_save.BackColor = System.Drawing.Color.Transparent;
            this.button_log_save.FlatAppearance.BorderSize = 0;
            this.button_log_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_log_save.Location = new System.Drawing.Point(123, 4);
            this.button_log_save.Name = "button_log_save";
            this.button_log_save.Size = new System.Drawing.Size(23, 23);
            this.button_log_save.TabIndex = 3;
            this.button_log_save.Text = "E";
            this.button_log_save.UseVisualStyleBackColor = false;
            this.button_log_save.Click += new System.EventHandler(this.button_log_save_Click);
            //
            // button_log_begin
            //
            this.button_log_begin.BackColor = System.Drawing.Color.Transparent;
            this.button_log_begin.FlatAppearance.BorderSize = 0;
            this.button_log_begin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_log_begin.Location = new System.Drawing.Point(3, 4);
            this.button_log_begin.Name = "button_log_begin";
            this.button_log_begin.Size = new System.Drawing.Size(23, 23);
            this.button_log_begin.TabIndex = 6;
            this.button_log_begin.Text = "|<";
            this.button_log_begin.UseVisualStyleBackColor = false;
            this.button_log_begin.Click += new System.EventHandler(this.button_log_begin_Click);
            //
            // button_log_end
            //
            this.button_log_end.BackColor = System.Drawing.Color.Transparent;
            this.button_log_end.FlatAppearance.BorderSize = 0;
            this.button_log_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_log_end.Location = new System.Drawing.Point(99, 4);
            this.button_log_end.Name = "button_log_end";
            this.button_log_end.Size = new System.Drawing.Size(23, 23);
            this.button_log_end.TabIndex = 7;
            this.button_log_end.Text = ">|";
            this.button_log_end.UseVisualStyleBackColor = false;
            this.button_log_end.Click += new System.EventHandler(this.button_log_end_Click);
            //
            // button_log_stop
            //
            this.button_log_stop.BackColor = System.Drawing.Color.Transparent;
            this.button_log_stop.FlatAppearance.BorderSize = 0;
            this.button_log_stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_log_stop.Location = new System.Drawing.Point(75, 4);
            this.button_log_stop.Name = "button_log_stop";
            this.button_log_stop.Size = new System.Drawing.Size(23, 23);
            this.button_log_stop.TabIndex = 2;
            this.button_log_stop.Text = "S";
            this.button_log_stop.UseVisualStyleBackColor = false;
            this.button_log_stop.Click += new System.EventHandler(this.button_log_stop_Click);
            //
            // button_log_playback
            //
            this.button_log_playback.BackColor = System.Drawing.Color.Transparent;
            this.button_log_playback.FlatAppearance.BorderSize = 0;
            this.button_log_playback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_log_playback.Location = new System.Drawing.Point(51, 4);
            this.button_log_playback.Name = "button_log_playback";
            this.button_log_playback.Size = new System.Drawing.Size(23, 23);
            this.button_log_playback.TabIndex = 4;
            this.button_log_playback.Text = "P";
            this.button_log_playback.UseVisualStyleBackColor = false;
            this.button_log_playback.Click += new System.EventHandler(this.button_log_playback_Click);
            //
            // button_log_record
            //
            this.button_log_record.BackColor = System.Drawing.Color.Transparent;
            this.button_log_record.FlatAppearance.BorderSize = 0;
            this.button_log_record.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_log_record.Location = new System.Drawing.Point(27, 4);
            this.button_log_record.Name = "button_log_record";
            this.button_log_record.Size = new System.Drawing.Size(23, 23);
            this.button_log_record.TabIndex = 1;
            this.button_log_record.Text = "R";
            this.button_log_record.UseVisualStyleBackColor = false;
            this.button_log_record.Click += new System.EventHandler(this.button_log_record_Click);
            //
            // tabPage_scatter
            //
            this.tabPage_scatter.Controls.Add(this.tableLayoutPanel_scatter);
            this.tabPage_scatter.Location = new System.Drawing.Point(4, 22);
            this.tabPage_scatter.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_scatter.Name = "tabPage_scatter";
            this.tabPage_scatter.Size = new System.Drawing.Size(512, 452);
            this.tabPage_scatter.TabIndex = 4;
            this.tabPage_scatter.Text = "Log analyzer";
            this.tabPage_scatter.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanel_scatter
            //
            this.tableLayoutPanel_scatter.ColumnCount = 1;
            this.tableLayoutPanel_scatter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_scatter.Controls.Add(this.tableLayoutPanel_scatter_controlsTop, 0, 1);
            this.tableLayoutPanel_scatter.Controls.Add(this.tableLayoutPanel_scatter_controlsBottom, 0, 2);
            this.tableLayoutPanel_scatter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_scatter.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_scatter.Name = "tableLayoutPanel_scatter";
            this.tableLayoutPanel_scatter.RowCount = 3;
            this.tableLayoutPanel_scatter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_scatter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel_scatter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel_scatter.Size = new System.Drawing.Size(512, 452);
            this.tableLayoutPanel_scatter.TabIndex = 0;
            //
            // tableLayoutPanel_scatter_controlsTop
            //
            this.tableLayoutPanel_scatter_controlsTop.ColumnCount = 3;
            this.tableLayoutPanel_scatter_controlsTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel_scatter_controlsTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_scatter_controlsTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_scatter_controlsTop.Controls.Add(this.trackBar_scatter_begin, 1, 0);
            this.tableLayoutPanel_scatter_controlsTop.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel_scatter_controlsTop.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel_scatter_controlsTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_scatter_controlsTop.Location = new System.Drawing.Point(0, 388);
            this.tableLayoutPanel_scatter_controlsTop.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_scatter_controlsTop.Name = "tableLayoutPanel_scatter_controlsTop";
            this.tableLayoutPanel_scatter_controlsTop.RowCount = 1;
            this.tableLayoutPanel_scatter_controlsTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_scatter_controlsTop.Size = new System.Drawing.Size(512, 32);
            this.tableLayoutPanel_scatter_controlsTop.TabIndex = 0;
            //
            // trackBar_scatter_begin
            //
            this.trackBar_scatter_begin.BackColor = System.Drawing.Color.White;
            this.trackBar_scatter_begin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar_scatter_begin.Enabled = false;
            this.trackBar_scatter_begin.LargeChange = 10;
            this.trackBar_scatter_begin.Location = new System.Drawing.Point(38, 0);
            this.trackBar_scatter_begin.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_scatter_begin.Maximum = 998;
            this.trackBar_scatter_begin.Name = "trackBar_scatter_begin";
            this.trackBar_scatter_begin.Size = new System.Drawing.Size(374, 32);
            this.trackBar_scatter_begin.TabIndex = 0;
            this.trackBar_scatter_begin.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_scatter_begin.Scroll += new System.EventHandler(this.trackBar_scatter_begin_Scroll);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(38, 32);
            this.panel1.TabIndex = 1;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Begin";
            //
            // panel3
            //
            this.panel3.Controls.Add(this.button_scatter_link);
            this.panel3.Controls.Add(this.label_scatter_beginTime);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(412, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(100, 32);
            this.panel3.TabIndex = 2;
            //
            // button_scatter_link
            //
            this.button_scatter_link.BackColor = System.Drawing.Color.Transparent;
            this.button_scatter_link.FlatAppearance.BorderSize = 0;
            this.button_scatter_link.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_scatter_link.Location = new System.Drawing.Point(71, 3);
            this.button_scatter_link.Name = "button_scatter_link";
            this.button_scatter_link.Size = new System.Drawing.Size(23, 23);
            this.button_scatter_link.TabIndex = 11;
            this.button_scatter_link.Text = "L";
            this.button_scatter_link.UseVisualStyleBackColor = false;
            this.button_scatter_link.Click += new System.EventHandler(this.button_scatter_link_Click);
            //
            // label_scatter_beginTime
            //
            this.label_scatter_beginTime.AutoSize = true;
            this.label_scatter_beginTime.Location = new System.Drawing.Point(2, 9);
            this.label_scatter_beginTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_scatter_beginTime.Name = "label_scatter_beginTime";
            this.label_scatter_beginTime.Size = new System.Drawing.Size(42, 13);
            this.label_scatter_beginTime.TabIndex = 1;
            this.label_scatter_beginTime.Text = "0.000 s";
            //
            // tableLayoutPanel_scatter_controlsBottom
            //
            this.tableLayoutPanel_scatter_controlsBottom.ColumnCount = 3;
            this.tableLayoutPanel_scatter_controlsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel_scatter_controlsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_scatter_controlsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_scatter_controlsBottom.Controls.Add(this.trackBar_scatter_end, 1, 0);
            this.tableLayoutPanel_scatter_controlsBottom.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel_scatter_controlsBottom.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel_scatter_controlsBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_scatter_controlsBottom.Location = new System.Drawing.Point(0, 420);
            this.tableLayoutPanel_scatter_controlsBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_scatter_controlsBottom.Name = "tableLayoutPanel_scatter_controlsBottom";
            this.tableLayoutPanel_scatter_controlsBottom.RowCount = 1;
            this.tableLayoutPanel_scatter_controlsBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_scatter_controlsBottom.Size = new System.Drawing.Size(512, 32);
            this.tableLayoutPanel_scatter_controlsBottom.TabIndex = 1;
            //
            // trackBar_scatter_end
            //
            this.trackBar_scatter_end.BackColor = System.Drawing.Color.White;
            this.trackBar_scatter_end.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar_scatter_end.Enabled = false;
            this.trackBar_scatter_end.LargeChange = 10;
            this.trackBar_scatter_end.Location = new System.Drawing.Point(38, 0);
            this.trackBar_scatter_end.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_scatter_end.Maximum = 999;
            this.trackBar_scatter_end.Minimum = 1;
            this.trackBar_scatter_end.Name = "trackBar_scatter_end";
            this.trackBar_scatter_end.Size = new System.Drawing.Size(374, 32);
            this.trackBar_scatter_end.TabIndex = 0;
            this.trackBar_scatter_end.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_scatter_end.Value = 999;
            this.trackBar_scatter_end.Scroll += new System.EventHandler(this.trackBar_scatter_end_Scroll);
            //
            // panel2
            //
            this.panel2.Controls.Add(this.label26);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(38, 32);
            this.panel2.TabIndex = 1;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 9);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(26, 13);
            this.label26.TabIndex = 1;
            this.label26.Text = "End";
            //
            // panel4
            //
            this.panel4.Controls.Add(this.button_scatter_settings);
            this.panel4.Controls.Add(this.label_scatter_endTime);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(412, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(100, 32);
            this.panel4.TabIndex = 2;
            //
            // button_scatter_settings
            //
            this.button_scatter_settings.BackColor = System.Drawing.Color.Transparent;
            this.button_scatter_settings.FlatAppearance.BorderSize = 0;
            this.button_scatter_settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_scatter_settings.Location = new System.Drawing.Point(71, 3);
            this.button_scatter_settings.Name = "button_scatter_settings";
            this.button_scatter_settings.Size = new System.Drawing.Size(23, 23);
            this.button_scatter_settings.TabIndex = 10;
            this.button_scatter_settings.Text = "O";
            this.button_scatter_settings.UseVisualStyleBackColor = false;
            this.button_scatter_settings.Click += new System.EventHandler(this.button_scatter_settings_Click);
            //
            // label_scatter_endTime
            //
            this.label_scatter_endTime.AutoSize = true;
            this.label_scatter_endTime.Location = new System.Drawing.Point(2, 9);
            this.label_scatter_endTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_scatter_endTime.Name = "label_scatter_endTime";
            this.label_scatter_endTime.Size = new System.Drawing.Size(42, 13);
            this.label_scatter_endTime.TabIndex = 2;
            this.label_scatter_endTime.Text = "0.000 s";
            //
            // contextMenuStrip_compMap
            //
            this.contextMenuStrip_compMap.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_compMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_compMap_setValue,
            this.toolStripMenuItem_compMap_change,
            this.toolStripMenuItem_compMap_multiply,
            this.toolStripMenuItem_compMap_zero,
            this.toolStripMenuItem_compMap_interpolate});
            this.contextMenuStrip_compMap.Name = "contextMenuStrip_fuelMap";
            this.contextMenuStrip_compMap.Size = new System.Drawing.Size(156, 114);
            this.contextMenuStrip_compMap.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_compMap_ItemClicked);
            //
            // toolStripMenuItem_compMap_setValue
            //
            this.toolStripMenuItem_compMap_setValue.Name = "toolStripMenuItem_compMap_setValue";
            this.toolStripMenuItem_compMap_setValue.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_compMap_setValue.Text = "Set";
            //
            // toolStripMenuItem_compMap_change
            //
            this.toolStripMenuItem_compMap_change.Name = "toolStripMenuItem_compMap_change";
            this.toolStripMenuItem_compMap_change.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_compMap_change.Text = "Change";
            //
            // toolStripMenuItem_compMap_multiply
            //
            this.toolStripMenuItem_compMap_multiply.Name = "toolStripMenuItem_compMap_multiply";
            this.toolStripMenuItem_compMap_multiply.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_compMap_multiply.Text = "Multiply";
            //
            // toolStripMenuItem_compMap_zero
            //
            this.toolStripMenuItem_compMap_zero.Name = "toolStripMenuItem_compMap_zero";
            this.toolStripMenuItem_compMap_zero.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_compMap_zero.Text = "Zero correction";
            //
            // toolStripMenuItem_compMap_interpolate
            //
            this.toolStripMenuItem_compMap_interpolate.Name = "toolStripMenuItem_compMap_interpolate";
            this.toolStripMenuItem_compMap_interpolate.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_compMap_interpolate.Text = "Interpolate";
            //
            // contextMenuStrip_compMapEthanol
            //
            this.contextMenuStrip_compMapEthanol.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_compMapEthanol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_compMapEthanol_setValue,
            this.toolStripMenuItem_compMapEthanol_change,
            this.toolStripMenuItem_compMapEthanol_multiply,
            this.toolStripMenuItem_compMapEthanol_zero,
            this.toolStripMenuItem_compMapEthanol_interpolate});
            this.contextMenuStrip_compMapEthanol.Name = "contextMenuStrip_fuelMap";
            this.contextMenuStrip_compMapEthanol.Size = new System.Drawing.Size(156, 114);
            this.contextMenuStrip_compMapEthanol.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_compMapEthanol_ItemClicked);
            //
            // toolStripMenuItem_compMapEthanol_setValue
            //
            this.toolStripMenuItem_compMapEthanol_setValue.Name = "toolStripMenuItem_compMapEthanol_setValue";
            this.toolStripMenuItem_compMapEthanol_setValue.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_compMapEthanol_setValue.Text = "Set";
            //
            // toolStripMenuItem_compMapEthanol_change
            //
            this.toolStripMenuItem_compMapEthanol_change.Name = "toolStripMenuItem_compMapEthanol_change";
            this.toolStripMenuItem_compMapEthanol_change.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_compMapEthanol_change.Text = "Change";
            //
            // toolStripMenuItem_compMapEthanol_multiply
            //
            this.toolStripMenuItem_compMapEthanol_multiply.Name = "toolStripMenuItem_compMapEthanol_multiply";
            this.toolStripMenuItem_compMapEthanol_multiply.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_compMapEthanol_multiply.Text = "Multiply";
            //
            // toolStripMenuItem_compMapEthanol_zero
            //
            this.toolStripMenuItem_compMapEthanol_zero.Name = "toolStripMenuItem_compMapEthanol_zero";
            this.toolStripMenuItem_compMapEthanol_zero.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_compMapEthanol_zero.Text = "Zero correction";
            //
            // toolStripMenuItem_compMapEthanol_interpolate
            //
            this.toolStripMenuItem_compMapEthanol_interpolate.Name = "toolStripMenuItem_compMapEthanol_interpolate";
            this.toolStripMenuItem_compMapEthanol_interpolate.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem_compMapEthanol_interpolate.Text = "Interpolate";
            //
            // tabControl_maps
            //
            this.tabControl_maps.Controls.Add(this.tabPage_fuelMap);
            this.tabControl_maps.Controls.Add(this.tabPage_compensationMaps);
            this.tabControl_maps.Controls.Add(this.tabPage_crankMap);
            this.tabControl_maps.Controls.Add(this.tabPage_crankHoldMap);
            this.tabControl_maps.Controls.Add(this.tabPage_startupMap);
            this.tabControl_maps.Controls.Add(this.tabPage_injectors);
            this.tabControl_maps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_maps.Location = new System.Drawing.Point(3, 3);
            this.tabControl_maps.MinimumSize = new System.Drawing.Size(660, 470);
            this.tabControl_maps.Name = "tabControl_maps";
            this.tabControl_maps.SelectedIndex = 0;
            this.tabControl_maps.Size = new System.Drawing.Size(660, 478);
            this.tabControl_maps.TabIndex = 43;
            this.tabControl_maps.SelectedIndexChanged += new System.EventHandler(this.TabControl_maps_SelectedIndexChanged);
            //
            // tabPage_fuelMap
            //
            this.tabPage_fuelMap.Controls.Add(this.comboBox_comp_map_analog_input);
            this.tabPage_fuelMap.Controls.Add(this.label_ain_fuelMap);
            this.tabPage_fuelMap.Controls.Add(this.comboBox_fuel_map_analog_input);
            this.tabPage_fuelMap.Controls.Add(this.label_ain_compMap);
            this.tabPage_fuelMap.Controls.Add(this.label16);
            this.tabPage_fuelMap.Controls.Add(this.dataGridView_fuelMap);
            this.tabPage_fuelMap.Controls.Add(this.label_title_compMap);
            this.tabPage_fuelMap.Controls.Add(this.dataGridView_compMap);
            this.tabPage_fuelMap.Location = new System.Drawing.Point(4, 22);
            this.tabPage_fuelMap.Name = "tabPage_fuelMap";
            this.tabPage_fuelMap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_fuelMap.Size = new System.Drawing.Size(652, 452);
            this.tabPage_fuelMap.TabIndex = 0;
            this.tabPage_fuelMap.Text = "Fuel maps";
            this.tabPage_fuelMap.UseVisualStyleBackColor = true;
            //
            // comboBox_comp_map_analog_input
            //
            this.comboBox_comp_map_analog_input.FormattingEnabled = true;
            this.comboBox_comp_map_analog_input.Location = new System.Drawing.Point(86, 418);
            this.comboBox_comp_map_analog_input.Name = "comboBox_comp_map_analog_input";
            this.comboBox_comp_map_analog_input.Size = new System.Drawing.Size(100, 21);
            this.comboBox_comp_map_analog_input.TabIndex = 3;
            //
            // label_ain_fuelMap
            //
            this.label_ain_fuelMap.AutoSize = true;
            this.label_ain_fuelMap.Location = new System.Drawing.Point(11, 309);
            this.label_ain_fuelMap.Name = "label_ain_fuelMap";
            this.label_ain_fuelMap.Size = new System.Drawing.Size(69, 13);
            this.label_ain_fuelMap.TabIndex = 24;
            this.label_ain_fuelMap.Text = "Analog input:";
            //
            // comboBox_fuel_map_analog_input
            //
            this.comboBox_fuel_map_analog_input.FormattingEnabled = true;
            this.comboBox_fuel_map_analog_input.Location = new System.Drawing.Point(86, 306);
            this.comboBox_fuel_map_analog_input.Name = "comboBox_fuel_map_analog_input";
            this.comboBox_fuel_map_analog_input.Size = new System.Drawing.Size(100, 21);
            this.comboBox_fuel_map_analog_input.TabIndex = 23;
            //
            // label_ain_compMap
            //
            this.label_ain_compMap.AutoSize = true;
            this.label_ain_compMap.Location = new System.Drawing.Point(11, 421);
            this.label_ain_compMap.Name = "label_ain_compMap";
            this.label_ain_compMap.Size = new System.Drawing.Size(69, 13);
            this.label_ain_compMap.TabIndex = 2;
            this.label_ain_compMap.Text = "Analog input:";
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 13);
            this.label16.TabIndex = 22;
            this.label16.Text = "Fuel map (Corr %)";
            //
            // label_title_compMap
            //
            this.label_title_compMap.AutoSize = true;
            this.label_title_compMap.Location = new System.Drawing.Point(11, 343);
            this.label_title_compMap.Name = "label_title_compMap";
            this.label_title_compMap.Size = new System.Drawing.Size(113, 13);
            this.label_title_compMap.TabIndex = 20;
            this.label_title_compMap.Text = "Analog in map (Corr %)";
            //
            // dataGridView_compMap
            //
            this.dataGridView_compMap.AllowUserToAddRows = false;
            this.dataGridView_compMap.AllowUserToDeleteRows = false;
            this.dataGridView_compMap.AllowUserToResizeColumns = false;
            this.dataGridView_compMap.AllowUserToResizeRows = false;
            this.dataGridView_compMap.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView_compMap.CausesValidation = false;
            this.dataGridView_compMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_compMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_compMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_compMap.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = "0";
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_compMap.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_compMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView_compMap.EnableHeadersVisualStyles = false;
            this.dataGridView_compMap.GridColor = System.Drawing.Color.Silver;
            this.dataGridView_compMap.Location = new System.Drawing.Point(14, 359);
            this.dataGridView_compMap.Name = "dataGridView_compMap";
            this.dataGridView_compMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView_compMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView_compMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_compMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_compMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_compMap.ShowCellErrors = false;
            this.dataGridView_compMap.ShowCellToolTips = false;
            this.dataGridView_compMap.ShowEditingIcon = false;
            this.dataGridView_compMap.ShowRowErrors = false;
            this.dataGridView_compMap.Size = new System.Drawing.Size(622, 47);
            this.dataGridView_compMap.TabIndex = 9;
            this.dataGridView_compMap.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_compMap_CellMouseDown);
            this.dataGridView_compMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_compMap_CellValueChanged);
            this.dataGridView_compMap.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_compMap_ColumnHeaderMouseClick);
            //
            // tabPage_compensationMaps
            //
            this.tabPage_compensationMaps.Controls.Add(this.label15);
            this.tabPage_compensationMaps.Controls.Add(this.dataGridView_compMapEthanol);
            this.tabPage_compensationMaps.Location = new System.Drawing.Point(4, 22);
            this.tabPage_compensationMaps.Name = "tabPage_compensationMaps";
            this.tabPage_compensationMaps.Size = new System.Drawing.Size(652, 452);
            this.tabPage_compensationMaps.TabIndex = 5;
            this.tabPage_compensationMaps.Text = "Compensation";
            this.tabPage_compensationMaps.UseVisualStyleBackColor = true;
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 10);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(144, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Fuel ethanol content map (%)";
            //
            // dataGridView_compMapEthanol
            //
            this.dataGridView_compMapEthanol.AllowUserToAddRows = false;
            this.dataGridView_compMapEthanol.AllowUserToDeleteRows = false;
            this.dataGridView_compMapEthanol.AllowUserToResizeColumns = false;
            this.dataGridView_compMapEthanol.AllowUserToResizeRows = false;
            this.dataGridView_compMapEthanol.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView_compMapEthanol.CausesValidation = false;
            this.dataGridView_compMapEthanol.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_compMapEthanol.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView_compMapEthanol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_compMapEthanol.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = "0";
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_compMapEthanol.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView_compMapEthanol.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView_compMapEthanol.EnableHeadersVisualStyles = false;
            this.dataGridView_compMapEthanol.GridColor = System.Drawing.Color.Silver;
            this.dataGridView_compMapEthanol.Location = new System.Drawing.Point(14, 26);
            this.dataGridView_compMapEthanol.Name = "dataGridView_compMapEthanol";
            this.dataGridView_compMapEthanol.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView_compMapEthanol.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridView_compMapEthanol.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_compMapEthanol.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_compMapEthanol.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_compMapEthanol.ShowCellErrors = false;
            this.dataGridView_compMapEthanol.ShowCellToolTips = false;
            this.dataGridView_compMapEthanol.ShowEditingIcon = false;
            this.dataGridView_compMapEthanol.ShowRowErrors = false;
            this.dataGridView_compMapEthanol.Size = new System.Drawing.Size(622, 47);
            this.dataGridView_compMapEthanol.TabIndex = 19;
            this.dataGridView_compMapEthanol.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_compMapEthanol_CellMouseDown);
            this.dataGridView_compMapEthanol.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_compMapEthanol_CellValueChanged);
            this.dataGridView_compMapEthanol.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_compMapEthanol_ColumnHeaderMouseClick);
            //
            // tabPage_crankMap
            //
            this.tabPage_crankMap.Controls.Add(this.label34);
            this.tabPage_crankMap.Controls.Add(this.dataGridView_crankPulseMap);
            this.tabPage_crankMap.Controls.Add(this.label27);
            this.tabPage_crankMap.Controls.Add(this.dataGridView_crankMap);
            this.tabPage_crankMap.Location = new System.Drawing.Point(4, 22);
            this.tabPage_crankMap.Name = "tabPage_crankMap";
            this.tabPage_crankMap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_crankMap.Size = new System.Drawing.Size(652, 452);
            this.tabPage_crankMap.TabIndex = 2;
            this.tabPage_crankMap.Text = "Startup crank";
            this.tabPage_crankMap.UseVisualStyleBackColor = true;
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(329, 10);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(63, 13);
            this.label34.TabIndex = 13;
            this.label34.Text = "Pulse count";
            //
            // dataGridView_crankPulseMap
            //
            this.dataGridView_crankPulseMap.AllowUserToAddRows = false;
            this.dataGridView_crankPulseMap.AllowUserToDeleteRows = false;
            this.dataGridView_crankPulseMap.AllowUserToResizeColumns = false;
            this.dataGridView_crankPulseMap.AllowUserToResizeRows = false;
            this.dataGridView_crankPulseMap.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView_crankPulseMap.CausesValidation = false;
            this.dataGridView_crankPulseMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_crankPulseMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridView_crankPulseMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_crankPulseMap.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.Format = "N0";
            dataGridViewCellStyle11.NullValue = "0";
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_crankPulseMap.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridView_crankPulseMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView_crankPulseMap.EnableHeadersVisualStyles = false;
            this.dataGridView_crankPulseMap.GridColor = System.Drawing.Color.Silver;
            this.dataGridView_crankPulseMap.Location = new System.Drawing.Point(332, 26);
            this.dataGridView_crankPulseMap.Name = "dataGridView_crankPulseMap";
            this.dataGridView_crankPulseMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView_crankPulseMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridView_crankPulseMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_crankPulseMap.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_crankPulseMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_crankPulseMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_crankPulseMap.ShowCellErrors = false;
            this.dataGridView_crankPulseMap.ShowCellToolTips = false;
            this.dataGridView_crankPulseMap.ShowEditingIcon = false;
            this.dataGridView_crankPulseMap.ShowRowErrors = false;
            this.dataGridView_crankPulseMap.Size = new System.Drawing.Size(112, 245);
            this.dataGridView_crankPulseMap.TabIndex = 12;
            this.dataGridView_crankPulseMap.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_crankPulseMap_CellMouseDown);
            this.dataGridView_crankPulseMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_crankPulseMap_CellValueChanged);
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(11, 10);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(72, 13);
            this.label27.TabIndex = 4;
            this.label27.Text = "Correction (%)";
            //
            // dataGridView_crankMap
            //
            this.dataGridView_crankMap.AllowUserToAddRows = false;
            this.dataGridView_crankMap.AllowUserToDeleteRows = false;
            this.dataGridView_crankMap.AllowUserToResizeColumns = false;
            this.dataGridView_crankMap.AllowUserToResizeRows = false;
            this.dataGridView_crankMap.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView_crankMap.CausesValidation = false;
            this.dataGridView_crankMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_crankMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridView_crankMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_crankMap.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.Format = "N0";
            dataGridViewCellStyle14.NullValue = "0";
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_crankMap.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridView_crankMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView_crankMap.EnableHeadersVisualStyles = false;
            this.dataGridView_crankMap.GridColor = System.Drawing.Color.Silver;
            this.dataGridView_crankMap.Location = new System.Drawing.Point(14, 26);
            this.dataGridView_crankMap.Name = "dataGridView_crankMap";
            this.dataGridView_crankMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView_crankMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridView_crankMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_crankMap.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_crankMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_crankMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_crankMap.ShowCellErrors = false;
            this.dataGridView_crankMap.ShowCellToolTips = false;
            this.dataGridView_crankMap.ShowEditingIcon = false;
            this.dataGridView_crankMap.ShowRowErrors = false;
            this.dataGridView_crankMap.Size = new System.Drawing.Size(302, 245);
            this.dataGridView_crankMap.TabIndex = 3;
            this.dataGridView_crankMap.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_crankMap_CellMouseDown);
            this.dataGridView_crankMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_crankMap_CellValueChanged);
            this.dataGridView_crankMap.SelectionChanged += new System.EventHandler(this.DataGridView_crankMap_SelectionChanged);
            //
            // tabPage_crankHoldMap
            //
            this.tabPage_crankHoldMap.Controls.Add(this.label36);
            this.tabPage_crankHoldMap.Controls.Add(this.dataGridView_crankHoldPulseMap);
            this.tabPage_crankHoldMap.Controls.Add(this.dataGridView_crankHoldMap);
            this.tabPage_crankHoldMap.Controls.Add(this.label28);
            this.tabPage_crankHoldMap.Location = new System.Drawing.Point(4, 22);
            this.tabPage_crankHoldMap.Name = "tabPage_crankHoldMap";
            this.tabPage_crankHoldMap.Size = new System.Drawing.Size(652, 452);
            this.tabPage_crankHoldMap.TabIndex = 6;
            this.tabPage_crankHoldMap.Text = "Startup crank hold";
            this.tabPage_crankHoldMap.UseVisualStyleBackColor = true;
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(329, 10);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(63, 13);
            this.label36.TabIndex = 8;
            this.label36.Text = "Pulse count";
            //
            // dataGridView_crankHoldPulseMap
            //
            this.dataGridView_crankHoldPulseMap.AllowUserToAddRows = false;
            this.dataGridView_crankHoldPulseMap.AllowUserToDeleteRows = false;
            this.dataGridView_crankHoldPulseMap.AllowUserToResizeColumns = false;
            this.dataGridView_crankHoldPulseMap.AllowUserToResizeRows = false;
            this.dataGridView_crankHoldPulseMap.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView_crankHoldPulseMap.CausesValidation = false;
            this.dataGridView_crankHoldPulseMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_crankHoldPulseMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridView_crankHoldPulseMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_crankHoldPulseMap.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.Format = "N0";
            dataGridViewCellStyle17.NullValue = "0";
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_crankHoldPulseMap.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridView_crankHoldPulseMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView_crankHoldPulseMap.EnableHeadersVisualStyles = false;
            this.dataGridView_crankHoldPulseMap.GridColor = System.Drawing.Color.Silver;
            this.dataGridView_crankHoldPulseMap.Location = new System.Drawing.Point(332, 26);
            this.dataGridView_crankHoldPulseMap.Name = "dataGridView_crankHoldPulseMap";
            this.dataGridView_crankHoldPulseMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView_crankHoldPulseMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridView_crankHoldPulseMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_crankHoldPulseMap.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_crankHoldPulseMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_crankHoldPulseMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_crankHoldPulseMap.ShowCellErrors = false;
            this.dataGridView_crankHoldPulseMap.ShowCellToolTips = false;
            this.dataGridView_crankHoldPulseMap.ShowEditingIcon = false;
            this.dataGridView_crankHoldPulseMap.ShowRowErrors = false;
            this.dataGridView_crankHoldPulseMap.Size = new System.Drawing.Size(112, 245);
            this.dataGridView_crankHoldPulseMap.TabIndex = 7;
            this.dataGridView_crankHoldPulseMap.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_crankHoldPulseMap_CellMouseDown);
            this.dataGridView_crankHoldPulseMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_crankHoldPulseMap_CellValueChanged);
            //
            // dataGridView_crankHoldMap
            //
            this.dataGridView_crankHoldMap.AllowUserToAddRows = false;
            this.dataGridView_crankHoldMap.AllowUserToDeleteRows = false;
            this.dataGridView_crankHoldMap.AllowUserToResizeColumns = false;
            this.dataGridView_crankHoldMap.AllowUserToResizeRows = false;
            this.dataGridView_crankHoldMap.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView_crankHoldMap.CausesValidation = false;
            this.dataGridView_crankHoldMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_crankHoldMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridView_crankHoldMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_crankHoldMap.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.Format = "N0";
            dataGridViewCellStyle20.NullValue = "0";
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_crankHoldMap.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridView_crankHoldMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView_crankHoldMap.EnableHeadersVisualStyles = false;
            this.dataGridView_crankHoldMap.GridColor = System.Drawing.Color.Silver;
            this.dataGridView_crankHoldMap.Location = new System.Drawing.Point(14, 26);
            this.dataGridView_crankHoldMap.Name = "dataGridView_crankHoldMap";
            this.dataGridView_crankHoldMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView_crankHoldMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridView_crankHoldMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_crankHoldMap.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_crankHoldMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_crankHoldMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_crankHoldMap.ShowCellErrors = false;
            this.dataGridView_crankHoldMap.ShowCellToolTips = false;
            this.dataGridView_crankHoldMap.ShowEditingIcon = false;
            this.dataGridView_crankHoldMap.ShowRowErrors = false;
            this.dataGridView_crankHoldMap.Size = new System.Drawing.Size(302, 245);
            this.dataGridView_crankHoldMap.TabIndex = 5;
            this.dataGridView_crankHoldMap.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_crankHoldMap_CellMouseDown);
            this.dataGridView_crankHoldMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_crankHoldMap_CellValueChanged);
            this.dataGridView_crankHoldMap.SelectionChanged += new System.EventHandler(this.DataGridView_crankHoldMap_SelectionChanged);
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(11, 10);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(72, 13);
            this.label28.TabIndex = 6;
            this.label28.Text = "Correction (%)";
            //
            // tabPage_startupMap
            //
            this.tabPage_startupMap.Controls.Add(this.label13);
            this.tabPage_startupMap.Controls.Add(this.label12);
            this.tabPage_startupMap.Controls.Add(this.dataGridView_startupDecayMap);
            this.tabPage_startupMap.Controls.Add(this.dataGridView_startupHoldMap);
            this.tabPage_startupMap.Controls.Add(this.label11);
            this.tabPage_startupMap.Controls.Add(this.dataGridView_startupMap);
            this.tabPage_startupMap.Location = new System.Drawing.Point(4, 22);
            this.tabPage_startupMap.Name = "tabPage_startupMap";
            this.tabPage_startupMap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_startupMap.Size = new System.Drawing.Size(652, 452);
            this.tabPage_startupMap.TabIndex = 1;
            this.tabPage_startupMap.Text = "Startup warmup";
            this.tabPage_startupMap.UseVisualStyleBackColor = true;
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(458, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Decay duration";
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(329, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "Hold duration";
            //
            // dataGridView_startupDecayMap
            //
            this.dataGridView_startupDecayMap.AllowUserToAddRows = false;
            this.dataGridView_startupDecayMap.AllowUserToDeleteRows = false;
            this.dataGridView_startupDecayMap.AllowUserToResizeColumns = false;
            this.dataGridView_startupDecayMap.AllowUserToResizeRows = false;
            this.dataGridView_startupDecayMap.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView_startupDecayMap.CausesValidation = false;
            this.dataGridView_startupDecayMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_startupDecayMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridView_startupDecayMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_startupDecayMap.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.Format = "N0";
            dataGridViewCellStyle23.NullValue = "0";
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_startupDecayMap.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridView_startupDecayMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView_startupDecayMap.EnableHeadersVisualStyles = false;
            this.dataGridView_startupDecayMap.GridColor = System.Drawing.Color.Silver;
            this.dataGridView_startupDecayMap.Location = new System.Drawing.Point(461, 26);
            this.dataGridView_startupDecayMap.Name = "dataGridView_startupDecayMap";
            this.dataGridView_startupDecayMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView_startupDecayMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dataGridView_startupDecayMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_startupDecayMap.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_startupDecayMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_startupDecayMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_startupDecayMap.ShowCellErrors = false;
            this.dataGridView_startupDecayMap.ShowCellToolTips = false;
            this.dataGridView_startupDecayMap.ShowEditingIcon = false;
            this.dataGridView_startupDecayMap.ShowRowErrors = false;
            this.dataGridView_startupDecayMap.Size = new System.Drawing.Size(112, 245);
            this.dataGridView_startupDecayMap.TabIndex = 4;
            this.dataGridView_startupDecayMap.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_startupDecayMap_CellMouseDown);
            this.dataGridView_startupDecayMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_startupDecayMap_CellValueChanged);
            //
            // dataGridView_startupHoldMap
            //
            this.dataGridView_startupHoldMap.AllowUserToAddRows = false;
            this.dataGridView_startupHoldMap.AllowUserToDeleteRows = false;
            this.dataGridView_startupHoldMap.AllowUserToResizeColumns = false;
            this.dataGridView_startupHoldMap.AllowUserToResizeRows = false;
            this.dataGridView_startupHoldMap.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView_startupHoldMap.CausesValidation = false;
            this.dataGridView_startupHoldMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_startupHoldMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridView_startupHoldMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_startupHoldMap.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle26.Format = "N0";
            dataGridViewCellStyle26.NullValue = "0";
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_startupHoldMap.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridView_startupHoldMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView_startupHoldMap.EnableHeadersVisualStyles = false;
            this.dataGridView_startupHoldMap.GridColor = System.Drawing.Color.Silver;
            this.dataGridView_startupHoldMap.Location = new System.Drawing.Point(332, 26);
            this.dataGridView_startupHoldMap.Name = "dataGridView_startupHoldMap";
            this.dataGridView_startupHoldMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView_startupHoldMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridView_startupHoldMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_startupHoldMap.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_startupHoldMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_startupHoldMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_startupHoldMap.ShowCellErrors = false;
            this.dataGridView_startupHoldMap.ShowCellToolTips = false;
            this.dataGridView_startupHoldMap.ShowEditingIcon = false;
            this.dataGridView_startupHoldMap.ShowRowErrors = false;
            this.dataGridView_startupHoldMap.Size = new System.Drawing.Size(112, 245);
            this.dataGridView_startupHoldMap.TabIndex = 3;
            this.dataGridView_startupHoldMap.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_startupHoldMap_CellMouseDown);
            this.dataGridView_startupHoldMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_startupHoldMap_CellValueChanged);
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Correction (%)";
            //
            // dataGridView_startupMap
            //
            this.dataGridView_startupMap.AllowUserToAddRows = false;
            this.dataGridView_startupMap.AllowUserToDeleteRows = false;
            this.dataGridView_startupMap.AllowUserToResizeColumns = false;
            this.dataGridView_startupMap.AllowUserToResizeRows = false;
            this.dataGridView_startupMap.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView_startupMap.CausesValidation = false;
            this.dataGridView_startupMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_startupMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridView_startupMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_startupMap.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle29.Format = "N0";
            dataGridViewCellStyle29.NullValue = "0";
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_startupMap.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridView_startupMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView_startupMap.EnableHeadersVisualStyles = false;
            this.dataGridView_startupMap.GridColor = System.Drawing.Color.Silver;
            this.dataGridView_startupMap.Location = new System.Drawing.Point(14, 26);
            this.dataGridView_startupMap.Name = "dataGridView_startupMap";
            this.dataGridView_startupMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView_startupMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridView_startupMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_startupMap.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_startupMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_startupMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_startupMap.ShowCellErrors = false;
            this.dataGridView_startupMap.ShowCellToolTips = false;
            this.dataGridView_startupMap.ShowEditingIcon = false;
            this.dataGridView_startupMap.ShowRowErrors = false;
            this.dataGridView_startupMap.Size = new System.Drawing.Size(302, 245);
            this.dataGridView_startupMap.TabIndex = 1;
            this.dataGridView_startupMap.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_startupMap_CellMouseDown);
            this.dataGridView_startupMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_startupMap_CellValueChanged);
            this.dataGridView_startupMap.SelectionChanged += new System.EventHandler(this.DataGridView_startupMap_SelectionChanged);
            //
            // tabPage_injectors
            //
            this.tabPage_injectors.Controls.Add(this.groupBox3);
            this.tabPage_injectors.Location = new System.Drawing.Point(4, 22);
            this.tabPage_injectors.Name = "tabPage_injectors";
            this.tabPage_injectors.Size = new System.Drawing.Size(652, 452);
            this.tabPage_injectors.TabIndex = 4;
            this.tabPage_injectors.Text = "Injectors";
            this.tabPage_injectors.UseVisualStyleBackColor = true;
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.label_deadTime);
            this.groupBox3.Controls.Add(this.trackBar_deadTime);
            this.groupBox3.Location = new System.Drawing.Point(17, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(621, 73);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Injector dead time";
            //
            // label_deadTime
            //
            this.label_deadTime.AutoSize = true;
            this.label_deadTime.Location = new System.Drawing.Point(559, 26);
            this.label_deadTime.Name = "label_deadTime";
            this.label_deadTime.Size = new System.Drawing.Size(50, 13);
            this.label_deadTime.TabIndex = 1;
            this.label_deadTime.Text = "0.000 ms";
            //
            // trackBar_deadTime
            //
            this.trackBar_deadTime.BackColor = System.Drawing.Color.White;
            this.trackBar_deadTime.LargeChange = 1;
            this.trackBar_deadTime.Location = new System.Drawing.Point(16, 23);
            this.trackBar_deadTime.Maximum = 60;
            this.trackBar_deadTime.Name = "trackBar_deadTime";
            this.trackBar_deadTime.Size = new System.Drawing.Size(537, 45);
            this.trackBar_deadTime.TabIndex = 0;
            this.trackBar_deadTime.ValueChanged += new System.EventHandler(this.trackBar_deadTime_ValueChanged);
            //
            // contextMenuStrip_startupMap
            //
            this.contextMenuStrip_startupMap.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_startupMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_startupMap_setValue,
            this.toolStripMenuItem_startupMap_change,
            this.toolStripMenuItem_startupMap_multiply,
            this.toolStripMenuItem_startupMap_zero,
            this.toolStripMenuItem_startupMap_interpolate,
            this.toolStripSeparator8,
            this.toolStripMenuItem_startupMap_copyFromCrank,
            this.toolStripMenuItem_startupMap_copyFromCrankHold});
            this.contextMenuStrip_startupMap.Name = "contextMenuStrip_fuelMap";
            this.contextMenuStrip_startupMap.Size = new System.Drawing.Size(220, 164);
            this.contextMenuStrip_startupMap.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_startupMap_ItemClicked);
            //
            // toolStripMenuItem_startupMap_setValue
            //
            this.toolStripMenuItem_startupMap_setValue.Name = "toolStripMenuItem_startupMap_setValue";
            this.toolStripMenuItem_startupMap_setValue.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_startupMap_setValue.Text = "Set";
            //
            // toolStripMenuItem_startupMap_change
            //
            this.toolStripMenuItem_startupMap_change.Name = "toolStripMenuItem_startupMap_change";
            this.toolStripMenuItem_startupMap_change.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_startupMap_change.Text = "Change";
            //
            // toolStripMenuItem_startupMap_multiply
            //
            this.toolStripMenuItem_startupMap_multiply.Name = "toolStripMenuItem_startupMap_multiply";
            this.toolStripMenuItem_startupMap_multiply.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_startupMap_multiply.Text = "Multiply";
            //
            // toolStripMenuItem_startupMap_zero
            //
            this.toolStripMenuItem_startupMap_zero.Name = "toolStripMenuItem_startupMap_zero";
            this.toolStripMenuItem_startupMap_zero.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_startupMap_zero.Text = "Zero correction";
            //
            // toolStripMenuItem_startupMap_interpolate
            //
            this.toolStripMenuItem_startupMap_interpolate.Name = "toolStripMenuItem_startupMap_interpolate";
            this.toolStripMenuItem_startupMap_interpolate.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_startupMap_interpolate.Text = "Interpolate";
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(216, 6);
            //
            // toolStripMenuItem_startupMap_copyFromCrank
            //
            this.toolStripMenuItem_startupMap_copyFromCrank.Name = "toolStripMenuItem_startupMap_copyFromCrank";
            this.toolStripMenuItem_startupMap_copyFromCrank.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_startupMap_copyFromCrank.Text = "Copy from Crank map";
            //
            // toolStripMenuItem_startupMap_copyFromCrankHold
            //
            this.toolStripMenuItem_startupMap_copyFromCrankHold.Name = "toolStripMenuItem_startupMap_copyFromCrankHold";
            this.toolStripMenuItem_startupMap_copyFromCrankHold.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_startupMap_copyFromCrankHold.Text = "Copy from Crank hold map";
            //
            // contextMenuStrip_startupHoldTimes
            //
            this.contextMenuStrip_startupHoldTimes.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_startupHoldTimes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_startupHoldTimes_setValue,
            this.toolStripMenuItem_startupHoldTimes_change,
            this.toolStripMenuItem_startupHoldTimes_multiply,
            this.toolStripMenuItem_startupHoldTimes_zero,
            this.toolStripMenuItem_startupHoldTimes_interpolate});
            this.contextMenuStrip_startupHoldTimes.Name = "contextMenuStrip_fuelMap";
            this.contextMenuStrip_startupHoldTimes.Size = new System.Drawing.Size(144, 114);
            this.contextMenuStrip_startupHoldTimes.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_startupHoldTimes_ItemClicked);
            //
            // toolStripMenuItem_startupHoldTimes_setValue
            //
            this.toolStripMenuItem_startupHoldTimes_setValue.Name = "toolStripMenuItem_startupHoldTimes_setValue";
            this.toolStripMenuItem_startupHoldTimes_setValue.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_startupHoldTimes_setValue.Text = "Set";
            //
            // toolStripMenuItem_startupHoldTimes_change
            //
            this.toolStripMenuItem_startupHoldTimes_change.Name = "toolStripMenuItem_startupHoldTimes_change";
            this.toolStripMenuItem_startupHoldTimes_change.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_startupHoldTimes_change.Text = "Change";
            //
            // toolStripMenuItem_startupHoldTimes_multiply
            //
            this.toolStripMenuItem_startupHoldTimes_multiply.Name = "toolStripMenuItem_startupHoldTimes_multiply";
            this.toolStripMenuItem_startupHoldTimes_multiply.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_startupHoldTimes_multiply.Text = "Multiply";
            //
            // toolStripMenuItem_startupHoldTimes_zero
            //
            this.toolStripMenuItem_startupHoldTimes_zero.Name = "toolStripMenuItem_startupHoldTimes_zero";
            this.toolStripMenuItem_startupHoldTimes_zero.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_startupHoldTimes_zero.Text = "Default value";
            //
            // toolStripMenuItem_startupHoldTimes_interpolate
            //
            this.toolStripMenuItem_startupHoldTimes_interpolate.Name = "toolStripMenuItem_startupHoldTimes_interpolate";
            this.toolStripMenuItem_startupHoldTimes_interpolate.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_startupHoldTimes_interpolate.Text = "Interpolate";
            //
            // contextMenuStrip_startupDecayTimes
            //
            this.contextMenuStrip_startupDecayTimes.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_startupDecayTimes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_startupDecayTimes_setValue,
            this.toolStripMenuItem_startupDecayTimes_change,
            this.toolStripMenuItem_startupDecayTimes_multiply,
            this.toolStripMenuItem_startupDecayTimes_zero,
            this.toolStripMenuItem_startupDecayTimes_interpolate});
            this.contextMenuStrip_startupDecayTimes.Name = "contextMenuStrip_fuelMap";
            this.contextMenuStrip_startupDecayTimes.Size = new System.Drawing.Size(144, 114);
            this.contextMenuStrip_startupDecayTimes.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_startupDecayTimes_ItemClicked);
            //
            // toolStripMenuItem_startupDecayTimes_setValue
            //
            this.toolStripMenuItem_startupDecayTimes_setValue.Name = "toolStripMenuItem_startupDecayTimes_setValue";
            this.toolStripMenuItem_startupDecayTimes_setValue.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_startupDecayTimes_setValue.Text = "Set";
            //
            // toolStripMenuItem_startupDecayTimes_change
            //
            this.toolStripMenuItem_startupDecayTimes_change.Name = "toolStripMenuItem_startupDecayTimes_change";
            this.toolStripMenuItem_startupDecayTimes_change.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_startupDecayTimes_change.Text = "Change";
            //
            // toolStripMenuItem_startupDecayTimes_multiply
            //
            this.toolStripMenuItem_startupDecayTimes_multiply.Name = "toolStripMenuItem_startupDecayTimes_multiply";
            this.toolStripMenuItem_startupDecayTimes_multiply.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_startupDecayTimes_multiply.Text = "Multiply";
            //
            // toolStripMenuItem_startupDecayTimes_zero
            //
            this.toolStripMenuItem_startupDecayTimes_zero.Name = "toolStripMenuItem_startupDecayTimes_zero";
            this.toolStripMenuItem_startupDecayTimes_zero.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_startupDecayTimes_zero.Text = "Default value";
            //
            // toolStripMenuItem_startupDecayTimes_interpolate
            //
            this.toolStripMenuItem_startupDecayTimes_interpolate.Name = "toolStripMenuItem_startupDecayTimes_interpolate";
            this.toolStripMenuItem_startupDecayTimes_interpolate.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_startupDecayTimes_interpolate.Text = "Interpolate";
            //
            // saveFileDialog_log
            //
            this.saveFileDialog_log.DefaultExt = "efl";
            this.saveFileDialog_log.Filter = "Log files|*.efl";
            this.saveFileDialog_log.Title = "Save log...";
            //
            // imageList
            //
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            //
            // openFileDialog_log
            //
            this.openFileDialog_log.Filter = "Log files|*.efl|All files|*.*";
            this.openFileDialog_log.Title = "Open log...";
            //
            // contextMenuStrip_crankMap
            //
            this.contextMenuStrip_crankMap.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_crankMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_crankMap_setValue,
            this.toolStripMenuItem_crankMap_change,
            this.toolStripMenuItem_crankMap_multiply,
            this.toolStripMenuItem_crankMap_zero,
            this.toolStripMenuItem_crankMap_interpolate,
            this.toolStripSeparator6,
            this.toolStripMenuItem_crankMap_copyFromWarmup,
            this.toolStripMenuItem_crankMap_copyFromCrankHold});
            this.contextMenuStrip_crankMap.Name = "contextMenuStrip_fuelMap";
            this.contextMenuStrip_crankMap.Size = new System.Drawing.Size(220, 164);
            this.contextMenuStrip_crankMap.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_crankMap_ItemClicked);
            //
            // toolStripMenuItem_crankMap_setValue
            //
            this.toolStripMenuItem_crankMap_setValue.Name = "toolStripMenuItem_crankMap_setValue";
            this.toolStripMenuItem_crankMap_setValue.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_crankMap_setValue.Text = "Set";
            //
            // toolStripMenuItem_crankMap_change
            //
            this.toolStripMenuItem_crankMap_change.Name = "toolStripMenuItem_crankMap_change";
            this.toolStripMenuItem_crankMap_change.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_crankMap_change.Text = "Change";
            //
            // toolStripMenuItem_crankMap_multiply
            //
            this.toolStripMenuItem_crankMap_multiply.Name = "toolStripMenuItem_crankMap_multiply";
            this.toolStripMenuItem_crankMap_multiply.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_crankMap_multiply.Text = "Multiply";
            //
            // toolStripMenuItem_crankMap_zero
            //
            this.toolStripMenuItem_crankMap_zero.Name = "toolStripMenuItem_crankMap_zero";
            this.toolStripMenuItem_crankMap_zero.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_crankMap_zero.Text = "Zero correction";
            //
            // toolStripMenuItem_crankMap_interpolate
            //
            this.toolStripMenuItem_crankMap_interpolate.Name = "toolStripMenuItem_crankMap_interpolate";
            this.toolStripMenuItem_crankMap_interpolate.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_crankMap_interpolate.Text = "Interpolate";
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(216, 6);
            //
            // toolStripMenuItem_crankMap_copyFromWarmup
            //
            this.toolStripMenuItem_crankMap_copyFromWarmup.Name = "toolStripMenuItem_crankMap_copyFromWarmup";
            this.toolStripMenuItem_crankMap_copyFromWarmup.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_crankMap_copyFromWarmup.Text = "Copy from Warmup map";
            //
            // toolStripMenuItem_crankMap_copyFromCrankHold
            //
            this.toolStripMenuItem_crankMap_copyFromCrankHold.Name = "toolStripMenuItem_crankMap_copyFromCrankHold";
            this.toolStripMenuItem_crankMap_copyFromCrankHold.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem_crankMap_copyFromCrankHold.Text = "Copy from Crank hold map";
            //
            // contextMenuStrip_crankHoldMap
            //
            this.contextMenuStrip_crankHoldMap.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_crankHoldMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_crankHoldMap_setValue,
            this.toolStripMenuItem_crankHoldMap_change,
            this.toolStripMenuItem_crankHoldMap_multiply,
            this.toolStripMenuItem_crankHoldMap_zero,
            this.toolStripMenuItem_crankHoldMap_interpolate,
            this.toolStripSeparator7,
            this.toolStripMenuItem_crankHoldMap_copyFromWarmup,
            this.toolStripMenuItem_crankHoldMap_copyFromCrank});
            this.contextMenuStrip_crankHoldMap.Name = "contextMenuStrip_fuelMap";
            this.contextMenuStrip_crankHoldMap.Size = new System.Drawing.Size(208, 164);
            this.contextMenuStrip_crankHoldMap.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_crankHoldMap_ItemClicked);
            //
            // toolStripMenuItem_crankHoldMap_setValue
            //
            this.toolStripMenuItem_crankHoldMap_setValue.Name = "toolStripMenuItem_crankHoldMap_setValue";
            this.toolStripMenuItem_crankHoldMap_setValue.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_crankHoldMap_setValue.Text = "Set";
            //
            // toolStripMenuItem_crankHoldMap_change
            //
            this.toolStripMenuItem_crankHoldMap_change.Name = "toolStripMenuItem_crankHoldMap_change";
            this.toolStripMenuItem_crankHoldMap_change.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_crankHoldMap_change.Text = "Change";
            //
            // toolStripMenuItem_crankHoldMap_multiply
            //
            this.toolStripMenuItem_crankHoldMap_multiply.Name = "toolStripMenuItem_crankHoldMap_multiply";
            this.toolStripMenuItem_crankHoldMap_multiply.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_crankHoldMap_multiply.Text = "Multiply";
            //
            // toolStripMenuItem_crankHoldMap_zero
            //
            this.toolStripMenuItem_crankHoldMap_zero.Name = "toolStripMenuItem_crankHoldMap_zero";
            this.toolStripMenuItem_crankHoldMap_zero.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_crankHoldMap_zero.Text = "Zero correction";
            //
            // toolStripMenuItem_crankHoldMap_interpolate
            //
            this.toolStripMenuItem_crankHoldMap_interpolate.Name = "toolStripMenuItem_crankHoldMap_interpolate";
            this.toolStripMenuItem_crankHoldMap_interpolate.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_crankHoldMap_interpolate.Text = "Interpolate";
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(204, 6);
            //
            // toolStripMenuItem_crankHoldMap_copyFromWarmup
            //
            this.toolStripMenuItem_crankHoldMap_copyFromWarmup.Name = "toolStripMenuItem_crankHoldMap_copyFromWarmup";
            this.toolStripMenuItem_crankHoldMap_copyFromWarmup.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_crankHoldMap_copyFromWarmup.Text = "Copy from Warmup map";
            //
            // toolStripMenuItem_crankHoldMap_copyFromCrank
            //
            this.toolStripMenuItem_crankHoldMap_copyFromCrank.Name = "toolStripMenuItem_crankHoldMap_copyFromCrank";
            this.toolStripMenuItem_crankHoldMap_copyFromCrank.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem_crankHoldMap_copyFromCrank.Text = "Copy from Crank map";
            //
            // contextMenuStrip_crankPulseMap
            //
            this.contextMenuStrip_crankPulseMap.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_crankPulseMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_crankPulseMap_setValue,
            this.toolStripMenuItem_crankPulseMap_change,
            this.toolStripMenuItem_crankPulseMap_multiply,
            this.toolStripMenuItem_crankPulseMap_zero,
            this.toolStripMenuItem_crankPulseMap_interpolate});
            this.contextMenuStrip_crankPulseMap.Name = "contextMenuStrip_fuelMap";
            this.contextMenuStrip_crankPulseMap.Size = new System.Drawing.Size(144, 114);
            this.contextMenuStrip_crankPulseMap.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_crankPulseMap_ItemClicked);
            //
            // toolStripMenuItem_crankPulseMap_setValue
            //
            this.toolStripMenuItem_crankPulseMap_setValue.Name = "toolStripMenuItem_crankPulseMap_setValue";
            this.toolStripMenuItem_crankPulseMap_setValue.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_crankPulseMap_setValue.Text = "Set";
            //
            // toolStripMenuItem_crankPulseMap_change
            //
            this.toolStripMenuItem_crankPulseMap_change.Name = "toolStripMenuItem_crankPulseMap_change";
            this.toolStripMenuItem_crankPulseMap_change.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_crankPulseMap_change.Text = "Change";
            //
            // toolStripMenuItem_crankPulseMap_multiply
            //
            this.toolStripMenuItem_crankPulseMap_multiply.Name = "toolStripMenuItem_crankPulseMap_multiply";
            this.toolStripMenuItem_crankPulseMap_multiply.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_crankPulseMap_multiply.Text = "Multiply";
            //
            // toolStripMenuItem_crankPulseMap_zero
            //
            this.toolStripMenuItem_crankPulseMap_zero.Name = "toolStripMenuItem_crankPulseMap_zero";
            this.toolStripMenuItem_crankPulseMap_zero.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_crankPulseMap_zero.Text = "Default value";
            //
            // toolStripMenuItem_crankPulseMap_interpolate
            //
            this.toolStripMenuItem_crankPulseMap_interpolate.Name = "toolStripMenuItem_crankPulseMap_interpolate";
            this.toolStripMenuItem_crankPulseMap_interpolate.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_crankPulseMap_interpolate.Text = "Interpolate";
            //
            // contextMenuStrip_crankHoldPulseMap
            //
            this.contextMenuStrip_crankHoldPulseMap.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip_crankHoldPulseMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_crankHoldPulseMap_setValue,
            this.toolStripMenuItem_crankHoldPulseMap_change,
            this.toolStripMenuItem_crankHoldPulseMap_multiply,
            this.toolStripMenuItem_crankHoldPulseMap_zero,
            this.toolStripMenuItem_crankHoldPulseMap_interpolate});
            this.contextMenuStrip_crankHoldPulseMap.Name = "contextMenuStrip_fuelMap";
            this.contextMenuStrip_crankHoldPulseMap.Size = new System.Drawing.Size(144, 114);
            this.contextMenuStrip_crankHoldPulseMap.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip_crankHoldPulseMap_ItemClicked);
            //
            // toolStripMenuItem_crankHoldPulseMap_setValue
            //
            this.toolStripMenuItem_crankHoldPulseMap_setValue.Name = "toolStripMenuItem_crankHoldPulseMap_setValue";
            this.toolStripMenuItem_crankHoldPulseMap_setValue.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_crankHoldPulseMap_setValue.Text = "Set";
            //
            // toolStripMenuItem_crankHoldPulseMap_change
            //
            this.toolStripMenuItem_crankHoldPulseMap_change.Name = "toolStripMenuItem_crankHoldPulseMap_change";
            this.toolStripMenuItem_crankHoldPulseMap_change.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_crankHoldPulseMap_change.Text = "Change";
            //
            // toolStripMenuItem_crankHoldPulseMap_multiply
            //
            this.toolStripMenuItem_crankHoldPulseMap_multiply.Name = "toolStripMenuItem_crankHoldPulseMap_multiply";
            this.toolStripMenuItem_crankHoldPulseMap_multiply.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_crankHoldPulseMap_multiply.Text = "Multiply";
            //
            // toolStripMenuItem_crankHoldPulseMap_zero
            //
            this.toolStripMenuItem_crankHoldPulseMap_zero.Name = "toolStripMenuItem_crankHoldPulseMap_zero";
            this.toolStripMenuItem_crankHoldPulseMap_zero.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_crankHoldPulseMap_zero.Text = "Default value";
            //
            // toolStripMenuItem_crankHoldPulseMap_interpolate
            //
            this.toolStripMenuItem_crankHoldPulseMap_interpolate.Name = "toolStripMenuItem_crankHoldPulseMap_interpolate";
            this.toolStripMenuItem_crankHoldPulseMap_interpolate.Size = new System.Drawing.Size(143, 22);
            this.toolStripMenuItem_crankHoldPulseMap_interpolate.Text = "Interpolate";
            //
            // toolStrip_main
            //
            this.toolStrip_main.AllowMerge = false;
            this.toolStrip_main.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip_main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_main.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_connect,
            this.toolStripButton_disconnect,
            this.toolStripSeparator9,
            this.toolStripButton_settings,
            this.toolStripButton_sensorEditor,
            this.toolStripSeparator10,
            this.toolStripButton_load_current,
            this.toolStripButton_send_current,
            this.toolStripSeparator11,
            this.toolStripButton_load_eeprom,
            this.toolStripButton_send_eeprom,
            this.toolStripSeparator13,
            this.toolStripButton_temperatureUnit});
            this.toolStrip_main.Location = new System.Drawing.Point(2, 26);
            this.toolStrip_main.Name = "toolStrip_main";
            this.toolStrip_main.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip_main.Size = new System.Drawing.Size(1191, 39);
            this.toolStrip_main.TabIndex = 44;
            this.toolStrip_main.Text = "toolStrip_main";
            //
            // toolStripButton_connect
            //
            this.toolStripButton_connect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_connect.Image = global::MapInterface.Properties.Resources.BT_connect;
            this.toolStripButton_connect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_connect.Name = "toolStripButton_connect";
            this.toolStripButton_connect.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton_connect.Text = "Connect";
            this.toolStripButton_connect.Click += new System.EventHandler(this.toolStripButton_connect_Click);
            //
            // toolStripButton_disconnect
            //
            this.toolStripButton_disconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_disconnect.Enabled = false;
            this.toolStripButton_disconnect.Image = global::MapInterface.Properties.Resources.BT_disconnect;
            this.toolStripButton_disconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_disconnect.Name = "toolStripButton_disconnect";
            this.toolStripButton_disconnect.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton_disconnect.Text = "Disconnect";
            this.toolStripButton_disconnect.Click += new System.EventHandler(this.toolStripButton_disconnect_Click);
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 39);
            //
            // toolStripButton_settings
            //
            this.toolStripButton_settings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_settings.Image = global::MapInterface.Properties.Resources.cog;
            this.toolStripButton_settings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_settings.Name = "toolStripButton_settings";
            this.toolStripButton_settings.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton_settings.Text = "Settings";
            this.toolStripButton_settings.Click += new System.EventHandler(this.toolStripButton_settings_Click);
            //
            // toolStripButton_sensorEditor
            //
            this.toolStripButton_sensorEditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_sensorEditor.Image = global::MapInterface.Properties.Resources.chart_line_edit;
            this.toolStripButton_sensorEditor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_sensorEditor.Name = "toolStripButton_sensorEditor";
            this.toolStripButton_sensorEditor.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton_sensorEditor.Text = "Sensor editor (PRO models only)";
            this.toolStripButton_sensorEditor.Click += new System.EventHandler(this.toolStripButton_sensorEditor_Click);
            //
            // toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 39);
            //
            // toolStripButton_load_current
            //
            this.toolStripButton_load_current.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_load_current.Enabled = false;
            this.toolStripButton_load_current.Image = global::MapInterface.Properties.Resources.RAM_load;
            this.toolStripButton_load_current.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_load_current.Name = "toolStripButton_load_current";
            this.toolStripButton_load_current.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton_load_current.Text = "Read active tune";
            this.toolStripButton_load_current.Click += new System.EventHandler(this.toolStripButton_load_current_Click);
            //
            // toolStripButton_send_current
            //
            this.toolStripButton_send_current.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_send_current.Enabled = false;
            this.toolStripButton_send_current.Image = global::MapInterface.Properties.Resources.RAM_save;
            this.toolStripButton_send_current.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_send_current.Name = "toolStripButton_send_current";
            this.toolStripButton_send_current.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton_send_current.Text = "Write active tune";
            this.toolStripButton_send_current.Click += new System.EventHandler(this.toolStripButton_send_current_Click);
            //
            // toolStripSeparator11
            //
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 39);
            //
            // toolStripButton_load_eeprom
            //
            this.toolStripButton_load_eeprom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_load_eeprom.Enabled = false;
            this.toolStripButton_load_eeprom.Image = global::MapInterface.Properties.Resources.EPROM_load;
            this.toolStripButton_load_eeprom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_load_eeprom.Name = "toolStripButton_load_eeprom";
            this.toolStripButton_load_eeprom.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton_load_eeprom.Text = "Read permanent tune";
            this.toolStripButton_load_eeprom.Click += new System.EventHandler(this.toolStripButton_load_eeprom_Click);
            //
            // toolStripButton_send_eeprom
            //
            this.toolStripButton_send_eeprom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_send_eeprom.Enabled = false;
            this.toolStripButton_send_eeprom.Image = global::MapInterface.Properties.Resources.EPROM_burn;
            this.toolStripButton_send_eeprom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_send_eeprom.Name = "toolStripButton_send_eeprom";
            this.toolStripButton_send_eeprom.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton_send_eeprom.Text = "Write permanent tune";
            this.toolStripButton_send_eeprom.Click += new System.EventHandler(this.toolStripButton_send_eeprom_Click);
            //
            // toolStripSeparator13
            //
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 39);
            //
            // toolStripButton_temperatureUnit
            //
            this.toolStripButton_temperatureUnit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_temperatureUnit.Image = global::MapInterface.Properties.Resources.button_toggle_temperature;
            this.toolStripButton_temperatureUnit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_temperatureUnit.Name = "toolStripButton_temperatureUnit";
            this.toolStripButton_temperatureUnit.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton_temperatureUnit.Text = "Change temperature unit";
            this.toolStripButton_temperatureUnit.ToolTipText = "Change temperature unit";
            this.toolStripButton_temperatureUnit.Click += new System.EventHandler(this.toolStripButton_temperatureUnit_Click);
            //
            // tableLayoutPanel_main
            //
            this.tableLayoutPanel_main.ColumnCount = 1;
            this.tableLayoutPanel_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_main.Controls.Add(this.tableLayoutPanel_gauge_slots, 0, 0);
            this.tableLayoutPanel_main.Controls.Add(this.tableLayoutPanel_tabControls, 0, 1);
            this.tableLayoutPanel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_main.Location = new System.Drawing.Point(2, 26);
            this.tableLayoutPanel_main.Name = "tableLayoutPanel_main";
            this.tableLayoutPanel_main.Padding = new System.Windows.Forms.Padding(0, 40, 0, 0);
            this.tableLayoutPanel_main.RowCount = 2;
            this.tableLayoutPanel_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.tableLayoutPanel_main.Size = new System.Drawing.Size(1191, 761);
            this.tableLayoutPanel_main.TabIndex = 45;
            //
            // tableLayoutPanel_gauge_slots
            //
            this.tableLayoutPanel_gauge_slots.ColumnCount = 7;
            this.tableLayoutPanel_gauge_slots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel_gauge_slots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel_gauge_slots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel_gauge_slots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel_gauge_slots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel_gauge_slots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel_gauge_slots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel_gauge_slots.Controls.Add(this.groupBox_gauge_7, 6, 0);
            this.tableLayoutPanel_gauge_slots.Controls.Add(this.groupBox_gauge_6, 5, 0);
            this.tableLayoutPanel_gauge_slots.Controls.Add(this.groupBox_gauge_5, 4, 0);
            this.tableLayoutPanel_gauge_slots.Controls.Add(this.groupBox_gauge_4, 3, 0);
            this.tableLayoutPanel_gauge_slots.Controls.Add(this.groupBox_gauge_3, 2, 0);
            this.tableLayoutPanel_gauge_slots.Controls.Add(this.groupBox_gauge_2, 1, 0);
            this.tableLayoutPanel_gauge_slots.Controls.Add(this.groupBox_gauge_1, 0, 0);
            this.tableLayoutPanel_gauge_slots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_gauge_slots.Location = new System.Drawing.Point(0, 40);
            this.tableLayoutPanel_gauge_slots.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_gauge_slots.Name = "tableLayoutPanel_gauge_slots";
            this.tableLayoutPanel_gauge_slots.RowCount = 1;
            this.tableLayoutPanel_gauge_slots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_gauge_slots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 237F));
            this.tableLayoutPanel_gauge_slots.Size = new System.Drawing.Size(1191, 237);
            this.tableLayoutPanel_gauge_slots.TabIndex = 42;
            //
            // tableLayoutPanel_tabControls
            //
            this.tableLayoutPanel_tabControls.ColumnCount = 2;
            this.tableLayoutPanel_tabControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 665F));
            this.tableLayoutPanel_tabControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabControls.Controls.Add(this.tabControl_data, 1, 0);
            this.tableLayoutPanel_tabControls.Controls.Add(this.tabControl_maps, 0, 0);
            this.tableLayoutPanel_tabControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabControls.Location = new System.Drawing.Point(0, 277);
            this.tableLayoutPanel_tabControls.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_tabControls.Name = "tableLayoutPanel_tabControls";
            this.tableLayoutPanel_tabControls.RowCount = 1;
            this.tableLayoutPanel_tabControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabControls.Size = new System.Drawing.Size(1191, 484);
            this.tableLayoutPanel_tabControls.TabIndex = 1;
            //
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1195, 811);
            this.Controls.Add(this.toolStrip_main);
            this.Controls.Add(this.tableLayoutPanel_main);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip_main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip_main;
            this.MinimumSize = new System.Drawing.Size(1211, 850);
            this.Name = "Form1";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "* - lanvaNia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_fuelMap)).EndInit();
            this.contextMenuStrip_fuelMap.ResumeLayout(false);
            this.menuStrip_main.ResumeLayout(false);
            this.menuStrip_main.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBox_gauge_1.ResumeLayout(false);
            this.tableLayoutPanel_gauge_1.ResumeLayout(false);
            this.tableLayoutPanel_gauge_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_1)).EndInit();
            this.groupBox_gauge_2.ResumeLayout(false);
            this.tableLayoutPanel_gauge_2.ResumeLayout(false);
            this.tableLayoutPanel_gauge_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_2)).EndInit();
            this.groupBox_gauge_3.ResumeLayout(false);
            this.tableLayoutPanel_gauge_3.ResumeLayout(false);
            this.tableLayoutPanel_gauge_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_3)).EndInit();
            this.groupBox_gauge_4.ResumeLayout(false);
            this.tableLayoutPanel_gauge_4.ResumeLayout(false);
            this.tableLayoutPanel_gauge_4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_4)).EndInit();
            this.groupBox_gauge_5.ResumeLayout(false);
            this.tableLayoutPanel_gauge_5.ResumeLayout(false);
            this.tableLayoutPanel_gauge_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_5)).EndInit();
            this.groupBox_gauge_6.ResumeLayout(false);
            this.tableLayoutPanel_gauge_6.ResumeLayout(false);
            this.tableLayoutPanel_gauge_6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_6)).EndInit();
            this.groupBox_gauge_7.ResumeLayout(false);
            this.tableLayoutPanel_gauge_7.ResumeLayout(false);
            this.tableLayoutPanel_gauge_7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gauge_7)).EndInit();
            this.tabControl_data.ResumeLayout(false);
            this.tabPage_3d_map.ResumeLayout(false);
            this.tabPage_3d_map.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_3d)).EndInit();
            this.tabPage_status.ResumeLayout(false);
            this.groupBox_sensors.ResumeLayout(false);
            this.groupBox_sensors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ethanol_sensor_locked)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_startupActive)).EndInit();
            this.groupBox_injActivity.ResumeLayout(false);
            this.groupBox_injActivity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inj_status_0)).EndInit();
            this.tabPage_faultCodes.ResumeLayout(false);
            this.tabPage_faultCodes.PerformLayout();
            this.tabPage_log.ResumeLayout(false);
            this.tableLayoutPanel_log.ResumeLayout(false);
            this.tableLayoutPanel_log_controls.ResumeLayout(false);
            this.panel_log_controls.ResumeLayout(false);
            this.tabPage_scatter.ResumeLayout(false);
            this.tableLayoutPanel_scatter.ResumeLayout(false);
            this.tableLayoutPanel_scatter_controlsTop.ResumeLayout(false);
            this.tableLayoutPanel_scatter_controlsTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_scatter_begin)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tableLayoutPanel_scatter_controlsBottom.ResumeLayout(false);
            this.tableLayoutPanel_scatter_controlsBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_scatter_end)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.contextMenuStrip_compMap.ResumeLayout(false);
            this.contextMenuStrip_compMapEthanol.ResumeLayout(false);
            this.tabControl_maps.ResumeLayout(false);
            this.tabPage_fuelMap.ResumeLayout(false);
            this.tabPage_fuelMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_compMap)).EndInit();
            this.tabPage_compensationMaps.ResumeLayout(false);
            this.tabPage_compensationMaps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_compMapEthanol)).EndInit();
            this.tabPage_crankMap.ResumeLayout(false);
            this.tabPage_crankMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_crankPulseMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_crankMap)).EndInit();
            this.tabPage_crankHoldMap.ResumeLayout(false);
            this.tabPage_crankHoldMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_crankHoldPulseMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_crankHoldMap)).EndInit();
            this.tabPage_startupMap.ResumeLayout(false);
            this.tabPage_startupMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_startupDecayMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_startupHoldMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_startupMap)).EndInit();
            this.tabPage_injectors.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_deadTime)).EndInit();
            this.contextMenuStrip_startupMap.ResumeLayout(false);
            this.contextMenuStrip_startupHoldTimes.ResumeLayout(false);
            this.contextMenuStrip_startupDecayTimes.ResumeLayout(false);
            this.contextMenuStrip_crankMap.ResumeLayout(false);
            this.contextMenuStrip_crankHoldMap.ResumeLayout(false);
            this.contextMenuStrip_crankPulseMap.ResumeLayout(false);
            this.contextMenuStrip_crankHoldPulseMap.ResumeLayout(false);
            this.toolStrip_main.ResumeLayout(false);
            this.toolStrip_main.PerformLayout();
            this.tableLayoutPanel_main.ResumeLayout(false);
            this.tableLayoutPanel_gauge_slots.ResumeLayout(false);
            this.tableLayoutPanel_tabControls.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        private System.Windows.Forms.DataGridView dataGridView_fuelMap;
        private System.Windows.Forms.TextBox textBox_data_1;
        private System.Windows.Forms.TextBox textBox_data_2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_fuelMap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_setValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_change;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_zero;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_interpolate;
        private System.Windows.Forms.TextBox textBox_data_3;
        private System.Windows.Forms.TextBox textBox_data_6;
        private System.Windows.Forms.TextBox textBox_data_5;
        private System.Windows.Forms.TextBox textBox_data_4;
        private System.Windows.Forms.MenuStrip menuStrip_main;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_main_file;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_main_tools;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sensorEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem_main_device;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem plusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem motoPlusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem proToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem motoProToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem loadCurrentTuneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendCurrentTuneToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem loadEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem unlockTuneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toggleTuneLockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem resetFactoryMapsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_main_help;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        internal System.Windows.Forms.OpenFileDialog openFileDialog_tune;
        internal System.Windows.Forms.SaveFileDialog saveFileDialog_tune;
        internal System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_connection_status;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_device_firmware;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_version;
        private System.Windows.Forms.GroupBox groupBox_gauge_1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_gauge_1;
        private System.Windows.Forms.PictureBox pictureBox_gauge_1;
        private System.Windows.Forms.GroupBox groupBox_gauge_2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_gauge_2;
        private System.Windows.Forms.PictureBox pictureBox_gauge_2;
        private System.Windows.Forms.GroupBox groupBox_gauge_3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_gauge_3;
        private System.Windows.Forms.PictureBox pictureBox_gauge_3;
        private System.Windows.Forms.GroupBox groupBox_gauge_4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_gauge_4;
        private System.Windows.Forms.PictureBox pictureBox_gauge_4;
        private System.Windows.Forms.GroupBox groupBox_gauge_5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_gauge_5;
        private System.Windows.Forms.PictureBox pictureBox_gauge_5;
        private System.Windows.Forms.GroupBox groupBox_gauge_6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_gauge_6;
        private System.Windows.Forms.PictureBox pictureBox_gauge_6;
        private System.Windows.Forms.GroupBox groupBox_gauge_7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_gauge_7;
        private System.Windows.Forms.PictureBox pictureBox_gauge_7;
        private System.Windows.Forms.TextBox textBox_data_7;
        private System.Windows.Forms.TabControl tabControl_data;
        private System.Windows.Forms.TabPage tabPage_3d_map;
        private System.Windows.Forms.RadioButton radioButton_crankHoldMap;
        private System.Windows.Forms.RadioButton radioButton_crankMap;
        private System.Windows.Forms.RadioButton radioButton_startupMap;
        private System.Windows.Forms.RadioButton radioButton_fuelMap;
        private System.Windows.Forms.PictureBox pictureBox_3d;
        private System.Windows.Forms.TabPage tabPage_status;
        private System.Windows.Forms.GroupBox groupBox_sensors;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.PictureBox pictureBox_ethanol_sensor_locked;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label_status_startupTemprerature_unit;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox_crankHoldPulses;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox_crankPulses;
        private System.Windows.Forms.TextBox textBox_startupAddition;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox_startupTemperature;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox_startupDecay;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_startupHold;
        private System.Windows.Forms.PictureBox pictureBox_startupActive;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox_startupPhase;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBox_injActivity;
        private System.Windows.Forms.PictureBox pictureBox_inj_status_7;
        private System.Windows.Forms.PictureBox pictureBox_inj_status_6;
        private System.Windows.Forms.PictureBox pictureBox_inj_status_5;
        private System.Windows.Forms.PictureBox pictureBox_inj_status_4;
        private System.Windows.Forms.PictureBox pictureBox_inj_status_3;
        private System.Windows.Forms.PictureBox pictureBox_inj_status_2;
        private System.Windows.Forms.PictureBox pictureBox_inj_status_1;
        private System.Windows.Forms.PictureBox pictureBox_inj_status_0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPage_faultCodes;
        private System.Windows.Forms.Button button_clearFaults;
        private System.Windows.Forms.Label label_fault_list_stored;
        private System.Windows.Forms.ListBox listBox_faultsStored;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ListBox listBox_faultsActive;
        private System.Windows.Forms.TabPage tabPage_log;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_log;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_log_controls;
        private System.Windows.Forms.Panel panel_log_searchBar;
        private System.Windows.Forms.Panel panel_log_controls;
        private System.Windows.Forms.Button button_log_settings;
        private System.Windows.Forms.Button button_log_open;
        private System.Windows.Forms.Button button_log_save;
        private System.Windows.Forms.Button button_log_begin;
        private System.Windows.Forms.Button button_log_end;
        private System.Windows.Forms.Button button_log_stop;
        private System.Windows.Forms.Button button_log_playback;
        private System.Windows.Forms.Button button_log_record;
        private System.Windows.Forms.TabPage tabPage_scatter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_scatter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_scatter_controlsTop;
        private System.Windows.Forms.TrackBar trackBar_scatter_begin;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button_scatter_link;
        private System.Windows.Forms.Label label_scatter_beginTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_scatter_controlsBottom;
        private System.Windows.Forms.TrackBar trackBar_scatter_end;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button_scatter_settings;
        private System.Windows.Forms.Label label_scatter_endTime;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_compMap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_compMap_setValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_compMap_change;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_compMap_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_compMap_zero;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_compMap_interpolate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_compMapEthanol;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_compMapEthanol_setValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_compMapEthanol_change;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_compMapEthanol_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_compMapEthanol_zero;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_compMapEthanol_interpolate;
        private System.Windows.Forms.TabControl tabControl_maps;
        private System.Windows.Forms.TabPage tabPage_fuelMap;
        private System.Windows.Forms.ComboBox comboBox_comp_map_analog_input;
        private System.Windows.Forms.Label label_ain_fuelMap;
        private System.Windows.Forms.ComboBox comboBox_fuel_map_analog_input;
        private System.Windows.Forms.Label label_ain_compMap;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label_title_compMap;
        private System.Windows.Forms.DataGridView dataGridView_compMap;
        private System.Windows.Forms.TabPage tabPage_compensationMaps;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DataGridView dataGridView_compMapEthanol;
        private System.Windows.Forms.TabPage tabPage_crankMap;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.DataGridView dataGridView_crankPulseMap;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.DataGridView dataGridView_crankMap;
        private System.Windows.Forms.TabPage tabPage_crankHoldMap;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.DataGridView dataGridView_crankHoldPulseMap;
        private System.Windows.Forms.DataGridView dataGridView_crankHoldMap;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TabPage tabPage_startupMap;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridView dataGridView_startupDecayMap;
        private System.Windows.Forms.DataGridView dataGridView_startupHoldMap;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView dataGridView_startupMap;
        private System.Windows.Forms.TabPage tabPage_injectors;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label_deadTime;
        private System.Windows.Forms.TrackBar trackBar_deadTime;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_startupMap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupMap_setValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupMap_change;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupMap_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupMap_zero;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupMap_interpolate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupMap_copyFromCrank;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupMap_copyFromCrankHold;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_startupHoldTimes;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupHoldTimes_setValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupHoldTimes_change;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupHoldTimes_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupHoldTimes_zero;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupHoldTimes_interpolate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_startupDecayTimes;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupDecayTimes_setValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupDecayTimes_change;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupDecayTimes_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupDecayTimes_zero;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_startupDecayTimes_interpolate;
        internal System.Windows.Forms.SaveFileDialog saveFileDialog_log;
        private System.Windows.Forms.ImageList imageList;
        internal System.Windows.Forms.OpenFileDialog openFileDialog_log;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_crankMap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankMap_setValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankMap_change;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankMap_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankMap_zero;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankMap_interpolate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankMap_copyFromWarmup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankMap_copyFromCrankHold;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_crankHoldMap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldMap_setValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldMap_change;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldMap_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldMap_zero;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldMap_interpolate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldMap_copyFromWarmup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldMap_copyFromCrank;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_crankPulseMap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankPulseMap_setValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankPulseMap_change;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankPulseMap_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankPulseMap_zero;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankPulseMap_interpolate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_crankHoldPulseMap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldPulseMap_setValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldPulseMap_change;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldPulseMap_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldPulseMap_zero;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_crankHoldPulseMap_interpolate;
        private System.Windows.Forms.ToolStrip toolStrip_main;
        private System.Windows.Forms.ToolStripButton toolStripButton_connect;
        private System.Windows.Forms.ToolStripButton toolStripButton_disconnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButton_settings;
        private System.Windows.Forms.ToolStripButton toolStripButton_sensorEditor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButton_load_current;
        private System.Windows.Forms.ToolStripButton toolStripButton_send_current;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton toolStripButton_load_eeprom;
        private System.Windows.Forms.ToolStripButton toolStripButton_send_eeprom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton toolStripButton_temperatureUnit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_main;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_gauge_slots;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_tabControls;
    }
}
