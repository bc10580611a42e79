/*
 * Presents a modal settings dialog that edits a parent Form1's Settings and SettingsRuntime across
 * tabbed pages. The constructor builds a separate Settings object from the parent's settings,
 * fills every control from it or from SettingsRuntime, and removes two pages for certain devices.
 * Color buttons write only to that separate object and repaint preview boxes whose Paint handlers
 * read it, so nothing reaches the parent until Save. Save copies colors from the separate object
 * and all other values straight from the controls into the parent, then closes with OK. The log
 * analyzer handlers keep each axis's raw minimum below its maximum and relabel the range in real
 * units.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using MapInterface.Classes;

namespace MapInterface {
    /// <summary>
    /// Holds the parent form, the log used for autoranging and a working Settings instance; the
    /// many control fields are created and wired to the handlers below in InitializeComponent,
    /// which the constructor calls before touching any control.
    /// </summary>
    public class SettingsForm : Form {
        /// <summary>
        /// Source of sensors, data channels, Settings and SettingsRuntime; Save writes the dialog's
        /// results back into its Settings and SettingsRuntime.
        /// </summary>
        private readonly Form1 _parentForm;
        /// <summary>
        /// Log queried by SetAutorange for its length and for per-channel minimum and maximum raw
        /// values.
        /// </summary>
        private Log _log;
        /// <summary>
        /// Keeps a reference to the sensor selection page after the constructor removes it from
        /// tabControl_main for the two device ids checked there.
        /// </summary>
        private TabPage hidden_sensorSelection;
        /// <summary>
        /// Keeps a reference to the log analyzer page after it is removed under the same device
        /// check as the sensor page.
        /// </summary>
        private TabPage hidden_logAnalyzer;


        /// <summary>
        /// New settings.
        /// </summary>
        private readonly Settings _newSettings;

        /// <summary>
        /// Items backing checkedListBox_logging; each remembers the index into Logging_DataChannels
        /// it came from, so Save can write its checked state back to the matching slot even when
        /// some channels were filtered out.
        /// </summary>
        private readonly List<LogDataChannelItem> _logDataChannels;
        /// <summary>
        /// Gauge used only to draw the preview in pictureBox_gauge with the unsaved colors from
        /// _newSettings.
        /// </summary>
        private readonly Gauge _gauge;

        /// <summary>
        /// Container disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private Label label3;
        private Button button_fuel_map_set_color_high;
        private Button button_fuel_map_set_color_mid;
        private Button button_fuel_map_set_color_low;
        private Label label2;
        private PictureBox pictureBox_fuel_map_color_scale;
        private ColorDialog colorDialog;
        private Button button_save;
        private Button button_cancel;
        private TabPage tabPage_analogInputs;
        private TabPage tabPage_visual;
        private Button button_fuel_map_set_color_default;
        private CheckBox checkBox_3d_map_autoscale;
        private TabPage tabPage_sensorSelection;
        private ComboBox comboBox_sensors_analog_in_2;
        private ComboBox comboBox_sensors_analog_in_1;
        private PictureBox pictureBox_gauge;
        private Button button_set_gauge_color_scale;
        private PictureBox pictureBox_gauge_color_scale;
        private Label label12;
        private Button button_set_gauge_color_face_center;
        private PictureBox pictureBox_gauge_color_face_center;
        private Label label11;
        private Button button_set_gauge_color_face_edge;
        private PictureBox pictureBox_gauge_color_face_edge;
        private Label label10;
        private Button button_set_gauge_color_needle;
        private PictureBox pictureBox_gauge_color_needle;
        private Label label9;
        private Button button_set_gauge_color_unit;
        private PictureBox pictureBox_gauge_color_unit;
        private Label label8;
        private Button button_set_gauge_color_numbers;
        private PictureBox pictureBox_gauge_color_numbers;
        private Label label7;
        private Button button_set_gauge_color_default;
        private CheckBox checkBox_3d_map_axis_titles;
        private CheckBox checkBox_3d_map_wireframe_only;
        private CheckBox checkBox_3d_map_simple_shading;
        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private GroupBox groupBox4;
        private TabControl tabControl2;
        private TabPage tabPage_fuelMapColors;
        private TabPage tabPage_gaugeColors;
        private TabPage tabPage_3DMap;
        private TabPage tabPage_log;
        private TabPage tabPage_values;
        private Label label1;
        private PictureBox pictureBox_text_foreground;
        private Button button_set_text_color_foreground;
        private Button button_set_text_color_background;
        private Label label4;
        private PictureBox pictureBox_text_background;
        private TextBox textBox_text;
        private TabPage tabPage_dataChannelSelection;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label6;
        private ComboBox comboBox_dataChannel_slot_7;
        private ComboBox comboBox_dataChannel_slot_6;
        private ComboBox comboBox_dataChannel_slot_5;
        private ComboBox comboBox_dataChannel_slot_4;
        private ComboBox comboBox_dataChannel_slot_3;
        private ComboBox comboBox_dataChannel_slot_2;
        private Label label5;
        private ComboBox comboBox_dataChannel_slot_1;
        /// <summary>
        /// Checked list of loggable data channels, bound to _logDataChannels in the constructor.
        /// </summary>
        private CheckedListBox checkedListBox_logging;
        private TabPage tabPage_tuneInformation;
        private GroupBox groupBox1;
        private Label label24;
        private TextBox textBox_tuneInfo_carYear;
        private Label label23;
        private TextBox textBox_tuneInfo_carInfo;
        private Label label22;
        private TextBox textBox_tuneInfo_carEngine;
        private Label label18;
        private Label label21;
        private TextBox textBox_tuneInfo_carMake;
        private TextBox textBox_tuneInfo_carModel;
        private Label label20;
        private TextBox textBox_tuneInfo_company;
        private Label label19;
        private TextBox textBox_tuneInfo_author;
        private Label label25;
        private Label label26;
        private TextBox textBox_tuneInfo_carUsedFuel;
        private RadioButton radioButton_rpm_method_2;
        private RadioButton radioButton_rpm_method_1;
        private Label label30;
        private Label label27;
        private TabPage tabPage_indicatorLights;
        private Label label35;
        private Label label34;
        private PictureBox pictureBox_indicator_inactive_sample;
        private PictureBox pictureBox_indicator_active_sample;
        private Label label32;
        private PictureBox pictureBox_indicator_active;
        private Button button_set_indicator_color_active;
        private Button button_set_indicator_color_inactive;
        private Label label33;
        private PictureBox pictureBox_indicator_inactive;
        private Button button_set_text_color_default;
        private Button button_set_indicator_color_default;
        private CheckBox checkBox_log_filterLines;
        private TabPage tabPage_logAnalyzer;
        private CheckBox checkBox_log_filterScatter;
        private Label label31;
        private NumericUpDown numericUpDown_x_max;
        private NumericUpDown numericUpDown_z_min;
        private NumericUpDown numericUpDown_y_max;
        private Label label_z_range;
        private NumericUpDown numericUpDown_y_min;
        private NumericUpDown numericUpDown_z_max;
        private Label label_y_range;
        private NumericUpDown numericUpDown_x_min;
        private Label label41;
        private ComboBox comboBox_x_axis;
        private Label label_x_range;
        private Label label40;
        private ComboBox comboBox_z_axis;
        private Label label42;
        private Label label36;
        private Label label39;
        private Label label44;
        private ComboBox comboBox_y_axis;
        private Label label37;
        private Label label38;
        private Label label43;
        private CheckBox checkBox_log_linkScatter;
        /// <summary>
        /// Main tab control; its pages are looked up by their Name both for removal and for the
        /// targetTabName selection.
        /// </summary>
        private TabControl tabControl_main;
        private RadioButton radioButton_rpm_method_3;
        private RadioButton radioButton_rpm_method_4;
        private Button button_autorange_z;
        private Button button_autorange_y;
        private Button button_autorange_x;
        private Label label28;



        /// <summary>
        /// targetTabName is the Name of a page to select on open; an empty string keeps the first
        /// page, and a name that matches no page is ignored. InitializeComponent must run first
        /// because every later step writes to controls it creates.
        /// </summary>
        public SettingsForm(Form1 parent, Log log, string targetTabName = "") {
            InitializeComponent();
            _parentForm = parent;
            _log = log;

            // All color edits and all previews use this separate instance; the parent's Settings
            // are only assigned in Save, so Cancel leaves them untouched.
            _newSettings = new Settings(_parentForm, _parentForm.Settings);

            // Create list of all sensors from the installed sensors
            var sensorsList = new List<ComboboxSensorItem>();
            // Two lists with the same items, one per combo box: binding two ComboBoxes to one list
            // instance would make them share a CurrencyManager, so changing one selection would
            // move the other.
            var sensorsList2 = new List<ComboboxSensorItem>();

            // Entry placed first in both lists, so each analog input can be left without a sensor.
            var noSensorItem = new ComboboxSensorItem("Not selected", null);
            sensorsList.Add(noSensorItem);
            sensorsList2.Add(noSensorItem);

            // Adds one entry per installed sensor after that first entry, in the order Sensors
            // yields them; both lists get the same item objects.
            for (int i = 0; i < _parentForm.Sensors.Count; i++) {
                var sensor = _parentForm.Sensors.ElementAt(i);
                var item = new ComboboxSensorItem(sensor.GetMenuText(), sensor);
                sensorsList.Add(item);
                sensorsList2.Add(item);
            }

            // Items.Clear is allowed only while no DataSource is set, so it comes before binding.
            // DisplayMember and ValueMember are set first so the binding shows Text and reports
            // Filename as the value; SelectedValue then picks the entry whose Filename matches the
            // saved one.
            comboBox_sensors_analog_in_1.Items.Clear();
            comboBox_sensors_analog_in_1.DisplayMember = "Text";
            comboBox_sensors_analog_in_1.ValueMember = "Filename";
            comboBox_sensors_analog_in_1.DataSource = sensorsList;
            comboBox_sensors_analog_in_1.SelectedValue = _newSettings.Analog_in_1_sensor_filename;

            comboBox_sensors_analog_in_2.Items.Clear();
            comboBox_sensors_analog_in_2.DisplayMember = "Text";
            comboBox_sensors_analog_in_2.ValueMember = "Filename";
            comboBox_sensors_analog_in_2.DataSource = sensorsList2;
            comboBox_sensors_analog_in_2.SelectedValue = _newSettings.Analog_in_2_sensor_filename;



            // Create list of all data channels from the current device/model
            var dataChannels1 = new List<ComboboxDataChannelItem>();
            // Seven separate lists for the seven slot combo boxes, for the same
            // shared-CurrencyManager reason as the sensor lists.
            var dataChannels2 = new List<ComboboxDataChannelItem>();
            var dataChannels3 = new List<ComboboxDataChannelItem>();
            var dataChannels4 = new List<ComboboxDataChannelItem>();
            var dataChannels5 = new List<ComboboxDataChannelItem>();
            var dataChannels6 = new List<ComboboxDataChannelItem>();
            var dataChannels7 = new List<ComboboxDataChannelItem>();

            // A channel is offered only when VisualUse is true and it supports the current device
            // id; with the default device id every visual channel is offered regardless of
            // support.
            foreach (DataChannel dataChannel in _parentForm.DataChannels) {
                if (dataChannel.VisualUse()) {
                    if (dataChannel.Supports(_parentForm.Settings.DeviceId) || _parentForm.Settings.DeviceId == Settings.Default_DeviceId) {
                        var item = new ComboboxDataChannelItem(dataChannel);
                        dataChannels1.Add(item);
                        dataChannels2.Add(item);
                        dataChannels3.Add(item);
                        dataChannels4.Add(item);
                        dataChannels5.Add(item);
                        dataChannels6.Add(item);
                        dataChannels7.Add(item);
                    }
                }
            }



            // Each slot selects the saved channel Id at the same position of
            // DataVisualSlot_DataChannels, slot 1 at index 0 through slot 7 at index 6; Save reads
            // them back in the same order.
            comboBox_dataChannel_slot_1.Items.Clear();
            comboBox_dataChannel_slot_1.DisplayMember = "Text";
            comboBox_dataChannel_slot_1.ValueMember = "Id";
            comboBox_dataChannel_slot_1.DataSource = dataChannels1;
            comboBox_dataChannel_slot_1.SelectedValue = _newSettings.DataVisualSlot_DataChannels[0];

            comboBox_dataChannel_slot_2.Items.Clear();
            comboBox_dataChannel_slot_2.DisplayMember = "Text";
            comboBox_dataChannel_slot_2.ValueMember = "Id";
            comboBox_dataChannel_slot_2.DataSource = dataChannels2;
            comboBox_dataChannel_slot_2.SelectedValue = _newSettings.DataVisualSlot_DataChannels[1];

            comboBox_dataChannel_slot_3.Items.Clear();
            comboBox_dataChannel_slot_3.DisplayMember = "Text";
            comboBox_dataChannel_slot_3.ValueMember = "Id";
            comboBox_dataChannel_slot_3.DataSource = dataChannels3;
            comboBox_dataChannel_slot_3.SelectedValue = _newSettings.DataVisualSlot_DataChannels[2];

            comboBox_dataChannel_slot_4.Items.Clear();
            comboBox_dataChannel_slot_4.DisplayMember = "Text";
            comboBox_dataChannel_slot_4.ValueMember = "Id";
            comboBox_dataChannel_slot_4.DataSource = dataChannels4;
            comboBox_dataChannel_slot_4.SelectedValue = _newSettings.DataVisualSlot_DataChannels[3];

            comboBox_dataChannel_slot_5.Items.Clear();
            comboBox_dataChannel_slot_5.DisplayMember = "Text";
            comboBox_dataChannel_slot_5.ValueMember = "Id";
            comboBox_dataChannel_slot_5.DataSource = dataChannels5;
            comboBox_dataChannel_slot_5.SelectedValue = _newSettings.DataVisualSlot_DataChannels[4];

            comboBox_dataChannel_slot_6.Items.Clear();
            comboBox_dataChannel_slot_6.DisplayMember = "Text";
            comboBox_dataChannel_slot_6.ValueMember = "Id";
            comboBox_dataChannel_slot_6.DataSource = dataChannels6;
            comboBox_dataChannel_slot_6.SelectedValue = _newSettings.DataVisualSlot_DataChannels[5];

            comboBox_dataChannel_slot_7.Items.Clear();
            comboBox_dataChannel_slot_7.DisplayMember = "Text";
            comboBox_dataChannel_slot_7.ValueMember = "Id";
            comboBox_dataChannel_slot_7.DataSource = dataChannels7;
            comboBox_dataChannel_slot_7.SelectedValue = _newSettings.DataVisualSlot_DataChannels[6];


            // Create list of all possible value to be logged
            _logDataChannels = new List<LogDataChannelItem>();

            // Index i links Logging_DataChannels and DataChannels, so DataChannels needs at least
            // as many entries as Logging_DataChannels. The same visual-use and device filter as
            // the slots applies; for example, if channel 3 is filtered out, no item holds
            // ArrayIndex 3 and Save leaves Logging_DataChannels[3] unchanged.
            for (int i = 0; i < _newSettings.Logging_DataChannels.Length; i++) {
                DataChannel dataChannel = _parentForm.DataChannels[i];
                if (dataChannel.VisualUse()) {
                    if (dataChannel.Supports(_parentForm.Settings.DeviceId) || _parentForm.Settings.DeviceId == Settings.Default_DeviceId) {
                        var item = new LogDataChannelItem(dataChannel, _newSettings.Logging_DataChannels[i], i);
                        _logDataChannels.Add(item);
                    }
                }
            }

            


            // The list is empty before binding, so Clear here only resets designer state; after
            // DataSource is set the rows are the _logDataChannels items in order.
            checkedListBox_logging.Items.Clear();
            checkedListBox_logging.DataSource = _logDataChannels;
            checkedListBox_logging.DisplayMember = "Text";
            checkedListBox_logging.ValueMember = "Id";

            // Select previously selected items
            for (int i = 0; i < checkedListBox_logging.Items.Count; i++) {
                // Binding does not set check marks, so row i is checked from its own item's
                // IsChecked, which came from Logging_DataChannels at construction.
                var item = (LogDataChannelItem)checkedListBox_logging.Items[i];
                checkedListBox_logging.SetItemChecked(i, item.IsChecked);
            }

            // Log filtering and scatter settings come from SettingsRuntime rather than
            // _newSettings, and Save writes them back there.
            checkBox_log_filterLines.Checked = _parentForm.SettingsRuntime.Log_filterLines;




            // Log analyzer

            checkBox_log_filterScatter.Checked = _parentForm.SettingsRuntime.Log_filterScatter;
            checkBox_log_linkScatter.Checked = _parentForm.SettingsRuntime.Log_linkScatterToLogView;

            // Axis lists filter only on VisualUse, not on device support, so they can offer
            // channels that the slot lists and logging list leave out.
            var dataChannelsX = new List<ComboboxDataChannelItem>();
            var dataChannelsY = new List<ComboboxDataChannelItem>();
            var dataChannelsZ = new List<ComboboxDataChannelItem>();

            for (int i = 0; i < _parentForm.DataChannels.Length; i++) {
                DataChannel dataChannel = _parentForm.DataChannels[i];
                if (dataChannel.VisualUse()) {
                    var item = new ComboboxDataChannelItem(dataChannel);
                    dataChannelsX.Add(item);
                    dataChannelsY.Add(item);
                    dataChannelsZ.Add(item);
                }
            }


            // Binding the DataSource selects the first item and raises SelectedIndexChanged, which
            // sets the numeric limits for that channel; assigning SelectedValue may raise it again
            // for the saved channel. The handlers use the selected Id as an index into
            // DataChannels, so Ids must equal array positions.
            comboBox_x_axis.Items.Clear();
            comboBox_x_axis.DisplayMember = "Text";
            comboBox_x_axis.ValueMember = "Id";
            comboBox_x_axis.DataSource = dataChannelsX;
            comboBox_x_axis.SelectedValue = _parentForm.SettingsRuntime.ScatterPlot_x_axis_dataChannel;

            comboBox_y_axis.Items.Clear();
            comboBox_y_axis.DisplayMember = "Text";
            comboBox_y_axis.ValueMember = "Id";
            comboBox_y_axis.DataSource = dataChannelsY;
            comboBox_y_axis.SelectedValue = _parentForm.SettingsRuntime.ScatterPlot_y_axis_dataChannel;

            comboBox_z_axis.Items.Clear();
            comboBox_z_axis.DisplayMember = "Text";
            comboBox_z_axis.ValueMember = "Id";
            comboBox_z_axis.DataSource = dataChannelsZ;
            comboBox_z_axis.SelectedValue = _parentForm.SettingsRuntime.ScatterPlot_z_axis_dataChannel;




            // Values are assigned after the combo boxes so the limits already match the saved
            // channel; a value outside those limits makes NumericUpDown throw
            // ArgumentOutOfRangeException. Each min is set before its max, so a saved min at or
            // above the current max first pushes that max to min + 1 through its ValueChanged
            // handler.
            numericUpDown_x_min.Value = _parentForm.SettingsRuntime.ScatterPlot_x_axis_min;
            numericUpDown_y_min.Value = _parentForm.SettingsRuntime.ScatterPlot_y_axis_min;
            numericUpDown_z_min.Value = _parentForm.SettingsRuntime.ScatterPlot_z_axis_min;

            numericUpDown_x_max.Value = _parentForm.SettingsRuntime.ScatterPlot_x_axis_max;
            numericUpDown_y_max.Value = _parentForm.SettingsRuntime.ScatterPlot_y_axis_max;
            numericUpDown_z_max.Value = _parentForm.SettingsRuntime.ScatterPlot_z_axis_max;




            // Init gauge for the viewing purpose in visual tab
            _gauge = new Gauge(0, 100, 10, 1.0, 1.0, "0", 0, false, null);

        
            // 3D map settings

            checkBox_3d_map_autoscale.Checked = _newSettings.Map3D_autoscale;
            checkBox_3d_map_axis_titles.Checked = _newSettings.Map3D_axisTitles;
            checkBox_3d_map_wireframe_only.Checked = _newSettings.Map3D_wireframeOnly;
            checkBox_3d_map_simple_shading.Checked = _newSettings.Map3D_simpleShading;
            

            // Init visual tab
            pictureBox_fuel_map_color_scale.Refresh();

            // The preview text box shows the saved text colors through its own ForeColor and
            // BackColor, replacing the designer's Coral on Black.
            textBox_text.ForeColor = _newSettings.Text_color_foreground;
            textBox_text.BackColor = _newSettings.Text_color_background;

            // Indicator samples are plain BackColor boxes, while the swatches beside the Set
            // buttons paint themselves from _newSettings.
            pictureBox_indicator_active_sample.BackColor = _newSettings.IndicatorLight_color_active;
            pictureBox_indicator_inactive_sample.BackColor = _newSettings.IndicatorLight_color_inactive;

            // Invalidate queues a repaint of the gauge preview; its paint handler reads colors
            // from _newSettings.
            pictureBox_gauge.Invalidate();



            // Tune information
            textBox_tuneInfo_carMake.Text = _newSettings.CarMake;
            textBox_tuneInfo_carModel.Text = _newSettings.CarModel;
            textBox_tuneInfo_carYear.Text = _newSettings.CarYear;
            textBox_tuneInfo_carEngine.Text = _newSettings.CarEngine;
            textBox_tuneInfo_carInfo.Text = _newSettings.CarInfo;
            textBox_tuneInfo_carUsedFuel.Text = _newSettings.CarUsedFuel;
            textBox_tuneInfo_author.Text = _newSettings.Author;
            textBox_tuneInfo_company.Text = _newSettings.Company;

            // A mode matching none of the four cases leaves the designer default, mode 1, checked,
            // and Save then writes RPM_MODE_1.
            switch(_newSettings.RPM_mode) {
                case Settings.RPM_MODE_1:
                    radioButton_rpm_method_1.Checked = true;
                    break;
                case Settings.RPM_MODE_2:
                    radioButton_rpm_method_2.Checked = true;
                    break;
                case Settings.RPM_MODE_3:
                    radioButton_rpm_method_3.Checked = true;
                    break;
                case Settings.RPM_MODE_4:
                    radioButton_rpm_method_4.Checked = true;
                    break;
            }


            // Remove sensor selection page if not needed

            if (_parentForm.Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || _parentForm.Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1) {
                // The page references are kept in fields before removal; the controls on these
                // pages still exist, and Save still reads the sensor combo boxes and all log
                // analyzer controls.
                hidden_sensorSelection = tabPage_sensorSelection;
                hidden_logAnalyzer = tabPage_logAnalyzer;
                
                // RemoveByKey matches the page Name assigned in InitializeComponent.
                tabControl_main.TabPages.RemoveByKey("tabPage_sensorSelection");
                tabControl_main.TabPages.RemoveByKey("tabPage_logAnalyzer");
            }

            // Allow to animate to specific tab

            if (targetTabName != "") {
                // SelectTab with a name not in TabPages throws, for example a page just removed
                // above; the empty catch keeps the current page selected instead.
                try {
                    tabControl_main.SelectTab(targetTabName);
                } catch { }
            }

        }




        // FUEL MAP
        private void Button_fuel_map_set_color_low_Click(object sender, EventArgs e) {
            // The dialog opens on the current color; on any result other than OK the handler
            // returns and the setting is unchanged.
            colorDialog.Color = _newSettings.FuelMap_color_low;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.FuelMap_color_low = colorDialog.Color;
            // Refresh repaints the gradient immediately from the updated _newSettings; the mid and
            // high handlers below follow the same steps.
            pictureBox_fuel_map_color_scale.Refresh();
        }

        private void Button_fuel_map_set_color_mid_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.FuelMap_color_mid;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.FuelMap_color_mid = colorDialog.Color;
            pictureBox_fuel_map_color_scale.Refresh();
        }

        private void Button_fuel_map_set_color_high_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.FuelMap_color_high;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.FuelMap_color_high = colorDialog.Color;
            pictureBox_fuel_map_color_scale.Refresh();
        }

        /// <summary>
        /// Resets all three gradient stops to the Settings defaults in _newSettings only; the
        /// parent receives them on Save.
        /// </summary>
        private void Button_fuel_map_set_color_default_Click(object sender, EventArgs e) {
            _newSettings.FuelMap_color_low = Settings.Default_Color_low_def;
            _newSettings.FuelMap_color_mid = Settings.Default_Color_mid_def;
            _newSettings.FuelMap_color_high = Settings.Default_Color_high_def;
            pictureBox_fuel_map_color_scale.Refresh();
        }


        // GAUGE COLORS
        private void Button_set_gauge_color_numbers_Click(object sender, EventArgs e) {
            // Same dialog flow as the fuel map buttons; afterwards both the swatch and the gauge
            // preview are redrawn because both read this color from _newSettings. The other five
            // gauge color handlers repeat this for their own color.
            colorDialog.Color = _newSettings.Gauge_color_numbers;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.Gauge_color_numbers = colorDialog.Color;
            pictureBox_gauge_color_numbers.Refresh();
            pictureBox_gauge.Invalidate();
        }

        private void Button_set_gauge_color_unit_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.Gauge_color_unit;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.Gauge_color_unit = colorDialog.Color;
            pictureBox_gauge_color_unit.Refresh();
            pictureBox_gauge.Invalidate();
        }

        private void Button_set_gauge_color_needle_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.Gauge_color_needle;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.Gauge_color_needle = colorDialog.Color;
            pictureBox_gauge_color_needle.Refresh();
            pictureBox_gauge.Invalidate();
        }

        private void Button_set_gauge_color_face_edge_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.Gauge_color_face_edge;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.Gauge_color_face_edge = colorDialog.Color;
            pictureBox_gauge_color_face_edge.Refresh();
            pictureBox_gauge.Invalidate();
        }

        private void Button_set_gauge_color_face_center_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.Gauge_color_face_center;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.Gauge_color_face_center = colorDialog.Color;
            pictureBox_gauge_color_face_center.Refresh();
            pictureBox_gauge.Invalidate();
        }

        private void Button_set_gauge_color_scale_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.Gauge_color_scale;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.Gauge_color_scale = colorDialog.Color;
            pictureBox_gauge_color_scale.Refresh();
            pictureBox_gauge.Invalidate();
        }

        /// <summary>
        /// Resets all six gauge colors first, then repaints each swatch and queues a single preview
        /// redraw.
        /// </summary>
        private void Button_set_gauge_color_default_Click(object sender, EventArgs e) {
            _newSettings.Gauge_color_numbers = Settings.Default_Color_gauge_numbers;
            _newSettings.Gauge_color_unit = Settings.Default_Color_gauge_unit;
            _newSettings.Gauge_color_needle = Settings.Default_Color_gauge_needle;
            _newSettings.Gauge_color_face_edge = Settings.Default_Color_gauge_face_edge;
            _newSettings.Gauge_color_face_center = Settings.Default_Color_gauge_face_center;
            _newSettings.Gauge_color_scale = Settings.Default_Color_gauge_scale;

            pictureBox_gauge_color_numbers.Refresh();
            pictureBox_gauge_color_unit.Refresh();
            pictureBox_gauge_color_needle.Refresh();
            pictureBox_gauge_color_face_edge.Refresh();
            pictureBox_gauge_color_face_center.Refresh();
            pictureBox_gauge_color_scale.Refresh();

            pictureBox_gauge.Invalidate();
        }


        /// <summary>
        /// Each swatch is filled entirely with its color from _newSettings, so a Refresh after an
        /// edit is all it needs to show the new value.
        /// </summary>
        private void PictureBox_gauge_color_numbers_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(_newSettings.Gauge_color_numbers);
        }

        private void PictureBox_gauge_color_unit_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(_newSettings.Gauge_color_unit);
        }

        private void PictureBox_gauge_color_needle_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(_newSettings.Gauge_color_needle);
        }

        private void PictureBox_gauge_color_face_edge_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(_newSettings.Gauge_color_face_edge);
        }

        private void PictureBox_gauge_color_face_center_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(_newSettings.Gauge_color_face_center);
        }

        private void PictureBox_gauge_color_scale_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(_newSettings.Gauge_color_scale);
        }


        // FUEL MAP
        private void PictureBox_fuel_map_color_scale_Paint(object sender, PaintEventArgs e) {
            // The gradient's bounds start at 0,0 with the box's width, so blend positions map
            // across it: at the designer width 237, low sits at x 0, mid near x 118.5 and high at
            // x 237. The two White colors are overridden by InterpolationColors.
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, pictureBox_fuel_map_color_scale.Width, pictureBox_fuel_map_color_scale.Height), Color.White, Color.White, LinearGradientMode.Horizontal)) {
                var blend = new ColorBlend();
                blend.Colors = new[] {
                    _newSettings.FuelMap_color_low,
                    _newSettings.FuelMap_color_mid,
                    _newSettings.FuelMap_color_high
                };
                // ColorBlend needs as many positions as colors, the first at 0 and the last at 1;
                // three stops here.
                blend.Positions = new[] { 0f, 0.5f, 1f };
                brush.InterpolationColors = blend;

                // The rectangle passed is the form's ClientRectangle, but painting is clipped to
                // the picture box, so only the box's area receives the gradient.
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }













        /// <summary>
        /// Text color edits update the preview text box directly as well as the swatch, because the
        /// text box draws with its own ForeColor and BackColor rather than a Paint handler.
        /// </summary>
        private void Button_set_text_color_foreground_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.Text_color_foreground;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.Text_color_foreground = colorDialog.Color;
            textBox_text.ForeColor = _newSettings.Text_color_foreground;
            pictureBox_text_foreground.Refresh();
        }

        private void Button_set_text_color_background_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.Text_color_background;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.Text_color_background = colorDialog.Color;
            textBox_text.BackColor = _newSettings.Text_color_background;
            pictureBox_text_background.Refresh();
        }

        /// <summary>
        /// Resets both text colors in _newSettings, then pushes them to the preview text box and
        /// both swatches.
        /// </summary>
        private void Button_set_text_color_default_Click(object sender, EventArgs e) {
            _newSettings.Text_color_foreground = Settings.Default_Color_text_foreground;
            _newSettings.Text_color_background = Settings.Default_Color_text_background;

            textBox_text.ForeColor = _newSettings.Text_color_foreground;
            textBox_text.BackColor = _newSettings.Text_color_background;

            pictureBox_text_foreground.Refresh();
            pictureBox_text_background.Refresh();
        }

        private void PictureBox_text_foreground_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(_newSettings.Text_color_foreground);
        }

        private void PictureBox_text_background_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(_newSettings.Text_color_background);
        }


        /// <summary>
        /// Updates both the sample light's BackColor and the swatch, which paints itself from
        /// _newSettings.
        /// </summary>
        private void Button_set_indicator_color_active_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.IndicatorLight_color_active;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.IndicatorLight_color_active = colorDialog.Color;
            pictureBox_indicator_active_sample.BackColor = _newSettings.IndicatorLight_color_active;
            pictureBox_indicator_active.Refresh();
        }

        private void Button_set_indicator_color_inactive_Click(object sender, EventArgs e) {
            colorDialog.Color = _newSettings.IndicatorLight_color_inactive;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            _newSettings.IndicatorLight_color_inactive = colorDialog.Color;
            pictureBox_indicator_inactive_sample.BackColor = _newSettings.IndicatorLight_color_inactive;
            pictureBox_indicator_inactive.Refresh();
        }

        /// <summary>
        /// Resets both indicator colors to the Settings defaults and refreshes the samples and
        /// swatches together.
        /// </summary>
        private void button_set_indicator_color_default_Click(object sender, EventArgs e) {
            _newSettings.IndicatorLight_color_active = Settings.Default_Color_indicatorLight_active;
            _newSettings.IndicatorLight_color_inactive = Settings.Default_Color_indicatorLight_inactive;

            pictureBox_indicator_active_sample.BackColor = _newSettings.IndicatorLight_color_active;
            pictureBox_indicator_inactive_sample.BackColor = _newSettings.IndicatorLight_color_inactive;

            pictureBox_indicator_active.Refresh();
            pictureBox_indicator_inactive.Refresh();
        }

        private void PictureBox_indicator_active_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(_newSettings.IndicatorLight_color_active);
        }

        private void PictureBox_indicator_inactive_Paint(object sender, PaintEventArgs e) {
            e.Graphics.Clear(_newSettings.IndicatorLight_color_inactive);
        }




        /// <summary>
        /// Assigns nothing to the parent's Settings or SettingsRuntime. The designer also makes
        /// this button the form's CancelButton, so pressing Escape runs this handler too.
        /// </summary>
        private void Button_cancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Applies the dialog to the parent: colors come from _newSettings, while sensors, slots,
        /// logging, log analyzer, 3D map, tune information and RPM mode are read directly from the
        /// controls; then the form closes with OK.
        /// </summary>
        private void Button_save_Click(object sender, EventArgs e) {
            _parentForm.Settings.FuelMap_color_low = _newSettings.FuelMap_color_low;
            _parentForm.Settings.FuelMap_color_mid = _newSettings.FuelMap_color_mid;
            _parentForm.Settings.FuelMap_color_high = _newSettings.FuelMap_color_high;

            // A null SelectedValue keeps the previous sensor filename instead of overwriting it.
            if (comboBox_sensors_analog_in_1.SelectedValue != null) {
                _parentForm.Settings.Analog_in_1_sensor_filename = comboBox_sensors_analog_in_1.SelectedValue.ToString();
            }
            if (comboBox_sensors_analog_in_2.SelectedValue != null) {
                _parentForm.Settings.Analog_in_2_sensor_filename = comboBox_sensors_analog_in_2.SelectedValue.ToString();
            }




            // Unboxing to int? yields null when a slot has no selection, and the ?? then keeps
            // that slot's current channel.
            _parentForm.Settings.DataVisualSlot_DataChannels[0] = (int?)comboBox_dataChannel_slot_1.SelectedValue ?? _parentForm.Settings.DataVisualSlot_DataChannels[0];
            _parentForm.Settings.DataVisualSlot_DataChannels[1] = (int?)comboBox_dataChannel_slot_2.SelectedValue ?? _parentForm.Settings.DataVisualSlot_DataChannels[1];
            _parentForm.Settings.DataVisualSlot_DataChannels[2] = (int?)comboBox_dataChannel_slot_3.SelectedValue ?? _parentForm.Settings.DataVisualSlot_DataChannels[2];
            _parentForm.Settings.DataVisualSlot_DataChannels[3] = (int?)comboBox_dataChannel_slot_4.SelectedValue ?? _parentForm.Settings.DataVisualSlot_DataChannels[3];
            _parentForm.Settings.DataVisualSlot_DataChannels[4] = (int?)comboBox_dataChannel_slot_5.SelectedValue ?? _parentForm.Settings.DataVisualSlot_DataChannels[4];
            _parentForm.Settings.DataVisualSlot_DataChannels[5] = (int?)comboBox_dataChannel_slot_6.SelectedValue ?? _parentForm.Settings.DataVisualSlot_DataChannels[5];
            _parentForm.Settings.DataVisualSlot_DataChannels[6] = (int?)comboBox_dataChannel_slot_7.SelectedValue ?? _parentForm.Settings.DataVisualSlot_DataChannels[6];



            // Row i's item carries its original index, so each checked state lands in the matching
            // Logging_DataChannels entry; entries that were never listed keep their values.
            for (int i = 0; i < checkedListBox_logging.Items.Count; i++) {
                var item = (LogDataChannelItem)checkedListBox_logging.Items[i];
                _parentForm.Settings.Logging_DataChannels[item.ArrayIndex] = checkedListBox_logging.GetItemChecked(i);
            }

            // Filter flags and scatter axis settings go to SettingsRuntime, not Settings.
            _parentForm.SettingsRuntime.Log_filterLines = checkBox_log_filterLines.Checked;




            // Log analyzer
            _parentForm.SettingsRuntime.Log_filterScatter = checkBox_log_filterScatter.Checked;
            _parentForm.SettingsRuntime.Log_linkScatterToLogView = checkBox_log_linkScatter.Checked;

            // Each axis combo must have a selection here: unboxing a null SelectedValue to int
            // throws NullReferenceException.
            _parentForm.SettingsRuntime.ScatterPlot_x_axis_dataChannel = (int)comboBox_x_axis.SelectedValue;
            _parentForm.SettingsRuntime.ScatterPlot_y_axis_dataChannel = (int)comboBox_y_axis.SelectedValue;
            _parentForm.SettingsRuntime.ScatterPlot_z_axis_dataChannel = (int)comboBox_z_axis.SelectedValue;

            // The casts turn each decimal Value into an int by truncation toward zero.
            _parentForm.SettingsRuntime.ScatterPlot_x_axis_min = (int)numericUpDown_x_min.Value;
            _parentForm.SettingsRuntime.ScatterPlot_y_axis_min = (int)numericUpDown_y_min.Value;
            _parentForm.SettingsRuntime.ScatterPlot_z_axis_min = (int)numericUpDown_z_min.Value;

            _parentForm.SettingsRuntime.ScatterPlot_x_axis_max = (int)numericUpDown_x_max.Value;
            _parentForm.SettingsRuntime.ScatterPlot_y_axis_max = (int)numericUpDown_y_max.Value;
            _parentForm.SettingsRuntime.ScatterPlot_z_axis_max = (int)numericUpDown_z_max.Value;








            // 3D map options are read from the check boxes; the values loaded into _newSettings
            // are not used on save.
            _parentForm.Settings.Map3D_autoscale = checkBox_3d_map_autoscale.Checked;
            _parentForm.Settings.Map3D_axisTitles = checkBox_3d_map_axis_titles.Checked;
            _parentForm.Settings.Map3D_wireframeOnly = checkBox_3d_map_wireframe_only.Checked;
            _parentForm.Settings.Map3D_simpleShading = checkBox_3d_map_simple_shading.Checked;


            // Gauge colors
            _parentForm.Settings.Gauge_color_numbers = _newSettings.Gauge_color_numbers;
            _parentForm.Settings.Gauge_color_unit = _newSettings.Gauge_color_unit;
            _parentForm.Settings.Gauge_color_needle = _newSettings.Gauge_color_needle;
            _parentForm.Settings.Gauge_color_face_edge = _newSettings.Gauge_color_face_edge;
            _parentForm.Settings.Gauge_color_face_center = _newSettings.Gauge_color_face_center;
            _parentForm.Settings.Gauge_color_scale = _newSettings.Gauge_color_scale;

            // Text colors
            _parentForm.Settings.Text_color_foreground = _newSettings.Text_color_foreground;
            _parentForm.Settings.Text_color_background = _newSettings.Text_color_background;

            // Indicator light colors
            _parentForm.Settings.IndicatorLight_color_active = _newSettings.IndicatorLight_color_active;
            _parentForm.Settings.IndicatorLight_color_inactive = _newSettings.IndicatorLight_color_inactive;

            // Tune info
            _parentForm.Settings.CarMake = textBox_tuneInfo_carMake.Text;
            _parentForm.Settings.CarModel = textBox_tuneInfo_carModel.Text;
            _parentForm.Settings.CarYear = textBox_tuneInfo_carYear.Text;
            _parentForm.Settings.CarEngine = textBox_tuneInfo_carEngine.Text;
            _parentForm.Settings.CarInfo = textBox_tuneInfo_carInfo.Text;
            _parentForm.Settings.CarUsedFuel = textBox_tuneInfo_carUsedFuel.Text;
            _parentForm.Settings.Author = textBox_tuneInfo_author.Text;
            _parentForm.Settings.Company = textBox_tuneInfo_company.Text;

            // The four buttons share groupBox3, so at most one is checked; if none is, RPM_mode
            // keeps its previous value.
            if(radioButton_rpm_method_1.Checked) {
                _parentForm.Settings.RPM_mode = Settings.RPM_MODE_1;
            } else if(radioButton_rpm_method_2.Checked) {
                _parentForm.Settings.RPM_mode = Settings.RPM_MODE_2;
            } else if(radioButton_rpm_method_3.Checked) {
                _parentForm.Settings.RPM_mode = Settings.RPM_MODE_3;
            } else if(radioButton_rpm_method_4.Checked) {
                _parentForm.Settings.RPM_mode = Settings.RPM_MODE_4;
            }
            

            // For a form shown with ShowDialog, setting DialogResult alone ends the dialog; Close
            // also covers a form shown with Show.
            DialogResult = DialogResult.OK;
            Close();
        }







        /// <summary>
        /// Renders on every Paint with forceRedraw set and _newSettings passed in, so the preview
        /// reflects unsaved gauge colors; sender is the picture box being painted.
        /// </summary>
        private void pictureBox_gauge_Paint(object sender, PaintEventArgs e) {
            _gauge.forceRedraw = true;
            _gauge.Render(sender as PictureBox, e.Graphics, "Test", _newSettings);
        }

        /// <summary>
        /// Sets the raw limits from the chosen channel, keeping one step between min and max: for a
        /// raw range of 0 to 255, min runs 0 to 254 and max 1 to 255. Changing a limit can clamp
        /// the current Value, which fires ValueChanged and relabels the range.
        /// </summary>
        private void comboBox_x_axis_SelectedIndexChanged(object sender, EventArgs e) {
            int selectedChannel = (int)comboBox_x_axis.SelectedValue;
            DataChannel channel = _parentForm.DataChannels[selectedChannel];

            numericUpDown_x_min.Minimum = channel.GetRawMinValue();
            numericUpDown_x_min.Maximum = channel.GetRawMaxValue() - 1;

            numericUpDown_x_max.Minimum = channel.GetRawMinValue() + 1;
            numericUpDown_x_max.Maximum = channel.GetRawMaxValue();

            UpdateRealValuesX();
        }

        /// <summary>
        /// Y axis counterpart of the X handler, with the same limit rules.
        /// </summary>
        private void comboBox_y_axis_SelectedIndexChanged(object sender, EventArgs e) {
            int selectedChannel = (int)comboBox_y_axis.SelectedValue;
            DataChannel channel = _parentForm.DataChannels[selectedChannel];

            numericUpDown_y_min.Minimum = channel.GetRawMinValue();
            numericUpDown_y_min.Maximum = channel.GetRawMaxValue() - 1;

            numericUpDown_y_max.Minimum = channel.GetRawMinValue() + 1;
            numericUpDown_y_max.Maximum = channel.GetRawMaxValue();

            UpdateRealValuesY();
        }

        /// <summary>
        /// Z axis counterpart of the X handler, with the same limit rules.
        /// </summary>
        private void comboBox_z_axis_SelectedIndexChanged(object sender, EventArgs e) {
            int selectedChannel = (int)comboBox_z_axis.SelectedValue;
            DataChannel channel = _parentForm.DataChannels[selectedChannel];

            numericUpDown_z_min.Minimum = channel.GetRawMinValue();
            numericUpDown_z_min.Maximum = channel.GetRawMaxValue() - 1;

            numericUpDown_z_max.Minimum = channel.GetRawMinValue() + 1;
            numericUpDown_z_max.Maximum = channel.GetRawMaxValue();

            UpdateRealValuesZ();
        }


        /// <summary>
        /// Pushes max up to keep min below max. Example: max 150, min raised to 150, so max becomes
        /// 151; that fires max's handler, which sees 151 above 150 and only relabels. Min's Maximum
        /// is raw max minus 1, so min + 1 always fits within max's Maximum.
        /// </summary>
        private void numericUpDown_x_min_ValueChanged(object sender, EventArgs e) {
            if (numericUpDown_x_min.Value >= numericUpDown_x_max.Value) {
                numericUpDown_x_max.Value = numericUpDown_x_min.Value + 1;
            }
            UpdateRealValuesX();
        }

        /// <summary>
        /// Mirror case: a max lowered to or below min pulls min down to max - 1, e.g. min 100 and
        /// max set to 90 gives min 89. Max's Minimum is raw min + 1, so max - 1 stays within min's
        /// range.
        /// </summary>
        private void numericUpDown_x_max_ValueChanged(object sender, EventArgs e) {
            if (numericUpDown_x_max.Value <= numericUpDown_x_min.Value) {
                numericUpDown_x_min.Value = numericUpDown_x_max.Value - 1;
            }
            UpdateRealValuesX();
        }

        /// <summary>
        /// The Y and Z handlers below repeat the same push rule for their own pair.
        /// </summary>
        private void numericUpDown_y_min_ValueChanged(object sender, EventArgs e) {
            if (numericUpDown_y_min.Value >= numericUpDown_y_max.Value) {
                numericUpDown_y_max.Value = numericUpDown_y_min.Value + 1;
            }
            UpdateRealValuesY();
        }

        private void numericUpDown_y_max_ValueChanged(object sender, EventArgs e) {
            if (numericUpDown_y_max.Value <= numericUpDown_y_min.Value) {
                numericUpDown_y_min.Value = numericUpDown_y_max.Value - 1;
            }
            UpdateRealValuesY();
        }

        private void numericUpDown_z_min_ValueChanged(object sender, EventArgs e) {
            if (numericUpDown_z_min.Value >= numericUpDown_z_max.Value) {
                numericUpDown_z_max.Value = numericUpDown_z_min.Value + 1;
            }
            UpdateRealValuesZ();
        }

        private void numericUpDown_z_max_ValueChanged(object sender, EventArgs e) {
            if (numericUpDown_z_max.Value <= numericUpDown_z_min.Value) {
                numericUpDown_z_min.Value = numericUpDown_z_max.Value - 1;
            }
            UpdateRealValuesZ();
        }


        /// <summary>
        /// Turns the raw min and max into display text through the channel's
        /// GetFormattedValueString(value, true) and adds its unit in brackets; the designer text "0
        /// - 255 [RAW]" shows until the first call.
        /// </summary>
        private void UpdateRealValuesX() {
            int selectedChannel = (int)comboBox_x_axis.SelectedValue;
            DataChannel channel = _parentForm.DataChannels[selectedChannel];

            int value1 = (int)numericUpDown_x_min.Value;
            int value2 = (int)numericUpDown_x_max.Value;

            string textValue1 = channel.GetFormattedValueString(value1, true);
            string textValue2 = channel.GetFormattedValueString(value2, true);

            label_x_range.Text = string.Format("{0} - {1} [{2}]", textValue1, textValue2, channel.GetUnit());
        }

        private void UpdateRealValuesY() {
            int selectedChannel = (int)comboBox_y_axis.SelectedValue;
            DataChannel channel = _parentForm.DataChannels[selectedChannel];

            int value1 = (int)numericUpDown_y_min.Value;
            int value2 = (int)numericUpDown_y_max.Value;

            string textValue1 = channel.GetFormattedValueString(value1, true);
            string textValue2 = channel.GetFormattedValueString(value2, true);

            label_y_range.Text = string.Format("{0} - {1} [{2}]", textValue1, textValue2, channel.GetUnit());
        }

        private void UpdateRealValuesZ() {
            int selectedChannel = (int)comboBox_z_axis.SelectedValue;
            DataChannel channel = _parentForm.DataChannels[selectedChannel];

            int value1 = (int)numericUpDown_z_min.Value;
            int value2 = (int)numericUpDown_z_max.Value;

            string textValue1 = channel.GetFormattedValueString(value1, true);
            string textValue2 = channel.GetFormattedValueString(value2, true);

            label_z_range.Text = string.Format("{0} - {1} [{2}]", textValue1, textValue2, channel.GetUnit());
        }



        /// <summary>
        /// SetAutorange returns early on an empty log; the label is refreshed either way.
        /// </summary>
        private void button_autorange_x_Click(object sender, EventArgs e) {
            SetAutorange((int)comboBox_x_axis.SelectedValue, numericUpDown_x_min, numericUpDown_x_max);
            UpdateRealValuesX();
        }

        private void button_autorange_y_Click(object sender, EventArgs e) {
            SetAutorange((int)comboBox_y_axis.SelectedValue, numericUpDown_y_min, numericUpDown_y_max);
            UpdateRealValuesY();
        }

        private void button_autorange_z_Click(object sender, EventArgs e) {
            SetAutorange((int)comboBox_z_axis.SelectedValue, numericUpDown_z_min, numericUpDown_z_max);
            UpdateRealValuesZ();
        }

        /// <summary>
        /// Sets an axis range to the span the log covers for channel ch, which serves as both the
        /// log channel and the DataChannels index. The resulting values must lie within the
        /// controls' Minimum and Maximum, or assigning Value throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetAutorange(int ch, NumericUpDown controlMin, NumericUpDown controlMax) {
            // An empty log shows a message and leaves both controls as they were.
            if (_log.GetLogLength() == 0) {
                MessageBox.Show("Log is empty!", "Error", MessageBoxButtons.OK);
                return;
            }

            DataChannel channel = _parentForm.DataChannels[ch];

            int minimum = _log.GetChannelMinValue(ch);
            int maximum = _log.GetChannelMaxValue(ch);

            // Scale down the values of the first channel
            if (ch == 0) {
                // Channel 0 alone is divided by 100 and widened outward: min 1234 gives
                // floor(12.34) = 12, max 1250 gives ceil(12.5) = 13.
                minimum = (int)Math.Floor(minimum * 0.01);
                maximum = (int)Math.Ceiling(maximum * 0.01);
            }

            int maxPossible = channel.GetRawMaxValue();

            // Guarantees min below max and below the raw max: both at a raw max of 255 give min
            // 254, max 255; both at 40 give min 40, max 41.
            if (minimum == maxPossible) minimum--;
            if (minimum == maximum) maximum++;

            // Min is assigned first; if it reaches the old max, its ValueChanged handler moves max
            // to min + 1 before max gets its final value. Example: old range 10 to 20, new 100 to
            // 150: min 100 pushes max to 101, then max becomes 150.
            controlMin.Value = minimum;
            controlMax.Value = maximum;
        }

        /// <summary>
        /// Disposes the components container when disposing and it exists, then lets Form dispose
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets layout and designer defaults, and wires each Click, Paint,
        /// SelectedIndexChanged and ValueChanged handler; layout stays suspended until all controls
        /// are added. Defaults include mode 1 checked, each min at 0 to 254 and each max at 1 to
        /// 255 with value 255. Numeric handlers are attached after those values are set, so the
        /// defaults fire no ValueChanged. ControlBox is off, leaving Save, Cancel and Escape as the
        /// ways to close.
        /// </summary>
        private void InitializeComponent() {
            button_fuel_map_set_color_default = new Button();
            label3 = new Label();
            button_fuel_map_set_color_high = new Button();
            button_fuel_map_set_color_mid = new Button();
            button_fuel_map_set_color_low = new Button();
            label2 = new Label();
            colorDialog = new ColorDialog();
            button_save = new Button();
            button_cancel = new Button();
            tabControl_main = new TabControl();
            tabPage_analogInputs = new TabPage();
            groupBox3 = new GroupBox();
            radioButton_rpm_method_4 = new RadioButton();
            radioButton_rpm_method_3 = new RadioButton();
            radioButton_rpm_method_2 = new RadioButton();
            radioButton_rpm_method_1 = new RadioButton();
            label30 = new Label();
            tabPage_sensorSelection = new TabPage();
            groupBox5 = new GroupBox();
            comboBox_sensors_analog_in_2 = new ComboBox();
            groupBox4 = new GroupBox();
            comboBox_sensors_analog_in_1 = new ComboBox();
            tabPage_tuneInformation = new TabPage();
            groupBox1 = new GroupBox();
            label26 = new Label();
            textBox_tuneInfo_carUsedFuel = new TextBox();
            label24 = new Label();
            textBox_tuneInfo_carYear = new TextBox();
            label23 = new Label();
            textBox_tuneInfo_carInfo = new TextBox();
            label22 = new Label();
            textBox_tuneInfo_carEngine = new TextBox();
            label18 = new Label();
            label21 = new Label();
            textBox_tuneInfo_carMake = new TextBox();
            textBox_tuneInfo_carModel = new TextBox();
            label20 = new Label();
            textBox_tuneInfo_company = new TextBox();
            label19 = new Label();
            textBox_tuneInfo_author = new TextBox();
            tabPage_dataChannelSelection = new TabPage();
            label27 = new Label();
            label17 = new Label();
            label16 = new Label();
            label15 = new Label();
            label14 = new Label();
            label13 = new Label();
            label6 = new Label();
            comboBox_dataChannel_slot_7 = new ComboBox();
            comboBox_dataChannel_slot_6 = new ComboBox();
            comboBox_dataChannel_slot_5 = new ComboBox();
            comboBox_dataChannel_slot_4 = new ComboBox();
            comboBox_dataChannel_slot_3 = new ComboBox();
            comboBox_dataChannel_slot_2 = new ComboBox();
            label5 = new Label();
            comboBox_dataChannel_slot_1 = new ComboBox();
            tabPage_visual = new TabPage();
            tabControl2 = new TabControl();
            tabPage_fuelMapColors = new TabPage();
            pictureBox_fuel_map_color_scale = new PictureBox();
            tabPage_values = new TabPage();
            button_set_text_color_default = new Button();
            textBox_text = new TextBox();
            label1 = new Label();
            button_set_text_color_foreground = new Button();
            button_set_text_color_background = new Button();
            label4 = new Label();
            pictureBox_text_foreground = new PictureBox();
            pictureBox_text_background = new PictureBox();
            tabPage_gaugeColors = new TabPage();
            button_set_gauge_color_default = new Button();
            label7 = new Label();
            button_set_gauge_color_needle = new Button();
            button_set_gauge_color_scale = new Button();
            label10 = new Label();
            label9 = new Label();
            label12 = new Label();
            button_set_gauge_color_face_edge = new Button();
            button_set_gauge_color_numbers = new Button();
            button_set_gauge_color_unit = new Button();
            button_set_gauge_color_face_center = new Button();
            label11 = new Label();
            label8 = new Label();
            pictureBox_gauge = new PictureBox();
            pictureBox_gauge_color_needle = new PictureBox();
            pictureBox_gauge_color_scale = new PictureBox();
            pictureBox_gauge_color_face_edge = new PictureBox();
            pictureBox_gauge_color_numbers = new PictureBox();
            pictureBox_gauge_color_unit = new PictureBox();
            pictureBox_gauge_color_face_center = new PictureBox();
            tabPage_indicatorLights = new TabPage();
            button_set_indicator_color_default = new Button();
            label35 = new Label();
            label34 = new Label();
            label32 = new Label();
            button_set_indicator_color_active = new Button();
            button_set_indicator_color_inactive = new Button();
            label33 = new Label();
            pictureBox_indicator_inactive_sample = new PictureBox();
            pictureBox_indicator_active_sample = new PictureBox();
            pictureBox_indicator_active = new PictureBox();
            pictureBox_indicator_inactive = new PictureBox();
            tabPage_3DMap = new TabPage();
            checkBox_3d_map_simple_shading = new CheckBox();
            checkBox_3d_map_autoscale = new CheckBox();
            checkBox_3d_map_wireframe_only = new CheckBox();
            checkBox_3d_map_axis_titles = new CheckBox();
            tabPage_log = new TabPage();
            checkBox_log_filterLines = new CheckBox();
            label25 = new Label();
            checkedListBox_logging = new CheckedListBox();
            tabPage_logAnalyzer = new TabPage();
            checkBox_log_linkScatter = new CheckBox();
            checkBox_log_filterScatter = new CheckBox();
            label31 = new Label();
            numericUpDown_x_max = new NumericUpDown();
            numericUpDown_z_min = new NumericUpDown();
            numericUpDown_y_max = new NumericUpDown();
            label_z_range = new Label();
            numericUpDown_y_min = new NumericUpDown();
            numericUpDown_z_max = new NumericUpDown();
            label_y_range = new Label();
            numericUpDown_x_min = new NumericUpDown();
            label41 = new Label();
            comboBox_x_axis = new ComboBox();
            label_x_range = new Label();
            label40 = new Label();
            comboBox_z_axis = new ComboBox();
            label42 = new Label();
            label36 = new Label();
            label39 = new Label();
            label44 = new Label();
            comboBox_y_axis = new ComboBox();
            label37 = new Label();
            label38 = new Label();
            label43 = new Label();
            label28 = new Label();
            button_autorange_x = new Button();
            button_autorange_y = new Button();
            button_autorange_z = new Button();
            tabControl_main.SuspendLayout();
            tabPage_analogInputs.SuspendLayout();
            groupBox3.SuspendLayout();
            tabPage_sensorSelection.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox4.SuspendLayout();
            tabPage_tuneInformation.SuspendLayout();
            groupBox1.SuspendLayout();
            tabPage_dataChannelSelection.SuspendLayout();
            tabPage_visual.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage_fuelMapColors.SuspendLayout();
            ((ISupportInitialize)pictureBox_fuel_map_color_scale).BeginInit();
            tabPage_values.SuspendLayout();
            ((ISupportInitialize)pictureBox_text_foreground).BeginInit();
            ((ISupportInitialize)pictureBox_text_background).BeginInit();
            tabPage_gaugeColors.SuspendLayout();
            ((ISupportInitialize)pictureBox_gauge).BeginInit();
            ((ISupportInitialize)pictureBox_gauge_color_needle).BeginInit();
            ((ISupportInitialize)pictureBox_gauge_color_scale).BeginInit();
            ((ISupportInitialize)pictureBox_gauge_color_face_edge).BeginInit();
            ((ISupportInitialize)pictureBox_gauge_color_numbers).BeginInit();
            ((ISupportInitialize)pictureBox_gauge_color_unit).BeginInit();
            ((ISupportInitialize)pictureBox_gauge_color_face_center).BeginInit();
            tabPage_indicatorLights.SuspendLayout();
            ((ISupportInitialize)pictureBox_indicator_inactive_sample).BeginInit();
            ((ISupportInitialize)pictureBox_indicator_active_sample).BeginInit();
            ((ISupportInitialize)pictureBox_indicator_active).BeginInit();
            ((ISupportInitialize)pictureBox_indicator_inactive).BeginInit();
            tabPage_3DMap.SuspendLayout();
            tabPage_log.SuspendLayout();
            tabPage_logAnalyzer.SuspendLayout();
            ((ISupportInitialize)numericUpDown_x_max).BeginInit();
            ((ISupportInitialize)numericUpDown_z_min).BeginInit();
            ((ISupportInitialize)numericUpDown_y_max).BeginInit();
            ((ISupportInitialize)numericUpDown_y_min).BeginInit();
            ((ISupportInitialize)numericUpDown_z_max).BeginInit();
            ((ISupportInitialize)numericUpDown_x_min).BeginInit();
            SuspendLayout();

            // button_fuel_map_set_color_default
            button_fuel_map_set_color_default.Location = new Point(80, 84);
            button_fuel_map_set_color_default.Name = "button_fuel_map_set_color_default";
            button_fuel_map_set_color_default.Size = new Size(237, 23);
            button_fuel_map_set_color_default.TabIndex = 8;
            button_fuel_map_set_color_default.Text = "Default";
            button_fuel_map_set_color_default.UseVisualStyleBackColor = true;
            button_fuel_map_set_color_default.Click += Button_fuel_map_set_color_default_Click;

            // label3
            label3.AutoSize = true;
            label3.Location = new Point(19, 60);
            label3.Name = "label3";
            label3.Size = new Size(23, 13);
            label3.TabIndex = 7;
            label3.Text = "Set";

            // button_fuel_map_set_color_high
            button_fuel_map_set_color_high.Location = new Point(242, 55);
            button_fuel_map_set_color_high.Name = "button_fuel_map_set_color_high";
            button_fuel_map_set_color_high.Size = new Size(75, 23);
            button_fuel_map_set_color_high.TabIndex = 6;
            button_fuel_map_set_color_high.Text = "High";
            button_fuel_map_set_color_high.UseVisualStyleBackColor = true;
            button_fuel_map_set_color_high.Click += Button_fuel_map_set_color_high_Click;

            // button_fuel_map_set_color_mid
            button_fuel_map_set_color_mid.Location = new Point(161, 55);
            button_fuel_map_set_color_mid.Name = "button_fuel_map_set_color_mid";
            button_fuel_map_set_color_mid.Size = new Size(75, 23);
            button_fuel_map_set_color_mid.TabIndex = 5;
            button_fuel_map_set_color_mid.Text = "Mid";
            button_fuel_map_set_color_mid.UseVisualStyleBackColor = true;
            button_fuel_map_set_color_mid.Click += Button_fuel_map_set_color_mid_Click;

            // button_fuel_map_set_color_low
            button_fuel_map_set_color_low.Location = new Point(80, 55);
            button_fuel_map_set_color_low.Name = "button_fuel_map_set_color_low";
            button_fuel_map_set_color_low.Size = new Size(75, 23);
            button_fuel_map_set_color_low.TabIndex = 4;
            button_fuel_map_set_color_low.Text = "Low";
            button_fuel_map_set_color_low.UseVisualStyleBackColor = true;
            button_fuel_map_set_color_low.Click += Button_fuel_map_set_color_low_Click;

            // label2
            label2.AutoSize = true;
            label2.Location = new Point(19, 28);
            label2.Name = "label2";
            label2.Size = new Size(45, 13);
            label2.TabIndex = 3;
            label2.Text = "Preview";

            // colorDialog
            colorDialog.FullOpen = true;

            // button_save
            button_save.Location = new Point(408, 325);
            button_save.Name = "button_save";
            button_save.Size = new Size(75, 23);
            button_save.TabIndex = 2;
            button_save.Text = "Save";
            button_save.UseVisualStyleBackColor = true;
            button_save.Click += Button_save_Click;

            // button_cancel
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.Location = new Point(489, 325);
            button_cancel.Name = "button_cancel";
            button_cancel.Size = new Size(75, 23);
            button_cancel.TabIndex = 3;
            button_cancel.Text = "Cancel";
            button_cancel.UseVisualStyleBackColor = true;
            button_cancel.Click += Button_cancel_Click;

            // tabControl_main
            tabControl_main.Controls.Add(tabPage_analogInputs);
            tabControl_main.Controls.Add(tabPage_sensorSelection);
            tabControl_main.Controls.Add(tabPage_tuneInformation);
            tabControl_main.Controls.Add(tabPage_dataChannelSelection);
            tabControl_main.Controls.Add(tabPage_visual);
            tabControl_main.Controls.Add(tabPage_log);
            tabControl_main.Controls.Add(tabPage_logAnalyzer);
            tabControl_main.Location = new Point(12, 12);
            tabControl_main.Name = "tabControl_main";
            tabControl_main.SelectedIndex = 0;
            tabControl_main.Size = new Size(556, 302);
            tabControl_main.TabIndex = 4;

            // tabPage_analogInputs
            tabPage_analogInputs.Controls.Add(groupBox3);
            tabPage_analogInputs.Location = new Point(4, 22);
            tabPage_analogInputs.Name = "tabPage_analogInputs";
            tabPage_analogInputs.Padding = new Padding(3);
            tabPage_analogInputs.Size = new Size(548, 276);
            tabPage_analogInputs.TabIndex = 0;
            tabPage_analogInputs.Text = "Inputs";
            tabPage_analogInputs.UseVisualStyleBackColor = true;

            // groupBox3
            groupBox3.Controls.Add(radioButton_rpm_method_4);
            groupBox3.Controls.Add(radioButton_rpm_method_3);
            groupBox3.Controls.Add(radioButton_rpm_method_2);
            groupBox3.Controls.Add(radioButton_rpm_method_1);
            groupBox3.Controls.Add(label30);
            groupBox3.Location = new Point(24, 21);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(500, 174);
            groupBox3.TabIndex = 4;
            groupBox3.TabStop = false;
            groupBox3.Text = "RPM calculation mode";

            // radioButton_rpm_method_4
            radioButton_rpm_method_4.AutoSize = true;
            radioButton_rpm_method_4.Location = new Point(21, 132);
            radioButton_rpm_method_4.Name = "radioButton_rpm_method_4";
            radioButton_rpm_method_4.Size = new Size(61, 17);
            radioButton_rpm_method_4.TabIndex = 4;
            radioButton_rpm_method_4.Text = "Mode 4";
            radioButton_rpm_method_4.UseVisualStyleBackColor = true;

            // radioButton_rpm_method_3
            radioButton_rpm_method_3.AutoSize = true;
            radioButton_rpm_method_3.Location = new Point(21, 109);
            radioButton_rpm_method_3.Name = "radioButton_rpm_method_3";
            radioButton_rpm_method_3.Size = new Size(61, 17);
            radioButton_rpm_method_3.TabIndex = 3;
            radioButton_rpm_method_3.Text = "Mode 3";
            radioButton_rpm_method_3.UseVisualStyleBackColor = true;

            // radioButton_rpm_method_2
            radioButton_rpm_method_2.AutoSize = true;
            radioButton_rpm_method_2.Location = new Point(21, 86);
            radioButton_rpm_method_2.Name = "radioButton_rpm_method_2";
            radioButton_rpm_method_2.Size = new Size(61, 17);
            radioButton_rpm_method_2.TabIndex = 2;
            radioButton_rpm_method_2.Text = "Mode 2";
            radioButton_rpm_method_2.UseVisualStyleBackColor = true;

            // radioButton_rpm_method_1
            radioButton_rpm_method_1.AutoSize = true;
            radioButton_rpm_method_1.Checked = true;
            radioButton_rpm_method_1.Location = new Point(21, 63);
            radioButton_rpm_method_1.Name = "radioButton_rpm_method_1";
            radioButton_rpm_method_1.Size = new Size(102, 17);
            radioButton_rpm_method_1.TabIndex = 1;
            radioButton_rpm_method_1.TabStop = true;
            radioButton_rpm_method_1.Text = "Mode 1 (default)";
            radioButton_rpm_method_1.UseVisualStyleBackColor = true;

            // label30
            label30.AutoSize = true;
            label30.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label30.Location = new Point(18, 32);
            label30.Name = "label30";
            label30.Size = new Size(219, 13);
            label30.TabIndex = 0;
            label30.Text = "Select mode that gives correct RPM reading!";

            // tabPage_sensorSelection
            tabPage_sensorSelection.Controls.Add(groupBox5);
            tabPage_sensorSelection.Controls.Add(groupBox4);
            tabPage_sensorSelection.Location = new Point(4, 22);
            tabPage_sensorSelection.Name = "tabPage_sensorSelection";
            tabPage_sensorSelection.Size = new Size(548, 276);
            tabPage_sensorSelection.TabIndex = 4;
            tabPage_sensorSelection.Text = "Sensors";
            tabPage_sensorSelection.UseVisualStyleBackColor = true;

            // groupBox5
            groupBox5.Controls.Add(comboBox_sensors_analog_in_2);
            groupBox5.Location = new Point(24, 127);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(501, 100);
            groupBox5.TabIndex = 5;
            groupBox5.TabStop = false;
            groupBox5.Text = "Analog input 2";

            // comboBox_sensors_analog_in_2
            comboBox_sensors_analog_in_2.FormattingEnabled = true;
            comboBox_sensors_analog_in_2.Location = new Point(30, 44);
            comboBox_sensors_analog_in_2.Name = "comboBox_sensors_analog_in_2";
            comboBox_sensors_analog_in_2.Size = new Size(361, 21);
            comboBox_sensors_analog_in_2.TabIndex = 1;

            // groupBox4
            groupBox4.Controls.Add(comboBox_sensors_analog_in_1);
            groupBox4.Location = new Point(24, 21);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(500, 100);
            groupBox4.TabIndex = 4;
            groupBox4.TabStop = false;
            groupBox4.Text = "Analog input 1";

            // comboBox_sensors_analog_in_1
            comboBox_sensors_analog_in_1.FormattingEnabled = true;
            comboBox_sensors_analog_in_1.Location = new Point(30, 44);
            comboBox_sensors_analog_in_1.Name = "comboBox_sensors_analog_in_1";
            comboBox_sensors_analog_in_1.Size = new Size(361, 21);
            comboBox_sensors_analog_in_1.TabIndex = 0;

            // tabPage_tuneInformation
            tabPage_tuneInformation.Controls.Add(groupBox1);
            tabPage_tuneInformation.Controls.Add(label20);
            tabPage_tuneInformation.Controls.Add(textBox_tuneInfo_company);
            tabPage_tuneInformation.Controls.Add(label19);
            tabPage_tuneInformation.Controls.Add(textBox_tuneInfo_author);
            tabPage_tuneInformation.Location = new Point(4, 22);
            tabPage_tuneInformation.Name = "tabPage_tuneInformation";
            tabPage_tuneInformation.Size = new Size(548, 276);
            tabPage_tuneInformation.TabIndex = 7;
            tabPage_tuneInformation.Text = "Tune information";
            tabPage_tuneInformation.UseVisualStyleBackColor = true;

            // groupBox1
            groupBox1.Controls.Add(label26);
            groupBox1.Controls.Add(textBox_tuneInfo_carUsedFuel);
            groupBox1.Controls.Add(label24);
            groupBox1.Controls.Add(textBox_tuneInfo_carYear);
            groupBox1.Controls.Add(label23);
            groupBox1.Controls.Add(textBox_tuneInfo_carInfo);
            groupBox1.Controls.Add(label22);
            groupBox1.Controls.Add(textBox_tuneInfo_carEngine);
            groupBox1.Controls.Add(label18);
            groupBox1.Controls.Add(label21);
            groupBox1.Controls.Add(textBox_tuneInfo_carMake);
            groupBox1.Controls.Add(textBox_tuneInfo_carModel);
            groupBox1.Location = new Point(24, 21);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(500, 153);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Car";

            // label26
            label26.AutoSize = true;
            label26.Location = new Point(254, 99);
            label26.Name = "label26";
            label26.Size = new Size(52, 13);
            label26.TabIndex = 15;
            label26.Text = "Used fuel";

            // textBox_tuneInfo_carUsedFuel
            textBox_tuneInfo_carUsedFuel.Location = new Point(257, 115);
            textBox_tuneInfo_carUsedFuel.Name = "textBox_tuneInfo_carUsedFuel";
            textBox_tuneInfo_carUsedFuel.Size = new Size(221, 20);
            textBox_tuneInfo_carUsedFuel.TabIndex = 6;

            // label24
            label24.AutoSize = true;
            label24.Location = new Point(15, 99);
            label24.Name = "label24";
            label24.Size = new Size(29, 13);
            label24.TabIndex = 12;
            label24.Text = "Year";

            // textBox_tuneInfo_carYear
            textBox_tuneInfo_carYear.Location = new Point(18, 115);
            textBox_tuneInfo_carYear.Name = "textBox_tuneInfo_carYear";
            textBox_tuneInfo_carYear.Size = new Size(221, 20);
            textBox_tuneInfo_carYear.TabIndex = 5;

            // label23
            label23.AutoSize = true;
            label23.Location = new Point(254, 60);
            label23.Name = "label23";
            label23.Size = new Size(25, 13);
            label23.TabIndex = 11;
            label23.Text = "Info";

            // textBox_tuneInfo_carInfo
            textBox_tuneInfo_carInfo.Location = new Point(257, 76);
            textBox_tuneInfo_carInfo.Name = "textBox_tuneInfo_carInfo";
            textBox_tuneInfo_carInfo.Size = new Size(221, 20);
            textBox_tuneInfo_carInfo.TabIndex = 4;

            // label22
            label22.AutoSize = true;
            label22.Location = new Point(254, 21);
            label22.Name = "label22";
            label22.Size = new Size(40, 13);
            label22.TabIndex = 9;
            label22.Text = "Engine";

            // textBox_tuneInfo_carEngine
            textBox_tuneInfo_carEngine.Location = new Point(257, 37);
            textBox_tuneInfo_carEngine.Name = "textBox_tuneInfo_carEngine";
            textBox_tuneInfo_carEngine.Size = new Size(221, 20);
            textBox_tuneInfo_carEngine.TabIndex = 2;

            // label18
            label18.AutoSize = true;
            label18.Location = new Point(15, 21);
            label18.Name = "label18";
            label18.Size = new Size(34, 13);
            label18.TabIndex = 0;
            label18.Text = "Make";

            // label21
            label21.AutoSize = true;
            label21.Location = new Point(15, 60);
            label21.Name = "label21";
            label21.Size = new Size(36, 13);
            label21.TabIndex = 7;
            label21.Text = "Model";

            // textBox_tuneInfo_carMake
            textBox_tuneInfo_carMake.Location = new Point(18, 37);
            textBox_tuneInfo_carMake.Name = "textBox_tuneInfo_carMake";
            textBox_tuneInfo_carMake.Size = new Size(221, 20);
            textBox_tuneInfo_carMake.TabIndex = 1;

            // textBox_tuneInfo_carModel
            textBox_tuneInfo_carModel.Location = new Point(18, 76);
            textBox_tuneInfo_carModel.Name = "textBox_tuneInfo_carModel";
            textBox_tuneInfo_carModel.Size = new Size(221, 20);
            textBox_tuneInfo_carModel.TabIndex = 3;

            // label20
            label20.AutoSize = true;
            label20.Location = new Point(28, 223);
            label20.Name = "label20";
            label20.Size = new Size(51, 13);
            label20.TabIndex = 5;
            label20.Text = "Company";

            // textBox_tuneInfo_company
            textBox_tuneInfo_company.Location = new Point(85, 220);
            textBox_tuneInfo_company.Name = "textBox_tuneInfo_company";
            textBox_tuneInfo_company.Size = new Size(412, 20);
            textBox_tuneInfo_company.TabIndex = 8;

            // label19
            label19.AutoSize = true;
            label19.Location = new Point(28, 197);
            label19.Name = "label19";
            label19.Size = new Size(38, 13);
            label19.TabIndex = 3;
            label19.Text = "Author";

            // textBox_tuneInfo_author
            textBox_tuneInfo_author.Location = new Point(85, 194);
            textBox_tuneInfo_author.Name = "textBox_tuneInfo_author";
            textBox_tuneInfo_author.Size = new Size(412, 20);
            textBox_tuneInfo_author.TabIndex = 7;

            // tabPage_dataChannelSelection
            tabPage_dataChannelSelection.Controls.Add(label27);
            tabPage_dataChannelSelection.Controls.Add(label17);
            tabPage_dataChannelSelection.Controls.Add(label16);
            tabPage_dataChannelSelection.Controls.Add(label15);
            tabPage_dataChannelSelection.Controls.Add(label14);
            tabPage_dataChannelSelection.Controls.Add(label13);
            tabPage_dataChannelSelection.Controls.Add(label6);
            tabPage_dataChannelSelection.Controls.Add(comboBox_dataChannel_slot_7);
            tabPage_dataChannelSelection.Controls.Add(comboBox_dataChannel_slot_6);
            tabPage_dataChannelSelection.Controls.Add(comboBox_dataChannel_slot_5);
            tabPage_dataChannelSelection.Controls.Add(comboBox_dataChannel_slot_4);
            tabPage_dataChannelSelection.Controls.Add(comboBox_dataChannel_slot_3);
            tabPage_dataChannelSelection.Controls.Add(comboBox_dataChannel_slot_2);
            tabPage_dataChannelSelection.Controls.Add(label5);
            tabPage_dataChannelSelection.Controls.Add(comboBox_dataChannel_slot_1);
            tabPage_dataChannelSelection.Location = new Point(4, 22);
            tabPage_dataChannelSelection.Margin = new Padding(2);
            tabPage_dataChannelSelection.Name = "tabPage_dataChannelSelection";
            tabPage_dataChannelSelection.Size = new Size(548, 276);
            tabPage_dataChannelSelection.TabIndex = 6;
            tabPage_dataChannelSelection.Text = "View selection";
            tabPage_dataChannelSelection.UseVisualStyleBackColor = true;

            // label27
            label27.AutoSize = true;
            label27.Location = new Point(25, 25);
            label27.Name = "label27";
            label27.Size = new Size(140, 13);
            label27.TabIndex = 14;
            label27.Text = "Select viewed data for slots:";

            // label17
            label17.AutoSize = true;
            label17.Location = new Point(25, 213);
            label17.Margin = new Padding(2, 0, 2, 0);
            label17.Name = "label17";
            label17.Size = new Size(34, 13);
            label17.TabIndex = 13;
            label17.Text = "Slot 7";

            // label16
            label16.AutoSize = true;
            label16.Location = new Point(25, 187);
            label16.Margin = new Padding(2, 0, 2, 0);
            label16.Name = "label16";
            label16.Size = new Size(34, 13);
            label16.TabIndex = 12;
            label16.Text = "Slot 6";

            // label15
            label15.AutoSize = true;
            label15.Location = new Point(25, 161);
            label15.Margin = new Padding(2, 0, 2, 0);
            label15.Name = "label15";
            label15.Size = new Size(34, 13);
            label15.TabIndex = 11;
            label15.Text = "Slot 5";

            // label14
            label14.AutoSize = true;
            label14.Location = new Point(25, 135);
            label14.Margin = new Padding(2, 0, 2, 0);
            label14.Name = "label14";
            label14.Size = new Size(34, 13);
            label14.TabIndex = 10;
            label14.Text = "Slot 4";

            // label13
            label13.AutoSize = true;
            label13.Location = new Point(25, 109);
            label13.Margin = new Padding(2, 0, 2, 0);
            label13.Name = "label13";
            label13.Size = new Size(34, 13);
            label13.TabIndex = 9;
            label13.Text = "Slot 3";

            // label6
            label6.AutoSize = true;
            label6.Location = new Point(25, 83);
            label6.Margin = new Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new Size(34, 13);
            label6.TabIndex = 8;
            label6.Text = "Slot 2";

            // comboBox_dataChannel_slot_7
            comboBox_dataChannel_slot_7.FormattingEnabled = true;
            comboBox_dataChannel_slot_7.Location = new Point(74, 210);
            comboBox_dataChannel_slot_7.Margin = new Padding(2);
            comboBox_dataChannel_slot_7.Name = "comboBox_dataChannel_slot_7";
            comboBox_dataChannel_slot_7.Size = new Size(274, 21);
            comboBox_dataChannel_slot_7.TabIndex = 7;

            // comboBox_dataChannel_slot_6
            comboBox_dataChannel_slot_6.FormattingEnabled = true;
            comboBox_dataChannel_slot_6.Location = new Point(74, 184);
            comboBox_dataChannel_slot_6.Margin = new Padding(2);
            comboBox_dataChannel_slot_6.Name = "comboBox_dataChannel_slot_6";
            comboBox_dataChannel_slot_6.Size = new Size(274, 21);
            comboBox_dataChannel_slot_6.TabIndex = 6;

            // comboBox_dataChannel_slot_5
            comboBox_dataChannel_slot_5.FormattingEnabled = true;
            comboBox_dataChannel_slot_5.Location = new Point(74, 158);
            comboBox_dataChannel_slot_5.Margin = new Padding(2);
            comboBox_dataChannel_slot_5.Name = "comboBox_dataChannel_slot_5";
            comboBox_dataChannel_slot_5.Size = new Size(274, 21);
            comboBox_dataChannel_slot_5.TabIndex = 5;

            // comboBox_dataChannel_slot_4
            comboBox_dataChannel_slot_4.FormattingEnabled = true;
            comboBox_dataChannel_slot_4.Location = new Point(74, 132);
            comboBox_dataChannel_slot_4.Margin = new Padding(2);
            comboBox_dataChannel_slot_4.Name = "comboBox_dataChannel_slot_4";
            comboBox_dataChannel_slot_4.Size = new Size(274, 21);
            comboBox_dataChannel_slot_4.TabIndex = 4;

            // comboBox_dataChannel_slot_3
            comboBox_dataChannel_slot_3.FormattingEnabled = true;
            comboBox_dataChannel_slot_3.Location = new Point(74, 106);
            comboBox_dataChannel_slot_3.Margin = new Padding(2);
            comboBox_dataChannel_slot_3.Name = "comboBox_dataChannel_slot_3";
            comboBox_dataChannel_slot_3.Size = new Size(274, 21);
            comboBox_dataChannel_slot_3.TabIndex = 3;

            // comboBox_dataChannel_slot_2
            comboBox_dataChannel_slot_2.FormattingEnabled = true;
            comboBox_dataChannel_slot_2.Location = new Point(74, 80);
            comboBox_dataChannel_slot_2.Margin = new Padding(2);
            comboBox_dataChannel_slot_2.Name = "comboBox_dataChannel_slot_2";
            comboBox_dataChannel_slot_2.Size = new Size(274, 21);
            comboBox_dataChannel_slot_2.TabIndex = 2;

            // label5
            label5.AutoSize = true;
            label5.Location = new Point(25, 57);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new Size(34, 13);
            label5.TabIndex = 1;
            label5.Text = "Slot 1";

            // comboBox_dataChannel_slot_1
            comboBox_dataChannel_slot_1.FormattingEnabled = true;
            comboBox_dataChannel_slot_1.Location = new Point(74, 54);
            comboBox_dataChannel_slot_1.Margin = new Padding(2);
            comboBox_dataChannel_slot_1.Name = "comboBox_dataChannel_slot_1";
            comboBox_dataChannel_slot_1.Size = new Size(274, 21);
            comboBox_dataChannel_slot_1.TabIndex = 0;

            // tabPage_visual
            tabPage_visual.Controls.Add(tabControl2);
            tabPage_visual.Location = new Point(4, 22);
            tabPage_visual.Name = "tabPage_visual";
            tabPage_visual.Size = new Size(548, 276);
            tabPage_visual.TabIndex = 3;
            tabPage_visual.Text = "Visual";
            tabPage_visual.UseVisualStyleBackColor = true;

            // tabControl2
            tabControl2.Controls.Add(tabPage_fuelMapColors);
            tabControl2.Controls.Add(tabPage_values);
            tabControl2.Controls.Add(tabPage_gaugeColors);
            tabControl2.Controls.Add(tabPage_indicatorLights);
            tabControl2.Controls.Add(tabPage_3DMap);
            tabControl2.Dock = DockStyle.Fill;
            tabControl2.Location = new Point(0, 0);
            tabControl2.Multiline = true;
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new Size(548, 276);
            tabControl2.TabIndex = 6;

            // tabPage_fuelMapColors
            tabPage_fuelMapColors.Controls.Add(button_fuel_map_set_color_default);
            tabPage_fuelMapColors.Controls.Add(pictureBox_fuel_map_color_scale);
            tabPage_fuelMapColors.Controls.Add(label3);
            tabPage_fuelMapColors.Controls.Add(label2);
            tabPage_fuelMapColors.Controls.Add(button_fuel_map_set_color_high);
            tabPage_fuelMapColors.Controls.Add(button_fuel_map_set_color_low);
            tabPage_fuelMapColors.Controls.Add(button_fuel_map_set_color_mid);
            tabPage_fuelMapColors.Location = new Point(4, 22);
            tabPage_fuelMapColors.Name = "tabPage_fuelMapColors";
            tabPage_fuelMapColors.Padding = new Padding(3);
            tabPage_fuelMapColors.Size = new Size(540, 250);
            tabPage_fuelMapColors.TabIndex = 0;
            tabPage_fuelMapColors.Text = "Fuel map colors";
            tabPage_fuelMapColors.UseVisualStyleBackColor = true;

            // pictureBox_fuel_map_color_scale
            pictureBox_fuel_map_color_scale.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_fuel_map_color_scale.Location = new Point(80, 21);
            pictureBox_fuel_map_color_scale.Name = "pictureBox_fuel_map_color_scale";
            pictureBox_fuel_map_color_scale.Size = new Size(237, 28);
            pictureBox_fuel_map_color_scale.TabIndex = 2;
            pictureBox_fuel_map_color_scale.TabStop = false;
            pictureBox_fuel_map_color_scale.Paint += PictureBox_fuel_map_color_scale_Paint;

            // tabPage_values
            tabPage_values.Controls.Add(button_set_text_color_default);
            tabPage_values.Controls.Add(textBox_text);
            tabPage_values.Controls.Add(label1);
            tabPage_values.Controls.Add(button_set_text_color_foreground);
            tabPage_values.Controls.Add(button_set_text_color_background);
            tabPage_values.Controls.Add(label4);
            tabPage_values.Controls.Add(pictureBox_text_foreground);
            tabPage_values.Controls.Add(pictureBox_text_background);
            tabPage_values.Location = new Point(4, 22);
            tabPage_values.Name = "tabPage_values";
            tabPage_values.Size = new Size(540, 250);
            tabPage_values.TabIndex = 3;
            tabPage_values.Text = "Text view colors";
            tabPage_values.UseVisualStyleBackColor = true;

            // button_set_text_color_default
            button_set_text_color_default.Location = new Point(21, 75);
            button_set_text_color_default.Name = "button_set_text_color_default";
            button_set_text_color_default.Size = new Size(173, 23);
            button_set_text_color_default.TabIndex = 49;
            button_set_text_color_default.Text = "Default";
            button_set_text_color_default.UseVisualStyleBackColor = true;
            button_set_text_color_default.Click += Button_set_text_color_default_Click;

            // textBox_text
            textBox_text.BackColor = Color.Black;
            textBox_text.Font = new Font("Verdana", 21.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBox_text.ForeColor = Color.Coral;
            textBox_text.Location = new Point(217, 17);
            textBox_text.Name = "textBox_text";
            textBox_text.ReadOnly = true;
            textBox_text.Size = new Size(150, 43);
            textBox_text.TabIndex = 42;
            textBox_text.Text = "0.00";
            textBox_text.TextAlign = HorizontalAlignment.Right;

            // label1
            label1.AutoSize = true;
            label1.Location = new Point(18, 22);
            label1.Name = "label1";
            label1.Size = new Size(28, 13);
            label1.TabIndex = 36;
            label1.Text = "Text";

            // button_set_text_color_foreground
            button_set_text_color_foreground.Location = new Point(119, 17);
            button_set_text_color_foreground.Name = "button_set_text_color_foreground";
            button_set_text_color_foreground.Size = new Size(75, 23);
            button_set_text_color_foreground.TabIndex = 38;
            button_set_text_color_foreground.Text = "Set";
            button_set_text_color_foreground.UseVisualStyleBackColor = true;
            button_set_text_color_foreground.Click += Button_set_text_color_foreground_Click;

            // button_set_text_color_background
            button_set_text_color_background.Location = new Point(119, 46);
            button_set_text_color_background.Name = "button_set_text_color_background";
            button_set_text_color_background.Size = new Size(75, 23);
            button_set_text_color_background.TabIndex = 41;
            button_set_text_color_background.Text = "Set";
            button_set_text_color_background.UseVisualStyleBackColor = true;
            button_set_text_color_background.Click += Button_set_text_color_background_Click;

            // label4
            label4.AutoSize = true;
            label4.Location = new Point(18, 51);
            label4.Name = "label4";
            label4.Size = new Size(65, 13);
            label4.TabIndex = 39;
            label4.Text = "Background";

            // pictureBox_text_foreground
            pictureBox_text_foreground.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_text_foreground.Location = new Point(89, 16);
            pictureBox_text_foreground.Name = "pictureBox_text_foreground";
            pictureBox_text_foreground.Size = new Size(24, 24);
            pictureBox_text_foreground.TabIndex = 37;
            pictureBox_text_foreground.TabStop = false;
            pictureBox_text_foreground.Paint += PictureBox_text_foreground_Paint;

            // pictureBox_text_background
            pictureBox_text_background.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_text_background.Location = new Point(89, 45);
            pictureBox_text_background.Name = "pictureBox_text_background";
            pictureBox_text_background.Size = new Size(24, 24);
            pictureBox_text_background.TabIndex = 40;
            pictureBox_text_background.TabStop = false;
            pictureBox_text_background.Paint += PictureBox_text_background_Paint;

            // tabPage_gaugeColors
            tabPage_gaugeColors.Controls.Add(button_set_gauge_color_default);
            tabPage_gaugeColors.Controls.Add(label7);
            tabPage_gaugeColors.Controls.Add(button_set_gauge_color_needle);
            tabPage_gaugeColors.Controls.Add(button_set_gauge_color_scale);
            tabPage_gaugeColors.Controls.Add(label10);
            tabPage_gaugeColors.Controls.Add(label9);
            tabPage_gaugeColors.Controls.Add(label12);
            tabPage_gaugeColors.Controls.Add(button_set_gauge_color_face_edge);
            tabPage_gaugeColors.Controls.Add(button_set_gauge_color_numbers);
            tabPage_gaugeColors.Controls.Add(button_set_gauge_color_unit);
            tabPage_gaugeColors.Controls.Add(button_set_gauge_color_face_center);
            tabPage_gaugeColors.Controls.Add(label11);
            tabPage_gaugeColors.Controls.Add(label8);
            tabPage_gaugeColors.Controls.Add(pictureBox_gauge);
            tabPage_gaugeColors.Controls.Add(pictureBox_gauge_color_needle);
            tabPage_gaugeColors.Controls.Add(pictureBox_gauge_color_scale);
            tabPage_gaugeColors.Controls.Add(pictureBox_gauge_color_face_edge);
            tabPage_gaugeColors.Controls.Add(pictureBox_gauge_color_numbers);
            tabPage_gaugeColors.Controls.Add(pictureBox_gauge_color_unit);
            tabPage_gaugeColors.Controls.Add(pictureBox_gauge_color_face_center);
            tabPage_gaugeColors.Location = new Point(4, 22);
            tabPage_gaugeColors.Name = "tabPage_gaugeColors";
            tabPage_gaugeColors.Padding = new Padding(3);
            tabPage_gaugeColors.Size = new Size(540, 250);
            tabPage_gaugeColors.TabIndex = 1;
            tabPage_gaugeColors.Text = "Gauge colors";
            tabPage_gaugeColors.UseVisualStyleBackColor = true;

            // button_set_gauge_color_default
            button_set_gauge_color_default.Location = new Point(21, 191);
            button_set_gauge_color_default.Name = "button_set_gauge_color_default";
            button_set_gauge_color_default.Size = new Size(173, 23);
            button_set_gauge_color_default.TabIndex = 48;
            button_set_gauge_color_default.Text = "Default";
            button_set_gauge_color_default.UseVisualStyleBackColor = true;
            button_set_gauge_color_default.Click += Button_set_gauge_color_default_Click;

            // label7
            label7.AutoSize = true;
            label7.Location = new Point(18, 22);
            label7.Name = "label7";
            label7.Size = new Size(49, 13);
            label7.TabIndex = 30;
            label7.Text = "Numbers";

            // button_set_gauge_color_needle
            button_set_gauge_color_needle.Location = new Point(119, 75);
            button_set_gauge_color_needle.Name = "button_set_gauge_color_needle";
            button_set_gauge_color_needle.Size = new Size(75, 23);
            button_set_gauge_color_needle.TabIndex = 38;
            button_set_gauge_color_needle.Text = "Set";
            button_set_gauge_color_needle.UseVisualStyleBackColor = true;
            button_set_gauge_color_needle.Click += Button_set_gauge_color_needle_Click;

            // button_set_gauge_color_scale
            button_set_gauge_color_scale.Location = new Point(119, 162);
            button_set_gauge_color_scale.Name = "button_set_gauge_color_scale";
            button_set_gauge_color_scale.Size = new Size(75, 23);
            button_set_gauge_color_scale.TabIndex = 47;
            button_set_gauge_color_scale.Text = "Set";
            button_set_gauge_color_scale.UseVisualStyleBackColor = true;
            button_set_gauge_color_scale.Click += Button_set_gauge_color_scale_Click;

            // label10
            label10.AutoSize = true;
            label10.Location = new Point(18, 109);
            label10.Name = "label10";
            label10.Size = new Size(58, 13);
            label10.TabIndex = 39;
            label10.Text = "Face edge";

            // label9
            label9.AutoSize = true;
            label9.Location = new Point(18, 80);
            label9.Name = "label9";
            label9.Size = new Size(41, 13);
            label9.TabIndex = 36;
            label9.Text = "Needle";

            // label12
            label12.AutoSize = true;
            label12.Location = new Point(18, 167);
            label12.Name = "label12";
            label12.Size = new Size(34, 13);
            label12.TabIndex = 45;
            label12.Text = "Scale";

            // button_set_gauge_color_face_edge
            button_set_gauge_color_face_edge.Location = new Point(119, 104);
            button_set_gauge_color_face_edge.Name = "button_set_gauge_color_face_edge";
            button_set_gauge_color_face_edge.Size = new Size(75, 23);
            button_set_gauge_color_face_edge.TabIndex = 41;
            button_set_gauge_color_face_edge.Text = "Set";
            button_set_gauge_color_face_edge.UseVisualStyleBackColor = true;
            button_set_gauge_color_face_edge.Click += Button_set_gauge_color_face_edge_Click;

            // button_set_gauge_color_numbers
            button_set_gauge_color_numbers.Location = new Point(119, 17);
            button_set_gauge_color_numbers.Name = "button_set_gauge_color_numbers";
            button_set_gauge_color_numbers.Size = new Size(75, 23);
            button_set_gauge_color_numbers.TabIndex = 32;
            button_set_gauge_color_numbers.Text = "Set";
            button_set_gauge_color_numbers.UseVisualStyleBackColor = true;
            button_set_gauge_color_numbers.Click += Button_set_gauge_color_numbers_Click;

            // button_set_gauge_color_unit
            button_set_gauge_color_unit.Location = new Point(119, 46);
            button_set_gauge_color_unit.Name = "button_set_gauge_color_unit";
            button_set_gauge_color_unit.Size = new Size(75, 23);
            button_set_gauge_color_unit.TabIndex = 35;
            button_set_gauge_color_unit.Text = "Set";
            button_set_gauge_color_unit.UseVisualStyleBackColor = true;
            button_set_gauge_color_unit.Click += Button_set_gauge_color_unit_Click;

            // button_set_gauge_color_face_center
            button_set_gauge_color_face_center.Location = new Point(119, 133);
            button_set_gauge_color_face_center.Name = "button_set_gauge_color_face_center";
            button_set_gauge_color_face_center.Size = new Size(75, 23);
            button_set_gauge_color_face_center.TabIndex = 44;
            button_set_gauge_color_face_center.Text = "Set";
            button_set_gauge_color_face_center.UseVisualStyleBackColor = true;
            button_set_gauge_color_face_center.Click += Button_set_gauge_color_face_center_Click;

            // label11
            label11.AutoSize = true;
            label11.Location = new Point(18, 138);
            label11.Name = "label11";
            label11.Size = new Size(64, 13);
            label11.TabIndex = 42;
            label11.Text = "Face center";

            // label8
            label8.AutoSize = true;
            label8.Location = new Point(18, 51);
            label8.Name = "label8";
            label8.Size = new Size(26, 13);
            label8.TabIndex = 33;
            label8.Text = "Unit";

            // pictureBox_gauge
            pictureBox_gauge.BorderStyle = BorderStyle.FixedSingle;
            pictureBox_gauge.Location = new Point(217, 17);
            pictureBox_gauge.Name = "pictureBox_gauge";
            pictureBox_gauge.Size = new Size(216, 197);
            pictureBox_gauge.TabIndex = 26;
            pictureBox_gauge.TabStop = false;
            pictureBox_gauge.Paint += pictureBox_gauge_Paint;

            // pictureBox_gauge_color_needle
            pictureBox_gauge_color_needle.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_gauge_color_needle.Location = new Point(89, 74);
            pictureBox_gauge_color_needle.Name = "pictureBox_gauge_color_needle";
            pictureBox_gauge_color_needle.Size = new Size(24, 24);
            pictureBox_gauge_color_needle.TabIndex = 37;
            pictureBox_gauge_color_needle.TabStop = false;
            pictureBox_gauge_color_needle.Paint += PictureBox_gauge_color_needle_Paint;

            // pictureBox_gauge_color_scale
            pictureBox_gauge_color_scale.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_gauge_color_scale.Location = new Point(89, 161);
            pictureBox_gauge_color_scale.Name = "pictureBox_gauge_color_scale";
            pictureBox_gauge_color_scale.Size = new Size(24, 24);
            pictureBox_gauge_color_scale.TabIndex = 46;
            pictureBox_gauge_color_scale.TabStop = false;
            pictureBox_gauge_color_scale.Paint += PictureBox_gauge_color_scale_Paint;

            // pictureBox_gauge_color_face_edge
            pictureBox_gauge_color_face_edge.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_gauge_color_face_edge.Location = new Point(89, 103);
            pictureBox_gauge_color_face_edge.Name = "pictureBox_gauge_color_face_edge";
            pictureBox_gauge_color_face_edge.Size = new Size(24, 24);
            pictureBox_gauge_color_face_edge.TabIndex = 40;
            pictureBox_gauge_color_face_edge.TabStop = false;
            pictureBox_gauge_color_face_edge.Paint += PictureBox_gauge_color_face_edge_Paint;

            // pictureBox_gauge_color_numbers
            pictureBox_gauge_color_numbers.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_gauge_color_numbers.Location = new Point(89, 16);
            pictureBox_gauge_color_numbers.Name = "pictureBox_gauge_color_numbers";
            pictureBox_gauge_color_numbers.Size = new Size(24, 24);
            pictureBox_gauge_color_numbers.TabIndex = 31;
            pictureBox_gauge_color_numbers.TabStop = false;
            pictureBox_gauge_color_numbers.Paint += PictureBox_gauge_color_numbers_Paint;

            // pictureBox_gauge_color_unit
            pictureBox_gauge_color_unit.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_gauge_color_unit.Location = new Point(89, 45);
            pictureBox_gauge_color_unit.Name = "pictureBox_gauge_color_unit";
            pictureBox_gauge_color_unit.Size = new Size(24, 24);
            pictureBox_gauge_color_unit.TabIndex = 34;
            pictureBox_gauge_color_unit.TabStop = false;
            pictureBox_gauge_color_unit.Paint += PictureBox_gauge_color_unit_Paint;

            // pictureBox_gauge_color_face_center
            pictureBox_gauge_color_face_center.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_gauge_color_face_center.Location = new Point(89, 132);
            pictureBox_gauge_color_face_center.Name = "pictureBox_gauge_color_face_center";
            pictureBox_gauge_color_face_center.Size = new Size(24, 24);
            pictureBox_gauge_color_face_center.TabIndex = 43;
            pictureBox_gauge_color_face_center.TabStop = false;
            pictureBox_gauge_color_face_center.Paint += PictureBox_gauge_color_face_center_Paint;

            // tabPage_indicatorLights
            tabPage_indicatorLights.Controls.Add(button_set_indicator_color_default);
            tabPage_indicatorLights.Controls.Add(label35);
            tabPage_indicatorLights.Controls.Add(label34);
            tabPage_indicatorLights.Controls.Add(label32);
            tabPage_indicatorLights.Controls.Add(button_set_indicator_color_active);
            tabPage_indicatorLights.Controls.Add(button_set_indicator_color_inactive);
            tabPage_indicatorLights.Controls.Add(label33);
            tabPage_indicatorLights.Controls.Add(pictureBox_indicator_inactive_sample);
            tabPage_indicatorLights.Controls.Add(pictureBox_indicator_active_sample);
            tabPage_indicatorLights.Controls.Add(pictureBox_indicator_active);
            tabPage_indicatorLights.Controls.Add(pictureBox_indicator_inactive);
            tabPage_indicatorLights.Location = new Point(4, 22);
            tabPage_indicatorLights.Name = "tabPage_indicatorLights";
            tabPage_indicatorLights.Size = new Size(540, 250);
            tabPage_indicatorLights.TabIndex = 4;
            tabPage_indicatorLights.Text = "Indicator lights";
            tabPage_indicatorLights.UseVisualStyleBackColor = true;

            // button_set_indicator_color_default
            button_set_indicator_color_default.Location = new Point(21, 75);
            button_set_indicator_color_default.Name = "button_set_indicator_color_default";
            button_set_indicator_color_default.Size = new Size(173, 23);
            button_set_indicator_color_default.TabIndex = 53;
            button_set_indicator_color_default.Text = "Default";
            button_set_indicator_color_default.UseVisualStyleBackColor = true;
            button_set_indicator_color_default.Click += button_set_indicator_color_default_Click;

            // label35
            label35.AutoSize = true;
            label35.Location = new Point(265, 51);
            label35.Name = "label35";
            label35.Size = new Size(45, 13);
            label35.TabIndex = 52;
            label35.Text = "Inactive";

            // label34
            label34.AutoSize = true;
            label34.Location = new Point(265, 22);
            label34.Name = "label34";
            label34.Size = new Size(37, 13);
            label34.TabIndex = 51;
            label34.Text = "Active";

            // label32
            label32.AutoSize = true;
            label32.Location = new Point(18, 22);
            label32.Name = "label32";
            label32.Size = new Size(37, 13);
            label32.TabIndex = 43;
            label32.Text = "Active";

            // button_set_indicator_color_active
            button_set_indicator_color_active.Location = new Point(119, 17);
            button_set_indicator_color_active.Name = "button_set_indicator_color_active";
            button_set_indicator_color_active.Size = new Size(75, 23);
            button_set_indicator_color_active.TabIndex = 45;
            button_set_indicator_color_active.Text = "Set";
            button_set_indicator_color_active.UseVisualStyleBackColor = true;
            button_set_indicator_color_active.Click += Button_set_indicator_color_active_Click;

            // button_set_indicator_color_inactive
            button_set_indicator_color_inactive.Location = new Point(119, 46);
            button_set_indicator_color_inactive.Name = "button_set_indicator_color_inactive";
            button_set_indicator_color_inactive.Size = new Size(75, 23);
            button_set_indicator_color_inactive.TabIndex = 48;
            button_set_indicator_color_inactive.Text = "Set";
            button_set_indicator_color_inactive.UseVisualStyleBackColor = true;
            button_set_indicator_color_inactive.Click += Button_set_indicator_color_inactive_Click;

            // label33
            label33.AutoSize = true;
            label33.Location = new Point(18, 51);
            label33.Name = "label33";
            label33.Size = new Size(45, 13);
            label33.TabIndex = 46;
            label33.Text = "Inactive";

            // pictureBox_indicator_inactive_sample
            pictureBox_indicator_inactive_sample.BackColor = Color.Black;
            pictureBox_indicator_inactive_sample.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_indicator_inactive_sample.Location = new Point(244, 51);
            pictureBox_indicator_inactive_sample.Name = "pictureBox_indicator_inactive_sample";
            pictureBox_indicator_inactive_sample.Size = new Size(15, 15);
            pictureBox_indicator_inactive_sample.TabIndex = 50;
            pictureBox_indicator_inactive_sample.TabStop = false;

            // pictureBox_indicator_active_sample
            pictureBox_indicator_active_sample.BackColor = Color.Coral;
            pictureBox_indicator_active_sample.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_indicator_active_sample.Location = new Point(244, 23);
            pictureBox_indicator_active_sample.Name = "pictureBox_indicator_active_sample";
            pictureBox_indicator_active_sample.Size = new Size(15, 15);
            pictureBox_indicator_active_sample.TabIndex = 49;
            pictureBox_indicator_active_sample.TabStop = false;

            // pictureBox_indicator_active
            pictureBox_indicator_active.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_indicator_active.Location = new Point(89, 16);
            pictureBox_indicator_active.Name = "pictureBox_indicator_active";
            pictureBox_indicator_active.Size = new Size(24, 24);
            pictureBox_indicator_active.TabIndex = 44;
            pictureBox_indicator_active.TabStop = false;
            pictureBox_indicator_active.Paint += PictureBox_indicator_active_Paint;

            // pictureBox_indicator_inactive
            pictureBox_indicator_inactive.BorderStyle = BorderStyle.Fixed3D;
            pictureBox_indicator_inactive.Location = new Point(89, 45);
            pictureBox_indicator_inactive.Name = "pictureBox_indicator_inactive";
            pictureBox_indicator_inactive.Size = new Size(24, 24);
            pictureBox_indicator_inactive.TabIndex = 47;
            pictureBox_indicator_inactive.TabStop = false;
            pictureBox_indicator_inactive.Paint += PictureBox_indicator_inactive_Paint;

            // tabPage_3DMap
            tabPage_3DMap.Controls.Add(checkBox_3d_map_simple_shading);
            tabPage_3DMap.Controls.Add(checkBox_3d_map_autoscale);
            tabPage_3DMap.Controls.Add(checkBox_3d_map_wireframe_only);
            tabPage_3DMap.Controls.Add(checkBox_3d_map_axis_titles);
            tabPage_3DMap.Location = new Point(4, 22);
            tabPage_3DMap.Name = "tabPage_3DMap";
            tabPage_3DMap.Size = new Size(540, 250);
            tabPage_3DMap.TabIndex = 2;
            tabPage_3DMap.Text = "3D map";
            tabPage_3DMap.UseVisualStyleBackColor = true;

            // checkBox_3d_map_simple_shading
            checkBox_3d_map_simple_shading.AutoSize = true;
            checkBox_3d_map_simple_shading.Location = new Point(28, 99);
            checkBox_3d_map_simple_shading.Name = "checkBox_3d_map_simple_shading";
            checkBox_3d_map_simple_shading.Size = new Size(97, 17);
            checkBox_3d_map_simple_shading.TabIndex = 3;
            checkBox_3d_map_simple_shading.Text = "Simple shading";
            checkBox_3d_map_simple_shading.UseVisualStyleBackColor = true;

            // checkBox_3d_map_autoscale
            checkBox_3d_map_autoscale.AutoSize = true;
            checkBox_3d_map_autoscale.Location = new Point(28, 29);
            checkBox_3d_map_autoscale.Name = "checkBox_3d_map_autoscale";
            checkBox_3d_map_autoscale.Size = new Size(109, 17);
            checkBox_3d_map_autoscale.TabIndex = 0;
            checkBox_3d_map_autoscale.Text = "Automatic scaling";
            checkBox_3d_map_autoscale.UseVisualStyleBackColor = true;

            // checkBox_3d_map_wireframe_only
            checkBox_3d_map_wireframe_only.AutoSize = true;
            checkBox_3d_map_wireframe_only.Location = new Point(28, 76);
            checkBox_3d_map_wireframe_only.Name = "checkBox_3d_map_wireframe_only";
            checkBox_3d_map_wireframe_only.Size = new Size(96, 17);
            checkBox_3d_map_wireframe_only.TabIndex = 2;
            checkBox_3d_map_wireframe_only.Text = "Wireframe only";
            checkBox_3d_map_wireframe_only.UseVisualStyleBackColor = true;

            // checkBox_3d_map_axis_titles
            checkBox_3d_map_axis_titles.AutoSize = true;
            checkBox_3d_map_axis_titles.Location = new Point(28, 53);
            checkBox_3d_map_axis_titles.Name = "checkBox_3d_map_axis_titles";
            checkBox_3d_map_axis_titles.Size = new Size(69, 17);
            checkBox_3d_map_axis_titles.TabIndex = 1;
            checkBox_3d_map_axis_titles.Text = "Axis titles";
            checkBox_3d_map_axis_titles.UseVisualStyleBackColor = true;

            // tabPage_log
            tabPage_log.Controls.Add(checkBox_log_filterLines);
            tabPage_log.Controls.Add(label25);
            tabPage_log.Controls.Add(checkedListBox_logging);
            tabPage_log.Location = new Point(4, 22);
            tabPage_log.Name = "tabPage_log";
            tabPage_log.Size = new Size(548, 276);
            tabPage_log.TabIndex = 5;
            tabPage_log.Text = "Log";
            tabPage_log.UseVisualStyleBackColor = true;

            // checkBox_log_filterLines
            checkBox_log_filterLines.AutoSize = true;
            checkBox_log_filterLines.Location = new Point(254, 47);
            checkBox_log_filterLines.Name = "checkBox_log_filterLines";
            checkBox_log_filterLines.Size = new Size(114, 17);
            checkBox_log_filterLines.TabIndex = 20;
            checkBox_log_filterLines.Text = "Filter analog inputs";
            checkBox_log_filterLines.UseVisualStyleBackColor = true;

            // label25
            label25.AutoSize = true;
            label25.Location = new Point(25, 25);
            label25.Name = "label25";
            label25.Size = new Size(115, 13);
            label25.TabIndex = 19;
            label25.Text = "Viewed data channels:";

            // checkedListBox_logging
            checkedListBox_logging.BorderStyle = BorderStyle.FixedSingle;
            checkedListBox_logging.FormattingEnabled = true;
            checkedListBox_logging.Location = new Point(28, 47);
            checkedListBox_logging.Name = "checkedListBox_logging";
            checkedListBox_logging.ScrollAlwaysVisible = true;
            checkedListBox_logging.Size = new Size(199, 182);
            checkedListBox_logging.TabIndex = 18;

            // tabPage_logAnalyzer
            tabPage_logAnalyzer.Controls.Add(button_autorange_z);
            tabPage_logAnalyzer.Controls.Add(button_autorange_y);
            tabPage_logAnalyzer.Controls.Add(button_autorange_x);
            tabPage_logAnalyzer.Controls.Add(label28);
            tabPage_logAnalyzer.Controls.Add(checkBox_log_linkScatter);
            tabPage_logAnalyzer.Controls.Add(checkBox_log_filterScatter);
            tabPage_logAnalyzer.Controls.Add(label31);
            tabPage_logAnalyzer.Controls.Add(numericUpDown_x_max);
            tabPage_logAnalyzer.Controls.Add(numericUpDown_z_min);
            tabPage_logAnalyzer.Controls.Add(numericUpDown_y_max);
            tabPage_logAnalyzer.Controls.Add(label_z_range);
            tabPage_logAnalyzer.Controls.Add(numericUpDown_y_min);
            tabPage_logAnalyzer.Controls.Add(numericUpDown_z_max);
            tabPage_logAnalyzer.Controls.Add(label_y_range);
            tabPage_logAnalyzer.Controls.Add(numericUpDown_x_min);
            tabPage_logAnalyzer.Controls.Add(label41);
            tabPage_logAnalyzer.Controls.Add(comboBox_x_axis);
            tabPage_logAnalyzer.Controls.Add(label_x_range);
            tabPage_logAnalyzer.Controls.Add(label40);
            tabPage_logAnalyzer.Controls.Add(comboBox_z_axis);
            tabPage_logAnalyzer.Controls.Add(label42);
            tabPage_logAnalyzer.Controls.Add(label36);
            tabPage_logAnalyzer.Controls.Add(label39);
            tabPage_logAnalyzer.Controls.Add(label44);
            tabPage_logAnalyzer.Controls.Add(comboBox_y_axis);
            tabPage_logAnalyzer.Controls.Add(label37);
            tabPage_logAnalyzer.Controls.Add(label38);
            tabPage_logAnalyzer.Controls.Add(label43);
            tabPage_logAnalyzer.Location = new Point(4, 22);
            tabPage_logAnalyzer.Name = "tabPage_logAnalyzer";
            tabPage_logAnalyzer.Size = new Size(548, 276);
            tabPage_logAnalyzer.TabIndex = 8;
            tabPage_logAnalyzer.Text = "Log analyzer";
            tabPage_logAnalyzer.UseVisualStyleBackColor = true;

            // checkBox_log_linkScatter
            checkBox_log_linkScatter.AutoSize = true;
            checkBox_log_linkScatter.Location = new Point(47, 167);
            checkBox_log_linkScatter.Name = "checkBox_log_linkScatter";
            checkBox_log_linkScatter.Size = new Size(100, 17);
            checkBox_log_linkScatter.TabIndex = 54;
            checkBox_log_linkScatter.Text = "Link to log view";
            checkBox_log_linkScatter.UseVisualStyleBackColor = true;

            // checkBox_log_filterScatter
            checkBox_log_filterScatter.AutoSize = true;
            checkBox_log_filterScatter.Location = new Point(47, 144);
            checkBox_log_filterScatter.Name = "checkBox_log_filterScatter";
            checkBox_log_filterScatter.Size = new Size(114, 17);
            checkBox_log_filterScatter.TabIndex = 53;
            checkBox_log_filterScatter.Text = "Filter analog inputs";
            checkBox_log_filterScatter.UseVisualStyleBackColor = true;

            // label31
            label31.AutoSize = true;
            label31.Location = new Point(10, 23);
            label31.Name = "label31";
            label31.Size = new Size(29, 13);
            label31.TabIndex = 52;
            label31.Text = "Axis:";

            // numericUpDown_x_max
            numericUpDown_x_max.Location = new Point(302, 48);
            numericUpDown_x_max.Maximum = 255;
            numericUpDown_x_max.Minimum = 1;
            numericUpDown_x_max.Name = "numericUpDown_x_max";
            numericUpDown_x_max.Size = new Size(60, 20);
            numericUpDown_x_max.TabIndex = 40;
            numericUpDown_x_max.TextAlign = HorizontalAlignment.Right;
            numericUpDown_x_max.Value = 255;
            numericUpDown_x_max.ValueChanged += numericUpDown_x_max_ValueChanged;

            // numericUpDown_z_min
            numericUpDown_z_min.Location = new Point(231, 102);
            numericUpDown_z_min.Maximum = 254;
            numericUpDown_z_min.Name = "numericUpDown_z_min";
            numericUpDown_z_min.Size = new Size(60, 20);
            numericUpDown_z_min.TabIndex = 39;
            numericUpDown_z_min.TextAlign = HorizontalAlignment.Right;
            numericUpDown_z_min.ValueChanged += numericUpDown_z_min_ValueChanged;

            // numericUpDown_y_max
            numericUpDown_y_max.Location = new Point(302, 75);
            numericUpDown_y_max.Maximum = 255;
            numericUpDown_y_max.Minimum = 1;
            numericUpDown_y_max.Name = "numericUpDown_y_max";
            numericUpDown_y_max.Size = new Size(60, 20);
            numericUpDown_y_max.TabIndex = 41;
            numericUpDown_y_max.TextAlign = HorizontalAlignment.Right;
            numericUpDown_y_max.Value = 255;
            numericUpDown_y_max.ValueChanged += numericUpDown_y_max_ValueChanged;

            // label_z_range
            label_z_range.AutoSize = true;
            label_z_range.Location = new Point(377, 105);
            label_z_range.Name = "label_z_range";
            label_z_range.Size = new Size(75, 13);
            label_z_range.TabIndex = 51;
            label_z_range.Text = "0 - 255 [RAW]";

            // numericUpDown_y_min
            numericUpDown_y_min.Location = new Point(231, 75);
            numericUpDown_y_min.Maximum = 254;
            numericUpDown_y_min.Name = "numericUpDown_y_min";
            numericUpDown_y_min.Size = new Size(60, 20);
            numericUpDown_y_min.TabIndex = 38;
            numericUpDown_y_min.TextAlign = HorizontalAlignment.Right;
            numericUpDown_y_min.ValueChanged += numericUpDown_y_min_ValueChanged;

            // numericUpDown_z_max
            numericUpDown_z_max.Location = new Point(302, 102);
            numericUpDown_z_max.Maximum = 255;
            numericUpDown_z_max.Minimum = 1;
            numericUpDown_z_max.Name = "numericUpDown_z_max";
            numericUpDown_z_max.Size = new Size(60, 20);
            numericUpDown_z_max.TabIndex = 42;
            numericUpDown_z_max.TextAlign = HorizontalAlignment.Right;
            numericUpDown_z_max.Value = 255;
            numericUpDown_z_max.ValueChanged += numericUpDown_z_max_ValueChanged;

            // label_y_range
            label_y_range.AutoSize = true;
            label_y_range.Location = new Point(377, 78);
            label_y_range.Name = "label_y_range";
            label_y_range.Size = new Size(75, 13);
            label_y_range.TabIndex = 50;
            label_y_range.Text = "0 - 255 [RAW]";

            // numericUpDown_x_min
            numericUpDown_x_min.Location = new Point(231, 48);
            numericUpDown_x_min.Maximum = 254;
            numericUpDown_x_min.Name = "numericUpDown_x_min";
            numericUpDown_x_min.Size = new Size(60, 20);
            numericUpDown_x_min.TabIndex = 37;
            numericUpDown_x_min.TextAlign = HorizontalAlignment.Right;
            numericUpDown_x_min.ValueChanged += numericUpDown_x_min_ValueChanged;

            // label41
            label41.AutoSize = true;
            label41.Location = new Point(44, 23);
            label41.Name = "label41";
            label41.Size = new Size(74, 13);
            label41.TabIndex = 43;
            label41.Text = "Data channel:";

            // comboBox_x_axis
            comboBox_x_axis.FormattingEnabled = true;
            comboBox_x_axis.Location = new Point(47, 48);
            comboBox_x_axis.Name = "comboBox_x_axis";
            comboBox_x_axis.Size = new Size(174, 21);
            comboBox_x_axis.TabIndex = 31;
            comboBox_x_axis.SelectedIndexChanged += comboBox_x_axis_SelectedIndexChanged;

            // label_x_range
            label_x_range.AutoSize = true;
            label_x_range.Location = new Point(377, 51);
            label_x_range.Name = "label_x_range";
            label_x_range.Size = new Size(75, 13);
            label_x_range.TabIndex = 49;
            label_x_range.Text = "0 - 255 [RAW]";

            // label40
            label40.AutoSize = true;
            label40.Location = new Point(228, 23);
            label40.Name = "label40";
            label40.Size = new Size(91, 13);
            label40.TabIndex = 44;
            label40.Text = "Raw value range:";

            // comboBox_z_axis
            comboBox_z_axis.FormattingEnabled = true;
            comboBox_z_axis.Location = new Point(47, 102);
            comboBox_z_axis.Name = "comboBox_z_axis";
            comboBox_z_axis.Size = new Size(174, 21);
            comboBox_z_axis.TabIndex = 33;
            comboBox_z_axis.SelectedIndexChanged += comboBox_z_axis_SelectedIndexChanged;

            // label42
            label42.AutoSize = true;
            label42.Location = new Point(17, 105);
            label42.Name = "label42";
            label42.Size = new Size(14, 13);
            label42.TabIndex = 36;
            label42.Text = "Z";

            // label36
            label36.AutoSize = true;
            label36.Location = new Point(377, 23);
            label36.Name = "label36";
            label36.Size = new Size(91, 13);
            label36.TabIndex = 48;
            label36.Text = "Real value range:";

            // label39
            label39.AutoSize = true;
            label39.Location = new Point(293, 50);
            label39.Name = "label39";
            label39.Size = new Size(10, 13);
            label39.TabIndex = 45;
            label39.Text = "-";

            // label44
            label44.AutoSize = true;
            label44.Location = new Point(17, 78);
            label44.Name = "label44";
            label44.Size = new Size(14, 13);
            label44.TabIndex = 35;
            label44.Text = "Y";

            // comboBox_y_axis
            comboBox_y_axis.FormattingEnabled = true;
            comboBox_y_axis.Location = new Point(47, 75);
            comboBox_y_axis.Name = "comboBox_y_axis";
            comboBox_y_axis.Size = new Size(174, 21);
            comboBox_y_axis.TabIndex = 32;
            comboBox_y_axis.SelectedIndexChanged += comboBox_y_axis_SelectedIndexChanged;

            // label37
            label37.AutoSize = true;
            label37.Location = new Point(293, 104);
            label37.Name = "label37";
            label37.Size = new Size(10, 13);
            label37.TabIndex = 47;
            label37.Text = "-";

            // label38
            label38.AutoSize = true;
            label38.Location = new Point(293, 77);
            label38.Name = "label38";
            label38.Size = new Size(10, 13);
            label38.TabIndex = 46;
            label38.Text = "-";

            // label43
            label43.AutoSize = true;
            label43.Location = new Point(17, 51);
            label43.Name = "label43";
            label43.Size = new Size(14, 13);
            label43.TabIndex = 34;
            label43.Text = "X";

            // label28
            label28.AutoSize = true;
            label28.Location = new Point(17, 206);
            label28.Name = "label28";
            label28.Size = new Size(59, 13);
            label28.TabIndex = 55;
            label28.Text = "Autorange:";

            // button_autorange_x
            button_autorange_x.Location = new Point(20, 231);
            button_autorange_x.Name = "button_autorange_x";
            button_autorange_x.Size = new Size(75, 23);
            button_autorange_x.TabIndex = 56;
            button_autorange_x.Text = "X";
            button_autorange_x.UseVisualStyleBackColor = true;
            button_autorange_x.Click += button_autorange_x_Click;

            // button_autorange_y
            button_autorange_y.Location = new Point(101, 231);
            button_autorange_y.Name = "button_autorange_y";
            button_autorange_y.Size = new Size(75, 23);
            button_autorange_y.TabIndex = 57;
            button_autorange_y.Text = "Y";
            button_autorange_y.UseVisualStyleBackColor = true;
            button_autorange_y.Click += button_autorange_y_Click;

            // button_autorange_z
            button_autorange_z.Location = new Point(182, 231);
            button_autorange_z.Name = "button_autorange_z";
            button_autorange_z.Size = new Size(75, 23);
            button_autorange_z.TabIndex = 58;
            button_autorange_z.Text = "Z";
            button_autorange_z.UseVisualStyleBackColor = true;
            button_autorange_z.Click += button_autorange_z_Click;

            // SettingsForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = button_cancel;
            ClientSize = new Size(578, 362);
            ControlBox = false;
            Controls.Add(tabControl_main);
            Controls.Add(button_cancel);
            Controls.Add(button_save);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximumSize = new Size(594, 401);
            MinimumSize = new Size(518, 401);
            Name = "SettingsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            tabControl_main.ResumeLayout(false);
            tabPage_analogInputs.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            tabPage_sensorSelection.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            tabPage_tuneInformation.ResumeLayout(false);
            tabPage_tuneInformation.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabPage_dataChannelSelection.ResumeLayout(false);
            tabPage_dataChannelSelection.PerformLayout();
            tabPage_visual.ResumeLayout(false);
            tabControl2.ResumeLayout(false);
            tabPage_fuelMapColors.ResumeLayout(false);
            tabPage_fuelMapColors.PerformLayout();
            ((ISupportInitialize)pictureBox_fuel_map_color_scale).EndInit();
            tabPage_values.ResumeLayout(false);
            tabPage_values.PerformLayout();
            ((ISupportInitialize)pictureBox_text_foreground).EndInit();
            ((ISupportInitialize)pictureBox_text_background).EndInit();
            tabPage_gaugeColors.ResumeLayout(false);
            tabPage_gaugeColors.PerformLayout();
            ((ISupportInitialize)pictureBox_gauge).EndInit();
            ((ISupportInitialize)pictureBox_gauge_color_needle).EndInit();
            ((ISupportInitialize)pictureBox_gauge_color_scale).EndInit();
            ((ISupportInitialize)pictureBox_gauge_color_face_edge).EndInit();
            ((ISupportInitialize)pictureBox_gauge_color_numbers).EndInit();
            ((ISupportInitialize)pictureBox_gauge_color_unit).EndInit();
            ((ISupportInitialize)pictureBox_gauge_color_face_center).EndInit();
            tabPage_indicatorLights.ResumeLayout(false);
            tabPage_indicatorLights.PerformLayout();
            ((ISupportInitialize)pictureBox_indicator_inactive_sample).EndInit();
            ((ISupportInitialize)pictureBox_indicator_active_sample).EndInit();
            ((ISupportInitialize)pictureBox_indicator_active).EndInit();
            ((ISupportInitialize)pictureBox_indicator_inactive).EndInit();
            tabPage_3DMap.ResumeLayout(false);
            tabPage_3DMap.PerformLayout();
            tabPage_log.ResumeLayout(false);
            tabPage_log.PerformLayout();
            tabPage_logAnalyzer.ResumeLayout(false);
            tabPage_logAnalyzer.PerformLayout();
            ((ISupportInitialize)numericUpDown_x_max).EndInit();
            ((ISupportInitialize)numericUpDown_z_min).EndInit();
            ((ISupportInitialize)numericUpDown_y_max).EndInit();
            ((ISupportInitialize)numericUpDown_y_min).EndInit();
            ((ISupportInitialize)numericUpDown_z_max).EndInit();
            ((ISupportInitialize)numericUpDown_x_min).EndInit();
            ResumeLayout(false);
        }
    }
}
