/*
 * Keeps the main form's tuning project in step with a project file on disk. It resets, saves and
 * loads the form's settings, fuel, compensation, startup and crank maps, scales, sensors, logging
 * choices, GUI settings and information text as an XML "tune" element. NewTune resets everything
 * on the form to defaults. SaveTune defers to SaveTuneAs until the project has a file, and both
 * write through FileSaveProcedure, which can keep the older layout of the version the project was
 * loaded with. OpenTune parses every section into freshly built local Settings and map objects,
 * and copies their values into the form's live objects only after the whole file parsed, so a
 * cancelled open, or one that fails while parsing, leaves the current project as it was. The
 * private fields hold the file location, whether the project has a file yet, whether it has
 * unsaved edits, and the format version in effect; GetMainFormTitle reads them for the window
 * title, which each operation refreshes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq; //ElementAt, SingleOrDefault
using System.Collections.Generic; //List

namespace MapInterface.Classes
{
    /// <summary>
    /// Holds no tune data of its own: it reads from and writes into the objects the main form owns
    /// (Settings, the maps, analog inputs, data channels and visual slots) and uses the form's open
    /// and save dialogs.
    /// </summary>
    public class TuneFileHandler
    {
        /// <summary>
        /// The form whose Settings, Sensors, maps, DataChannels, DataVisualSlots, file dialogs,
        /// SW_VERSION and title text this handler reads and replaces; set once in the constructor.
        /// </summary>
        private readonly Form1 _parent;

        /// <summary>
        /// True once the project has been saved to or opened from a file; SaveTune checks it to
        /// decide whether a path must first be chosen through SaveTuneAs.
        /// </summary>
        private bool _existingFile;
        /// <summary>
        /// Set by SetEdited, cleared by NewTune, OpenTune and every successful save;
        /// GetMainFormTitle turns it into the "*" after the file name.
        /// </summary>
        private bool _edited;
        /// <summary>
        /// Folder, name and full path are kept consistent with each other: _fullFilename is always
        /// the combination of the other two, and FileSaveProcedure writes to _fullFilename.
        /// </summary>
        private string _tunesFolder;
        private string _filename;
        private string _fullFilename;
        /// <summary>
        /// Format version of the project in memory: SW_VERSION after NewTune, the file's version
        /// after OpenTune ("1.00" when the file has no version element), and SW_VERSION again after
        /// a save that accepts the upgrade. FileSaveProcedure compares it with SW_VERSION to decide
        /// whether to prompt.
        /// </summary>
        private string _activeTuneVersion;

        /// <summary>
        /// Only files whose version element holds one of these strings are accepted; a file with no
        /// version element skips this list and is treated as "1.00".
        /// </summary>
        private string[] _supportedVersions = { "1.03", "1.04", "1.05", "1.06" };
        /// <summary>
        /// Ids accepted from a file's deviceId element. Settings.Default_DeviceId is among them, so
        /// a file carrying the default id passes this check.
        /// </summary>
        private int[] _supportedDevices = { Settings.Default_DeviceId, alleTix.EFLEXPLUS_GEN1, alleTix.EFLEXPRO_GEN1, alleTix.EFLEXMOTO_PLUS_GEN1, alleTix.EFLEXMOTO_PRO_GEN1 };

        /// <summary>
        /// Starts on a blank project. NewTune dereferences the form's Settings, Sensors, maps,
        /// DataChannels and DataVisualSlots, so these must already exist when this constructor
        /// runs.
        /// </summary>
        public TuneFileHandler(Form1 parentForm)
        {
            _parent = parentForm;
            NewTune(false); //connection not checked on initial creation, only on New Tune menu
        }

        /// <summary>
        /// Resets the project to an unsaved "Untitled.efp" in a "Projects" folder under the current
        /// working directory and restores default settings and maps on the form; isConnected is
        /// handed unchanged to Settings.ResetDefault.
        /// </summary>
        public void NewTune(bool isConnected)
        {
            _existingFile = false;
            _edited = false;
            _tunesFolder = Path.Combine(Directory.GetCurrentDirectory(), "Projects");
            _filename = "Untitled.efp";
            _fullFilename = Path.Combine(_tunesFolder, _filename);
            _activeTuneVersion = _parent.SW_VERSION;

            // Created here so that the Save As and Open dialogs, which use _tunesFolder as their
            // initial directory, start in an existing folder.
            if (!Directory.Exists(_tunesFolder)) Directory.CreateDirectory(_tunesFolder);
            // Must run before the lookups below, which read the default sensor filenames and
            // visual-slot channel indices from the reset Settings.
            _parent.Settings.ResetDefault(isConnected);

            // SingleOrDefault gives null when no sensor has that filename and throws if more than
            // one has it; a null result is passed on to SetSensor as is.
            var s1 = _parent.Sensors.SingleOrDefault(x => x.GetFilename() == _parent.Settings.Analog_in_1_sensor_filename);
            var s2 = _parent.Sensors.SingleOrDefault(x => x.GetFilename() == _parent.Settings.Analog_in_2_sensor_filename);

            _parent.AnalogInputs[0].SetSensor(s1);
            _parent.AnalogInputs[1].SetSensor(s2);

            // Gauge limits of data channels 1 and 2 are refreshed only after both sensors are set;
            // OpenTune repeats these two calls after setting its sensors.
            _parent.DataChannels[1].GetGauge().RefreshGaugeLimits();
            _parent.DataChannels[2].GetGauge().RefreshGaugeLimits();

            // Maps are reset in place rather than replaced, so other objects holding these map
            // references see the defaults.
            _parent.FuelMapPro.ResetMap();
            _parent.FuelMapPlus.ResetMap();

            _parent.CompMap.ResetMap();
            _parent.CompMapEthanol.ResetMap();

            // Startup and crank maps take their default hold, decay and pulse tables from the
            // Settings constants, the same constants OpenTune builds its staging maps with.
            _parent.StartupMap.ResetMap(Settings._HOLD_TIMES, Settings._DECAY_TIMES);

            _parent.CrankMap.ResetMap(Settings._CRANK_PULSES);
            _parent.CrankHoldMap.ResetMap(Settings._CRANK_HOLD_PULSES);

            // Each of the seven slots is bound to the data channel whose index the reset Settings
            // holds for it; an index outside DataChannels would throw here.
            _parent.DataVisualSlots[0].SetDataChannel(_parent.DataChannels[_parent.Settings.DataVisualSlot_DataChannels[0]]);
            _parent.DataVisualSlots[1].SetDataChannel(_parent.DataChannels[_parent.Settings.DataVisualSlot_DataChannels[1]]);
            _parent.DataVisualSlots[2].SetDataChannel(_parent.DataChannels[_parent.Settings.DataVisualSlot_DataChannels[2]]);
            _parent.DataVisualSlots[3].SetDataChannel(_parent.DataChannels[_parent.Settings.DataVisualSlot_DataChannels[3]]);
            _parent.DataVisualSlots[4].SetDataChannel(_parent.DataChannels[_parent.Settings.DataVisualSlot_DataChannels[4]]);
            _parent.DataVisualSlots[5].SetDataChannel(_parent.DataChannels[_parent.Settings.DataVisualSlot_DataChannels[5]]);
            _parent.DataVisualSlots[6].SetDataChannel(_parent.DataChannels[_parent.Settings.DataVisualSlot_DataChannels[6]]);

            // Title is refreshed last, after _filename and _edited have been reset, giving
            // "Untitled.efp" without the edit mark.
            _parent.Text = GetMainFormTitle();
        }

        /// <summary>
        /// Writes to the current path without a dialog when the project already has a file,
        /// otherwise asks for one via SaveTuneAs. Returns false when the dialog or the version
        /// prompt is cancelled, leaving _edited and the title unchanged.
        /// </summary>
        public bool SaveTune()
        {
            if (!_existingFile)
            {
                return SaveTuneAs();
            }

            // FileSaveProcedure returns false only on the version prompt's Cancel; the edit flag
            // is cleared only after a completed write.
            if (!FileSaveProcedure()) return false;
            _edited = false;
            _parent.Text = GetMainFormTitle();
            return true;
        }

        /// <summary>
        /// Asks for a target path, switches the handler's location to it and writes. The dialog
        /// starts in the current folder with the current name, e.g. "Untitled.efp" in the Projects
        /// folder for a new tune.
        /// </summary>
        public bool SaveTuneAs()
        {
            _parent.saveFileDialog_tune.Title = "Save project As...";
            _parent.saveFileDialog_tune.InitialDirectory = _tunesFolder;
            _parent.saveFileDialog_tune.FileName = _filename;

            // Any dialog result other than Cancel goes on to save.
            if (_parent.saveFileDialog_tune.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return false;

            // The new path must be in _fullFilename before FileSaveProcedure runs, because that is
            // where it writes; the old path is kept so it can be restored.
            string _previousFullFilename = _fullFilename;
            _fullFilename = _parent.saveFileDialog_tune.FileName;
            _tunesFolder = Path.GetDirectoryName(_fullFilename);
            _filename = Path.GetFileName(_fullFilename);

            // When the version prompt is cancelled, the previous location is put back so a later
            // SaveTune still targets the earlier file and the title keeps the earlier name.
            if (!FileSaveProcedure())
            {
                _fullFilename = _previousFullFilename;
                _tunesFolder = Path.GetDirectoryName(_fullFilename);
                _filename = Path.GetFileName(_fullFilename);
                return false;
            }
            _edited = false;
            // From here on SaveTune writes to this path without asking.
            _existingFile = true;
            _parent.Text = GetMainFormTitle();
            return true;
        }

        /// <summary>
        /// Lets the user pick a project file and loads it in two phases: first every section is
        /// parsed into the local new* objects, returning Failed on a missing element, wrong row
        /// count, unsupported version or device, or any exception; then the values are copied into
        /// the form's live objects and Success is returned. Returns Canceled when the dialog is
        /// cancelled.
        /// </summary>
        public OpenResult OpenTune()
        {
            //Create new objects for loading
            Settings newSettings = new Settings(_parent, null);
            // Staging maps, built with their sizes and value and scale bounds given here; the
            // parse helpers below receive these bounds back through the GetMap…/GetScale… getters,
            // so file values are checked against the staging maps and not the live ones.
            FuelMap newFmPro = new FuelMap(_parent, Settings.SIZE_MAP_LOAD, Settings.SIZE_MAP_RPM, 0, 255, 0, 255, 0, 255, null);
            // The Plus fuel map has a single load row, matching the check below that its file
            // section holds exactly one row.
            FuelMap newFmPlus = new FuelMap(_parent, 1, Settings.SIZE_MAP_RPM, 0, 255, 0, 255, 0, 255, null);
            CompMap newCm = new CompMap(_parent, Settings.SIZE_COMP_SCALE, 0, 255, 0, 255, false);
            CompMap newCmE = new CompMap(_parent, Settings.SIZE_COMP_ETHANOL_SCALE, 0, 100, 0, 255, true);
            StartupMap newStMap = new StartupMap(_parent, 0, 255, 0, 60, 0, 200, Settings._HOLD_TIMES, Settings._DECAY_TIMES);
            CrankMap newCranking = new CrankMap(_parent, 0, 255, 0, 50, Settings._CRANK_PULSES);
            CrankMap newCrankHold = new CrankMap(_parent, 0, 255, 0, 100, Settings._CRANK_HOLD_PULSES);
            // Stay null unless the sensor section parses; if no sensor in the form's list matches
            // the parsed filename, null is what SetSensor receives in the commit phase.
            Sensor newSensor1 = null;
            Sensor newSensor2 = null;

            // The dialog starts at the current project's folder and name.
            _parent.openFileDialog_tune.InitialDirectory = _tunesFolder;
            _parent.openFileDialog_tune.FileName = _filename;

            DialogResult _result = _parent.openFileDialog_tune.ShowDialog();
            // Set to the file's version, or to "1.00" when the file has none; kept in
            // _activeTuneVersion after a successful load.
            string _version = ""; //Tune file version

            // Cancel returns before anything on the handler or the form is changed.
            if (_result == System.Windows.Forms.DialogResult.Cancel) return OpenResult.Canceled;

            // Only an OK result enters parsing.
            if (_result == System.Windows.Forms.DialogResult.OK)
            {
                // Any exception raised while parsing, such as malformed XML or a map row without
                // an attribute (FirstAttribute is then null), is caught below and turned into
                // Failed.
                try
                {
                    //File loading zone
                    XElement _tune = XElement.Load(_parent.openFileDialog_tune.FileName);

                    //Version checking
                    XElement _id_version = _tune.Element("version");
                    // A present version element must be one of _supportedVersions; "1.02" or any
                    // other string fails with a message box.
                    if (_id_version != null)
                    {
                        _version = _id_version.Value;
                        if (!_supportedVersions.Contains(_version))
                        {
                            MessageBox.Show(string.Format("Project file version \"{0}\" not supported!", _version), "Error", MessageBoxButtons.OK);
                            return OpenResult.Failed;
                        }
                    }
                    else
                    {
                        _version = "1.00"; //version 1.00 didn't have version element in its file
                    }

                    //Device checking
                    int _device = Settings.Default_DeviceId;
                    // _device starts as Settings.Default_DeviceId and is only stored into
                    // newSettings.DeviceId at the end of parsing.
                    var _id_device = _tune.Element("deviceId");
                    if (_id_device != null) 
                    {
                        // A deviceId that is not an integer fails the load instead of falling back
                        // to a default.
                        if (Int32.TryParse(_id_device.Value, out _device)) //if device "version" found, hard checking compatibilty
                        {
                            // The id must be listed in _supportedDevices; an unknown number fails
                            // with a message box.
                            if (!_supportedDevices.Contains(_device))
                            {
                                MessageBox.Show("Project file device version not supported!", "Error", MessageBoxButtons.OK);
                                return OpenResult.Failed;
                            }
                            else if (_parent.BtConnected())
                            {
                                // While connected, a file from the Plus family (EFLEXPLUS_GEN1,
                                // EFLEXMOTO_PLUS_GEN1) cannot be loaded onto a connected
                                // Pro-family device (EFLEXPRO_GEN1, EFLEXMOTO_PRO_GEN1); the next
                                // branch blocks the reverse. Other pairs, including the default id
                                // on either side, pass.
                                if ((_device == alleTix.EFLEXPLUS_GEN1 || _device == alleTix.EFLEXMOTO_PLUS_GEN1) && (_parent.Settings.DeviceId == alleTix.EFLEXPRO_GEN1 || _parent.Settings.DeviceId == alleTix.EFLEXMOTO_PRO_GEN1))
                                {
                                    MessageBox.Show("Project file device version is different than connected device version!", "Error", MessageBoxButtons.OK);
                                    return OpenResult.Failed;
                                }
                                else if ((_device == alleTix.EFLEXPRO_GEN1 || _device == alleTix.EFLEXMOTO_PRO_GEN1) && (_parent.Settings.DeviceId == alleTix.EFLEXPLUS_GEN1 || _parent.Settings.DeviceId == alleTix.EFLEXMOTO_PLUS_GEN1))
                                {
                                    MessageBox.Show("Project file device version is different than connected device version!", "Error", MessageBoxButtons.OK);
                                    return OpenResult.Failed;
                                }

                                // When connected and compatible, the connected device's id
                                // replaces the file's. Example: a file with EFLEXPLUS_GEN1 opened
                                // while an EFLEXMOTO_PLUS_GEN1 device is connected is stored with
                                // EFLEXMOTO_PLUS_GEN1.
                                _device = _parent.Settings.DeviceId;
                            }
                            
                        }
                        else 
                        {
                            // Present but unparsable deviceId is treated like a missing one.
                            MessageBox.Show("Project file device version not found!", "Error", MessageBoxButtons.OK);
                            return OpenResult.Failed; // this id was added to v1.06 file format
                        }
                    }
                    else if (_version == "1.00") //version 1.00 didn't have deviceId element in its file
                    {
                        _device = alleTix.EFLEXPRO_GEN1; //guess standard version for 1.00
                    }
                    else
                    {
                        // Reached for any accepted version other than "1.00" with no deviceId
                        // element, so 1.03 to 1.05 files without it are rejected here.
                        MessageBox.Show("Project file device version not found!", "Error", MessageBoxButtons.OK);
                        return OpenResult.Failed; // this id was added to v1.06 file format
                    }

                    //Maps
                    var _id_maps = _tune.Element("maps");
                    // From here on, a missing required section returns Failed without a message
                    // box, unlike the version and device failures above.
                    if (_id_maps == null) return OpenResult.Failed;

                    // All eleven map elements are looked up by name; element order in the file
                    // does not matter.
                    var _id_fuelMapPro = _id_maps.Element("fuelMapPro");
                    var _id_fuelMapPlus = _id_maps.Element("fuelMapPlus");
                    var _id_compMap = _id_maps.Element("compMap");
                    var _id_compMapEthanol = _id_maps.Element("compMapEthanol");
                    var _id_startupMap = _id_maps.Element("startupMap");
                    var _id_startupHoldTimesMap = _id_maps.Element("startupHoldTimesMap");
                    var _id_startupDecayTimesMap = _id_maps.Element("startupDecayTimesMap");
                    var _id_crankMap = _id_maps.Element("crankMap");
                    var _id_crankHoldMap = _id_maps.Element("crankHoldMap");
                    var _id_crankPulseMap = _id_maps.Element("crankPulseMap");
                    var _id_crankHoldPulseMap = _id_maps.Element("crankHoldPulseMap");

                    // Every one of the eleven map elements must be present before any map parsing
                    // starts.
                    if (_id_fuelMapPro == null || _id_fuelMapPlus == null || _id_compMap == null || _id_compMapEthanol == null ||
                        _id_startupMap == null || _id_startupHoldTimesMap == null || _id_startupDecayTimesMap == null || _id_crankMap == null || _id_crankHoldMap == null ||
                        _id_crankPulseMap == null || _id_crankHoldPulseMap == null) return OpenResult.Failed;

                    // ToList gives an empty list, not null, when a map has no "row" children, so
                    // such a map fails the row-count checks below.
                    var _list_rows_fuelMapPro = _id_fuelMapPro.Elements("row").ToList();
                    var _list_rows_fuelMapPlus = _id_fuelMapPlus.Elements("row").ToList();
                    var _list_rows_compMap = _id_compMap.Elements("row").ToList();
                    var _list_rows_compMapEthanol = _id_compMapEthanol.Elements("row").ToList();
                    var _list_rows_startupMap = _id_startupMap.Elements("row").ToList();
                    var _list_rows_crankMap = _id_crankMap.Elements("row").ToList();
                    var _list_rows_crankHoldMap = _id_crankHoldMap.Elements("row").ToList();

                    //Scales
                    var _id_scales = _tune.Element("scales");
                    if (_id_scales == null) return OpenResult.Failed;

                    // Scale elements may be missing at this point; each is checked for null just
                    // before it is parsed.
                    var _id_rpmMapPro = _id_scales.Element("fuelMapProRpm");
                    var _id_rpmMapPlus = _id_scales.Element("fuelMapPlusRpm");
                    var _id_loadMap = _id_scales.Element("fuelMapLoad");
                    var _id_values_compMap = _id_scales.Element("compMap");
                    var _id_values_compMapEthanol = _id_scales.Element("compMapEthanol");

                    //Analog inputs
                    var _id_analogInputs = _tune.Element("analogInputs");
                    if (_id_analogInputs == null) return OpenResult.Failed;

                    // These analogInputs children are checked for null just before
                    // ParseAnalogInput uses them.
                    var _id_fuelMap = _id_analogInputs.Element("fuelMap");
                    var _id_compInput = _id_analogInputs.Element("compMap");

                    //Advanced
                    var _id_advanced = _tune.Element("advanced");
                    if (_id_advanced == null) return OpenResult.Failed;

                    // Dead time is the only child read from "advanced".
                    var _id_injectorDeadTime = _id_advanced.Element("injectorDeadTime");
                    if (_id_injectorDeadTime == null) return OpenResult.Failed;

                    //Sensors
                    var _id_sensors = _tune.Element("sensors");
                    if (_id_sensors == null) return OpenResult.Failed;

                    // The two sensor filenames are required, checked just before parsing.
                    var _id_analog_in1 = _id_sensors.Element("analogInput1");
                    var _id_analog_in2 = _id_sensors.Element("analogInput2");

                    //Logging
                    var _id_logging = _tune.Element("logging");
                    if (_id_logging == null) return OpenResult.Failed;

                    // Every dataChannel child is collected, whatever its count;
                    // ParseLoggingDataChannels receives the list together with the file version.
                    var _list_dataChannels = _id_logging.Elements("dataChannel").ToList();

                    //GuiSettings
                    var _id_guiSettings = _tune.Element("guiSettings");
                    if (_id_guiSettings == null) return OpenResult.Failed;

                    var _id_colors = _id_guiSettings.Element("colors");
                    var _id_map3D = _id_guiSettings.Element("map3D");
                    var _id_visualSlots = _id_guiSettings.Element("visualSlotDataChannels");

                    // The colors, maps, gauges, numbers and indicatorLights containers must each
                    // be present; their leaf elements are checked one by one when parsed.
                    if (_id_colors == null) return OpenResult.Failed;

                    var _id_maps_colors = _id_colors.Element("maps");
                    if (_id_maps_colors == null) return OpenResult.Failed;

                    var _id_color_map_low_colors = _id_maps_colors.Element("low");
                    var _id_color_map_mid_colors = _id_maps_colors.Element("medium");
                    var _id_color_map_high_colors = _id_maps_colors.Element("high");

                    var _id_gauges_colors = _id_colors.Element("gauges");

                    if (_id_gauges_colors == null) return OpenResult.Failed;

                    var _id_numbers_colors = _id_gauges_colors.Element("numbers");
                    var _id_units_colors = _id_gauges_colors.Element("unit");
                    var _id_needle_colors = _id_gauges_colors.Element("needle");
                    var _id_faceEdge_colors = _id_gauges_colors.Element("faceEdge");
                    var _id_faceCenter_colors = _id_gauges_colors.Element("faceCenter");
                    var _id_scale_colors = _id_gauges_colors.Element("scale");

                    // "numbers" appears twice in the tree: under gauges (gauge numbers colour) and
                    // directly under colors (text colours). Element looks only at direct children,
                    // so the two lookups do not collide.
                    var _id_numberColors = _id_colors.Element("numbers");
                    if (_id_numberColors == null) return OpenResult.Failed;

                    var _id_text_colors = _id_numberColors.Element("text");
                    var _id_background_colors = _id_numberColors.Element("background");

                    var _id_indicatorLight_colors = _id_colors.Element("indicatorLights");
                    if (_id_indicatorLight_colors == null) return OpenResult.Failed;

                    var _id_active_colors = _id_indicatorLight_colors.Element("active");
                    var _id_inactive_colors = _id_indicatorLight_colors.Element("inactive");

                    // All four map3D flags must be present; they are checked together before
                    // parsing.
                    if (_id_map3D == null) return OpenResult.Failed;
                    var _id_3dMap_autoscale = _id_map3D.Element("autoScale");
                    var _id_3dMap_axisTitles = _id_map3D.Element("axisTitles");
                    var _id_3dMap_wireframeOnly = _id_map3D.Element("wireframeOnly");
                    var _id_3dMap_simpleShading = _id_map3D.Element("simpleShading");

                    // The information section must exist, and all eight of its text elements are
                    // required further down.
                    XElement _id_information = _tune.Element("information");
                    if (_id_information == null) return OpenResult.Failed;

                    var _id_car_make = _id_information.Element("carMake");
                    var _id_car_model = _id_information.Element("carModel");
                    var _id_car_year = _id_information.Element("carYear");
                    var _id_car_engine = _id_information.Element("carEngine");
                    var _id_car_info = _id_information.Element("carInfo");
                    var _id_car_used_fuel = _id_information.Element("carUsedFuel");
                    var _id_author = _id_information.Element("author");
                    var _id_company = _id_information.Element("company");

                    //RpmMode
                    var _id_rpmMode = _tune.Element("rpmMode"); //value added to v1.05 file format

                    // The slot list must match NUM_DATA_VISUAL_SLOTS exactly; that is checked
                    // before ParseDataVisualSlot runs.
                    if (_id_visualSlots == null) return OpenResult.Failed;
                    var _list_dataVisualSlots = _id_visualSlots.Elements("slot").ToList();

                    //Data parsing
                    char[] _separators = { ',' };

                    // Analog input ids are parsed with defaults and the form's AnalogInputs, so
                    // the parsed ids refer to the form's existing inputs.
                    if (_id_fuelMap == null || _id_compInput == null) return OpenResult.Failed; //1.06 has new elements
                    newSettings.FuelMap_analogInput_id = newSettings.ParseAnalogInput(_id_fuelMap.Value, Settings.Default_FuelMap_analogInput_id, _parent.AnalogInputs);
                    newSettings.CompMap_analogInput_id = newSettings.ParseAnalogInput(_id_compInput.Value, Settings.Default_CompMap_analogInput_id, _parent.AnalogInputs);
                    // Dead time is parsed with the Settings default and its min and max bounds
                    // passed alongside.
                    newSettings.Injector_dead_time_adjust = newSettings.ParseInjectorDeadTime(_id_injectorDeadTime.Value,
                        Settings.Default_Injector_Dead_Time_Adjust, Settings.Default_Injector_Dead_Time_Adjust_Min, Settings.Default_Injector_Dead_Time_Adjust_Max);
                    

                    if (_id_analog_in1 == null || _id_analog_in2 == null) return OpenResult.Failed;
                    // Sensor filenames are parsed with _device, so the device checks above must be
                    // finished before this point.
                    newSettings.Analog_in_1_sensor_filename = newSettings.ParseSensorFilename(_id_analog_in1.Value, _parent.Sensors, _device);
                    newSettings.Analog_in_2_sensor_filename = newSettings.ParseSensorFilename(_id_analog_in2.Value, _parent.Sensors, _device);

                    // Resolved against the form's sensor list; as in NewTune, SingleOrDefault
                    // throws on duplicate filenames, which the catch turns into Failed.
                    newSensor1 = _parent.Sensors.SingleOrDefault(x => x.GetFilename() == newSettings.Analog_in_1_sensor_filename);
                    newSensor2 = _parent.Sensors.SingleOrDefault(x => x.GetFilename() == newSettings.Analog_in_2_sensor_filename);

                    //Fuel map Pro
                    if (_list_rows_fuelMapPro == null) return OpenResult.Failed;
                    // Exactly SIZE_MAP_LOAD rows are required. Placement comes from each row's
                    // first attribute, not document order: the save side writes row y as number
                    // "y+1", and the result of ParseMapRowNumber, bounded to 0..SizeY-1, is used
                    // directly as the row index. If two rows resolve to the same index the later
                    // one overwrites it, and the skipped row keeps its constructed values.
                    if (_list_rows_fuelMapPro.Count() != Settings.SIZE_MAP_LOAD) return OpenResult.Failed;

                    foreach (XElement row in _list_rows_fuelMapPro)
                    {
                        // Values are split on commas only; counting and bounds are left to
                        // ParseMapRowValues, whose result is then read for exactly GetMapSizeX
                        // entries.
                        var str = row.Value.Split(_separators).ToList<string>();
                        var valueList = newSettings.ParseMapRowValues(str, newFmPro.GetMapSizeX(), newFmPro.GetMapMinAllowedValue(), newFmPro.GetMapMaxAllowedValue());
                        Int32 rowInt = newSettings.ParseMapRowNumber(row.FirstAttribute.Value, 0, newFmPro.GetMapSizeY() - 1);

                        for (int i = 0; i < newFmPro.GetMapSizeX(); i++)
                        {
                            // SetMapValue takes the row first and the column second, matching the
                            // save loop's GetMapValue(y, x).
                            newFmPro.SetMapValue(rowInt, i, valueList.ElementAt(i));
                        }
                    }

                    //Fuel map Plus
                    if (_list_rows_fuelMapPlus == null) return OpenResult.Failed;
                    // The Plus map's file section must hold exactly one row, matching its
                    // single-row staging map.
                    if (_list_rows_fuelMapPlus.Count() != 1) return OpenResult.Failed;

                    foreach (XElement row in _list_rows_fuelMapPlus)
                    {
                        var str = row.Value.Split(_separators).ToList<string>();
                        var valueList = newSettings.ParseMapRowValues(str, newFmPlus.GetMapSizeX(), newFmPlus.GetMapMinAllowedValue(), newFmPlus.GetMapMaxAllowedValue());
                        Int32 rowInt = newSettings.ParseMapRowNumber(row.FirstAttribute.Value, 0, newFmPlus.GetMapSizeY() - 1);

                        for (int i = 0; i < newFmPlus.GetMapSizeX(); i++)
                        {
                            newFmPlus.SetMapValue(rowInt, i, valueList.ElementAt(i));
                        }
                    }

                    //Scales handling
                    if (_id_rpmMapPro == null) return OpenResult.Failed;
                    // RPM scales hold one value per map column (GetMapSizeX) for both fuel maps,
                    // bounded by each map's own X-scale limits.
                    var _valueStrings = _id_rpmMapPro.Value.Split(_separators).ToList<string>();
                    // The last argument is false for the RPM and compensation scales and true only
                    // for the load scale below.
                    var _valueList = newSettings.ParseScaleValues(_valueStrings, newFmPro.GetMapSizeX(), newFmPro.GetScaleXMinAllowedValue(), newFmPro.GetScaleXMaxAllowedValue(), false);
                    newFmPro.SetScaleX(_valueList.ToArray(), false);

                    if (_id_rpmMapPlus == null) return OpenResult.Failed;
                    _valueStrings = _id_rpmMapPlus.Value.Split(_separators).ToList<string>();
                    _valueList = newSettings.ParseScaleValues(_valueStrings, newFmPlus.GetMapSizeX(), newFmPlus.GetScaleXMinAllowedValue(), newFmPlus.GetScaleXMaxAllowedValue(), false);
                    newFmPlus.SetScaleX(_valueList.ToArray(), false);

                    if (_id_loadMap == null) return OpenResult.Failed;
                    _valueStrings = _id_loadMap.Value.Split(_separators).ToList<string>();
                    // The load scale length is the Pro map's row count; the Plus map has no load
                    // scale in the file.
                    _valueList = newSettings.ParseScaleValues(_valueStrings, newFmPro.GetMapSizeY(), newFmPro.GetScaleYMinAllowedValue(), newFmPro.GetScaleYMaxAllowedValue(), true);
                    newFmPro.SetScaleY(_valueList.ToArray(), false);

                    //Compression map
                    if (_list_rows_compMap == null) return OpenResult.Failed;
                    // Compensation maps are one-dimensional: exactly one row of Size() values,
                    // indexed by position only, so the row's number attribute is not read.
                    if (_list_rows_compMap.Count() != 1) return OpenResult.Failed;

                    foreach (XElement row in _list_rows_compMap)
                    {
                        var str = row.Value.Split(_separators).ToList<string>();
                        var valueList = newSettings.ParseMapRowValues(str, newCm.Size(), newCm.GetMapMinAllowedValue(), newCm.GetMapMaxAllowedValue());

                        for (int i = 0; i < newCm.Size(); i++)
                        {
                            newCm.SetMapValue(i, valueList.ElementAt(i));
                        }
                    }

                    // The compensation scale has one entry per map value, Size() in both the value
                    // and scale lists.
                    if (_id_values_compMap == null) return OpenResult.Failed;
                    _valueStrings = _id_values_compMap.Value.Split(_separators).ToList<string>();
                    _valueList = newSettings.ParseScaleValues(_valueStrings, newCm.Size(), newCm.GetScaleMinAllowedValue(), newCm.GetScaleMaxAllowedValue(), false);
                    newCm.SetScale(_valueList.ToArray(), false);

                    //Compression map ethanol
                    if (_list_rows_compMapEthanol == null) return OpenResult.Failed;
                    // Same single-row rule as the compensation map, with the ethanol map's own
                    // size and bounds.
                    if (_list_rows_compMapEthanol.Count() != 1) return OpenResult.Failed;

                    foreach (XElement row in _list_rows_compMapEthanol)
                    {
                        var str = row.Value.Split(_separators).ToList<string>();
                        var valueList = newSettings.ParseMapRowValues(str, newCmE.Size(), newCmE.GetMapMinAllowedValue(), newCmE.GetMapMaxAllowedValue());

                        for (int i = 0; i < newCmE.Size(); i++)
                        {
                            newCmE.SetMapValue(i, valueList.ElementAt(i));
                        }
                    }

                    if (_id_values_compMapEthanol == null) return OpenResult.Failed;
                    _valueStrings = _id_values_compMapEthanol.Value.Split(_separators).ToList<string>();
                    _valueList = newSettings.ParseScaleValues(_valueStrings, newCmE.Size(), newCmE.GetScaleMinAllowedValue(), newCmE.GetScaleMaxAllowedValue(), false);
                    newCmE.SetScale(_valueList.ToArray(), false);

                    //Startup map
                    if (_list_rows_startupMap == null) return OpenResult.Failed;
                    // Startup, crank and crank-hold maps all require SIZE_STARTUP_TEMP rows, each
                    // placed by its number attribute like the fuel maps.
                    if (_list_rows_startupMap.Count() != Settings.SIZE_STARTUP_TEMP) return OpenResult.Failed;

                    foreach (XElement row in _list_rows_startupMap)
                    {
                        var str = row.Value.Split(_separators).ToList<string>();
                        var valueList = newSettings.ParseMapRowValues(str, newStMap.GetMapSizeX(), newStMap.GetMapMinAllowedValue(), newStMap.GetMapMaxAllowedValue());

                        Int32 rowInt = newSettings.ParseMapRowNumber(row.FirstAttribute.Value, 0, newStMap.GetMapSizeY() - 1);

                        for (int i = 0; i < newStMap.GetMapSizeX(); i++)
                        {
                            newStMap.SetMapValue(rowInt, i, valueList.ElementAt(i));
                        }
                    }

                    //Start hold times
                    if (_id_startupHoldTimesMap == null) return OpenResult.Failed;

                    var _str = _id_startupHoldTimesMap.Value.Split(_separators).ToList<string>();
                    // Hold times form one flat list with an entry per startup row (GetMapSizeY),
                    // bounded by the startup map's hold limits.
                    _valueList = newSettings.ParseMapRowValues(_str, newStMap.GetMapSizeY(), newStMap.GetStartupHoldMapMinAllowedValue(), newStMap.GetStartupHoldMapMaxAllowedValue());

                    for (int i = 0; i < newStMap.GetMapSizeY(); i++)
                    {
                        newStMap.SetStartupHoldMapValue(i, _valueList.ElementAt(i));
                    }

                    //Start decay times
                    if (_id_startupDecayTimesMap == null) return OpenResult.Failed;

                    _str = _id_startupDecayTimesMap.Value.Split(_separators).ToList<string>();
                    // Decay times follow the same layout as hold times, with the decay limits.
                    _valueList = newSettings.ParseMapRowValues(_str, newStMap.GetMapSizeY(), newStMap.GetStartupDecayMapMinAllowedValue(), newStMap.GetStartupDecayMapMaxAllowedValue());

                    for (int i = 0; i < newStMap.GetMapSizeY(); i++)
                    {
                        newStMap.SetStartupDecayMapValue(i, _valueList.ElementAt(i));
                    }

                    //Cranking map
                    if (_list_rows_crankMap == null) return OpenResult.Failed;
                    // Crank rows use the same count as the startup map.
                    if (_list_rows_crankMap.Count() != Settings.SIZE_STARTUP_TEMP) return OpenResult.Failed;

                    foreach (XElement row in _list_rows_crankMap)
                    {
                        var str = row.Value.Split(_separators).ToList<string>();
                        var valueList = newSettings.ParseMapRowValues(str, newCranking.GetMapSizeX(), newCranking.GetMapMinAllowedValue(), newCranking.GetMapMaxAllowedValue());

                        Int32 rowInt = newSettings.ParseMapRowNumber(row.FirstAttribute.Value, 0, newCranking.GetMapSizeY() - 1);

                        for (int i = 0; i < newCranking.GetMapSizeX(); i++)
                        {
                            newCranking.SetMapValue(rowInt, i, valueList.ElementAt(i));
                        }
                    }

                    //Cranking hold map
                    if (_list_rows_crankHoldMap == null) return OpenResult.Failed;
                    if (_list_rows_crankHoldMap.Count() != Settings.SIZE_STARTUP_TEMP) return OpenResult.Failed;

                    foreach (XElement row in _list_rows_crankHoldMap)
                    {
                        var str = row.Value.Split(_separators).ToList<string>();
                        var valueList = newSettings.ParseMapRowValues(str, newCrankHold.GetMapSizeX(), newCrankHold.GetMapMinAllowedValue(), newCrankHold.GetMapMaxAllowedValue());

                        Int32 rowInt = newSettings.ParseMapRowNumber(row.FirstAttribute.Value, 0, newCrankHold.GetMapSizeY() - 1);

                        for (int i = 0; i < newCrankHold.GetMapSizeX(); i++)
                        {
                            newCrankHold.SetMapValue(rowInt, i, valueList.ElementAt(i));
                        }
                    }

                    //Crank pulses
                    if (_id_crankPulseMap == null) return OpenResult.Failed;

                    _str = _id_crankPulseMap.Value.Split(_separators).ToList<string>();
                    // One crank pulse value per crank map row, within the crank map's pulse
                    // bounds.
                    _valueList = newSettings.ParseMapRowValues(_str, newCranking.GetMapSizeY(), newCranking.GetCrankPulseMapMinAllowedValue(), newCranking.GetCrankPulseMapMaxAllowedValue());

                    for (int i = 0; i < newCranking.GetMapSizeY(); i++)
                    {
                        newCranking.SetCrankPulseMapValue(i, _valueList.ElementAt(i));
                    }

                    //Crank hold pulses
                    if (_id_crankHoldPulseMap == null) return OpenResult.Failed;

                    _str = _id_crankHoldPulseMap.Value.Split(_separators).ToList<string>();
                    // The hold pulses use the same CrankMap pulse-bound getters, called on the
                    // hold map's own instance, which was built with its own limits and default
                    // pulse table.
                    _valueList = newSettings.ParseMapRowValues(_str, newCrankHold.GetMapSizeY(), newCrankHold.GetCrankPulseMapMinAllowedValue(), newCrankHold.GetCrankPulseMapMaxAllowedValue());

                    for (int i = 0; i < newCrankHold.GetMapSizeY(); i++)
                    {
                        newCrankHold.SetCrankPulseMapValue(i, _valueList.ElementAt(i));
                    }

                    //Logging
                    if (_list_dataChannels == null) return OpenResult.Failed;
                    // The save side writes 11 dataChannel entries when the version is not updated
                    // and NUM_DATA_CHANNELS otherwise, so the list length can differ between
                    // files; the version is passed along with it.
                    newSettings.ParseLoggingDataChannels(_list_dataChannels, _version);


                    //Gui Settings
                    //Color settings
                    if (_id_color_map_low_colors == null) return OpenResult.Failed;
                    // Colours are stored as "R,G,B", for example "255,0,0"; ParseColorSetting
                    // receives the split parts and a default colour.
                    _str = _id_color_map_low_colors.Value.Split(_separators).ToList<string>();
                    newSettings.FuelMap_color_low = newSettings.ParseColorSetting(_str, Settings.Default_Color_low_def);

                    if (_id_color_map_mid_colors == null) return OpenResult.Failed;
                    _str = _id_color_map_mid_colors.Value.Split(_separators).ToList<string>();
                    newSettings.FuelMap_color_mid = newSettings.ParseColorSetting(_str, Settings.Default_Color_mid_def);

                    if (_id_color_map_high_colors == null) return OpenResult.Failed;
                    _str = _id_color_map_high_colors.Value.Split(_separators).ToList<string>();
                    newSettings.FuelMap_color_high = newSettings.ParseColorSetting(_str, Settings.Default_Color_high_def);

                    // Gauge colours follow the same "R,G,B" form, each with its own default.
                    if (_id_numbers_colors == null) return OpenResult.Failed;
                    _str = _id_numbers_colors.Value.Split(_separators).ToList<string>();
                    newSettings.Gauge_color_numbers = newSettings.ParseColorSetting(_str, Settings.Default_Color_gauge_numbers);

                    if (_id_units_colors == null) return OpenResult.Failed;
                    _str = _id_units_colors.Value.Split(_separators).ToList<string>();
                    newSettings.Gauge_color_unit = newSettings.ParseColorSetting(_str, Settings.Default_Color_gauge_unit);

                    if (_id_needle_colors == null) return OpenResult.Failed;
                    _str = _id_needle_colors.Value.Split(_separators).ToList<string>();
                    newSettings.Gauge_color_needle = newSettings.ParseColorSetting(_str, Settings.Default_Color_gauge_needle);

                    if (_id_faceEdge_colors == null) return OpenResult.Failed;
                    _str = _id_faceEdge_colors.Value.Split(_separators).ToList<string>();
                    newSettings.Gauge_color_face_edge = newSettings.ParseColorSetting(_str, Settings.Default_Color_gauge_face_edge);

                    if (_id_faceCenter_colors == null) return OpenResult.Failed;
                    _str = _id_faceCenter_colors.Value.Split(_separators).ToList<string>();
                    newSettings.Gauge_color_face_center = newSettings.ParseColorSetting(_str, Settings.Default_Color_gauge_face_center);

                    if (_id_scale_colors == null) return OpenResult.Failed;
                    _str = _id_scale_colors.Value.Split(_separators).ToList<string>();
                    newSettings.Gauge_color_scale = newSettings.ParseColorSetting(_str, Settings.Default_Color_gauge_scale);

                    // Text colours come from the "numbers" container directly under colors, not
                    // from the gauge one.
                    if (_id_text_colors == null) return OpenResult.Failed;
                    _str = _id_text_colors.Value.Split(_separators).ToList<string>();
                    newSettings.Text_color_foreground = newSettings.ParseColorSetting(_str, Settings.Default_Color_text_foreground);

                    if (_id_background_colors == null) return OpenResult.Failed;
                    _str = _id_background_colors.Value.Split(_separators).ToList<string>();
                    newSettings.Text_color_background = newSettings.ParseColorSetting(_str, Settings.Default_Color_text_background);

                    if (_id_active_colors == null) return OpenResult.Failed;
                    _str = _id_active_colors.Value.Split(_separators).ToList<string>();
                    newSettings.IndicatorLight_color_active = newSettings.ParseColorSetting(_str, Settings.Default_Color_indicatorLight_active);

                    if (_id_inactive_colors == null) return OpenResult.Failed;
                    _str = _id_inactive_colors.Value.Split(_separators).ToList<string>();
                    newSettings.IndicatorLight_color_inactive = newSettings.ParseColorSetting(_str, Settings.Default_Color_indicatorLight_inactive);

                    //Map3D settings
                    if (_id_3dMap_autoscale == null || _id_3dMap_axisTitles == null || _id_3dMap_wireframeOnly == null || _id_3dMap_simpleShading == null)
                        return OpenResult.Failed;
                    // FileSaveProcedure writes these flags as "1" or "0"; ParseBoolSetting
                    // receives each with its default.
                    newSettings.Map3D_autoscale = newSettings.ParseBoolSetting(_id_3dMap_autoscale.Value, Settings.Default_Map3D_autoscale);
                    newSettings.Map3D_axisTitles = newSettings.ParseBoolSetting(_id_3dMap_axisTitles.Value, Settings.Default_Map3D_axisTitles);
                    newSettings.Map3D_wireframeOnly = newSettings.ParseBoolSetting(_id_3dMap_wireframeOnly.Value, Settings.Default_Map3D_wireframeOnly);
                    newSettings.Map3D_simpleShading = newSettings.ParseBoolSetting(_id_3dMap_simpleShading.Value, Settings.Default_Map3D_simpleShading);

                    //Data visual slots
                    if (_list_dataVisualSlots == null) return OpenResult.Failed;
                    // The slot count must equal NUM_DATA_VISUAL_SLOTS exactly, and the commit
                    // phase indexes seven slots from the parsed result.
                    if (_list_dataVisualSlots.Count() != Settings.NUM_DATA_VISUAL_SLOTS) return OpenResult.Failed;
                    newSettings.ParseDataVisualSlot(_list_dataVisualSlots);

                    // Information comes here
                    if (_id_car_make == null || _id_car_model == null || _id_car_year == null ||
                        _id_car_engine == null || _id_car_info == null || _id_car_used_fuel == null ||
                        _id_author == null || _id_company == null) return OpenResult.Failed;

                    // Information strings are taken verbatim without any parsing; an empty element
                    // gives an empty string.
                    newSettings.CarMake = _id_car_make.Value;
                    newSettings.CarModel = _id_car_model.Value;
                    newSettings.CarYear = _id_car_year.Value;
                    newSettings.CarEngine = _id_car_engine.Value;
                    newSettings.CarInfo = _id_car_info.Value;
                    newSettings.CarUsedFuel = _id_car_used_fuel.Value;
                    newSettings.Author = _id_author.Value;
                    newSettings.Company = _id_company.Value;

                    //RpmMode
                    if (_id_rpmMode == null) return OpenResult.Failed; //value added to v1.05 file format
                    // rpmMode is required for every accepted file, so a 1.03 or 1.04 file without
                    // it, or a "1.00" file without it, fails here.
                    newSettings.RPM_mode = newSettings.ParseRpmMode(_id_rpmMode.Value, Settings.Default_RPM_mode);

                    // Up to this point nothing on the handler or the form has changed; every
                    // return above left the current project as it was.
                    newSettings.DeviceId = _device; //device id ok, store it
                }
                catch
                {
                    // Every exception from parsing ends the same way as a missing element, with no
                    // message box.
                    return OpenResult.Failed;
                }
            }

            // Commit phase: no step below returns Failed, and the file's location and version
            // become the handler's state.
            _existingFile = true;
            _edited = false;
            _tunesFolder = Path.GetDirectoryName(_parent.openFileDialog_tune.FileName);
            // SafeFileName is the name without its folder, so combining it with the directory
            // rebuilds the selected path.
            _filename = _parent.openFileDialog_tune.SafeFileName;
            _fullFilename = Path.Combine(_tunesFolder, _filename);
            // Keeps the file's version, e.g. "1.04", so the next save asks whether to move to
            // SW_VERSION.
            _activeTuneVersion = _version;

            // A new Settings object built from the staged one replaces the form's; code that kept
            // a reference to the previous Settings object keeps its values.
            _parent.Settings = new Settings(_parent, newSettings);

            // Values are copied into the existing map objects rather than swapping the objects, so
            // anything holding FuelMapPro or the other map references sees the loaded data.
            for (int x = 0; x < newFmPro.GetMapSizeX(); x++)
            {
                for (int y = 0; y < newFmPro.GetMapSizeY(); y++)
                {
                    _parent.FuelMapPro.SetMapValue(y, x, newFmPro.GetMapValue(y, x));
                }
            }

            // The Plus map's single row is index 0.
            for (int x = 0; x < newFmPlus.GetMapSizeX(); x++)
            {
                _parent.FuelMapPlus.SetMapValue(0, x, newFmPlus.GetMapValue(0, x));
            }

            // Scale arrays are sized from the same Settings constants the staging maps were built
            // with, so their lengths match the staging scales.
            int[] _scaleXvaluesPro = new int[Settings.SIZE_MAP_RPM];
            for (int i = 0; i < Settings.SIZE_MAP_RPM; i++)
            {
                _scaleXvaluesPro[i] = newFmPro.GetScaleXRawValue(i);
            }

            _parent.FuelMapPro.SetScaleX(_scaleXvaluesPro, false);

            int[] _scaleXvaluesPlus = new int[Settings.SIZE_MAP_RPM];
            for (int i = 0; i < Settings.SIZE_MAP_RPM; i++)
            {
                _scaleXvaluesPlus[i] = newFmPlus.GetScaleXRawValue(i);
            }

            _parent.FuelMapPlus.SetScaleX(_scaleXvaluesPlus, false);

            int[] _scaleYvalues = new int[Settings.SIZE_MAP_LOAD];
            for (int i = 0; i < Settings.SIZE_MAP_LOAD; i++)
            {
                _scaleYvalues[i] = newFmPro.GetScaleYRawValue(i);
            }

            _parent.FuelMapPro.SetScaleY(_scaleYvalues, false);

            // Compensation values and scales are copied through the live maps' setters, using the
            // SIZE_COMP constants as lengths.
            for (int i = 0; i < Settings.SIZE_COMP_SCALE; i++)
            {
                _parent.CompMap.SetMapValue(i, newCm.GetMapValue(i));
            }

            int[] _cmScaleValues = new int[Settings.SIZE_COMP_SCALE];
            for (int i = 0; i < Settings.SIZE_COMP_SCALE; i++)
            {
                _cmScaleValues[i] = newCm.GetScaleRawValue(i);
            }

            _parent.CompMap.SetScale(_cmScaleValues, false);

            for (int i = 0; i < Settings.SIZE_COMP_ETHANOL_SCALE; i++)
            {
                _parent.CompMapEthanol.SetMapValue(i, newCmE.GetMapValue(i));
            }

            int[] _cmScaleValuesEthanol = new int[Settings.SIZE_COMP_ETHANOL_SCALE];
            for (int i = 0; i < Settings.SIZE_COMP_ETHANOL_SCALE; i++)
            {
                _cmScaleValuesEthanol[i] = newCmE.GetScaleRawValue(i);
            }

            _parent.CompMapEthanol.SetScale(_cmScaleValuesEthanol, false);

            // Startup values, hold times and decay times are copied in three separate passes; the
            // crank maps follow the same pattern below.
            for (int x = 0; x < newStMap.GetMapSizeX(); x++)
            {
                for (int y = 0; y < newStMap.GetMapSizeY(); y++)
                {
                    _parent.StartupMap.SetMapValue(y, x, newStMap.GetMapValue(y, x));
                }
            }

            for (int i = 0; i < newStMap.GetMapSizeY(); i++)
            {
                _parent.StartupMap.SetStartupHoldMapValue(i, newStMap.GetStartupHoldMapValue(i));
            }

            for (int i = 0; i < newStMap.GetMapSizeY(); i++)
            {
                _parent.StartupMap.SetStartupDecayMapValue(i, newStMap.GetStartupDecayMapValue(i));
            }

            for (int x = 0; x < newCranking.GetMapSizeX(); x++)
            {
                for (int y = 0; y < newCranking.GetMapSizeY(); y++)
                {
                    _parent.CrankMap.SetMapValue(y, x, newCranking.GetMapValue(y, x));
                }
            }

            for (int x = 0; x < newCrankHold.GetMapSizeX(); x++)
            {
                for (int y = 0; y < newCrankHold.GetMapSizeY(); y++)
                {
                    _parent.CrankHoldMap.SetMapValue(y, x, newCrankHold.GetMapValue(y, x));
                }
            }

            // Pulse tables are copied after the crank map values, one per row of each crank map.
            for (int i = 0; i < newCranking.GetMapSizeY(); i++)
            {
                _parent.CrankMap.SetCrankPulseMapValue(i, newCranking.GetCrankPulseMapValue(i));
            }

            for (int i = 0; i < newCrankHold.GetMapSizeY(); i++)
            {
                _parent.CrankHoldMap.SetCrankPulseMapValue(i, newCrankHold.GetCrankPulseMapValue(i));
            }

            // Sensors are set after the new Settings is in place, with the objects resolved during
            // parsing, which may be null.
            _parent.AnalogInputs[0].SetSensor(newSensor1);
            _parent.AnalogInputs[1].SetSensor(newSensor2);

            // Slots are bound by the channel indices from the parsed Settings; they were validated
            // only as far as ParseDataVisualSlot checks them, and an out-of-range index would
            // throw here, outside the try.
            _parent.DataVisualSlots[0].SetDataChannel(_parent.DataChannels[newSettings.DataVisualSlot_DataChannels[0]]);
            _parent.DataVisualSlots[1].SetDataChannel(_parent.DataChannels[newSettings.DataVisualSlot_DataChannels[1]]);
            _parent.DataVisualSlots[2].SetDataChannel(_parent.DataChannels[newSettings.DataVisualSlot_DataChannels[2]]);
            _parent.DataVisualSlots[3].SetDataChannel(_parent.DataChannels[newSettings.DataVisualSlot_DataChannels[3]]);
            _parent.DataVisualSlots[4].SetDataChannel(_parent.DataChannels[newSettings.DataVisualSlot_DataChannels[4]]);
            _parent.DataVisualSlots[5].SetDataChannel(_parent.DataChannels[newSettings.DataVisualSlot_DataChannels[5]]);
            _parent.DataVisualSlots[6].SetDataChannel(_parent.DataChannels[newSettings.DataVisualSlot_DataChannels[6]]);

            // Same two gauge refreshes as NewTune, after the sensors change.
            _parent.DataChannels[1].GetGauge().RefreshGaugeLimits();
            _parent.DataChannels[2].GetGauge().RefreshGaugeLimits();

            // Title now shows the opened file's name without the edit mark.
            _parent.Text = GetMainFormTitle();

            return OpenResult.Success;
        }

        /// <summary>
        /// Marks unsaved changes and refreshes the title through Invoke, so it may be called from a
        /// non-UI thread; Invoke blocks the caller until the UI thread has run the update. Before
        /// the form's handle exists only the flag is set, and the next title refresh shows the
        /// mark.
        /// </summary>
        public void SetEdited()
        {
            _edited = true;  
            if (_parent.IsHandleCreated)
            {
                _parent.Invoke(new EventHandler(delegate { //Cross-thread operation protection
                    _parent.Text = GetMainFormTitle(); //Update form title when setting project as edited
                }));
            }
        }

        /// <summary>
        /// Read by callers to decide whether there are unsaved edits.
        /// </summary>
        public bool IsEdited()
        {
            return _edited;
        }

        /// <summary>
        /// Name only, without folder, e.g. "Untitled.efp" for a new project.
        /// </summary>
        public string GetFilename()
        {
            return _filename;
        }

        /// <summary>
        /// Builds the whole XML tree from the form's live state and writes it to _fullFilename with
        /// a single Save call. Returns false only when the version prompt is cancelled; exceptions
        /// from Save go to the caller.
        /// </summary>
        private bool FileSaveProcedure()
        {
            // Stays true, and the current layout is written, when the project already has
            // SW_VERSION or the user answers Yes.
            bool _updateVersion = true; //default true

            // Prompts only when the project's version differs from the program's, e.g. a 1.04 file
            // in a 1.06 build. Yes writes the current layout, No keeps the older layout, Cancel
            // returns false before anything is written.
            if (_activeTuneVersion != _parent.SW_VERSION)
            {
                DialogResult result = MessageBox.Show("Update project file version?" + Environment.NewLine +
                                "Current version: " + _activeTuneVersion + Environment.NewLine +
                                "New version: " + _parent.SW_VERSION + Environment.NewLine +
                                "Updating version is highly recommended!" + Environment.NewLine +
                                "If version is not updated, some settings will not be saved.", "Version confirmation", MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.No) _updateVersion = false;
                else if (result == DialogResult.Cancel) return false;
            }

            //File creation zone
            XElement _tune = new XElement("tune");
            
            // Without a version element, OpenTune reads the saved file back as version "1.00".
            XElement _version = new XElement("version");
            if (_updateVersion) //allow version updating?
            {
                _version.SetValue(_parent.SW_VERSION);
                _tune.Add(_version);
                // After an upgrade, later saves in this session match SW_VERSION and skip the
                // prompt.
                _activeTuneVersion = _parent.SW_VERSION;
            }

            if (_updateVersion) //allow device id adding? unknowns from 1.00->1.05 (1.05 removed all unknowns already)
            {
                // The default device id is never written: it is replaced by EFLEXPRO_GEN1, the
                // same id OpenTune assumes for "1.00" files without a deviceId.
                int _deviceId = _parent.Settings.DeviceId;
                if (_deviceId == Settings.Default_DeviceId) _deviceId = alleTix.EFLEXPRO_GEN1; 
                XElement _id_device = new XElement("deviceId");
                _id_device.SetValue(_deviceId);
                _tune.Add(_id_device);
            }
            
            // Sections are written in the order information, maps, scales, analogInputs, advanced,
            // sensors, logging, guiSettings, rpmMode; OpenTune finds them by name, so the order
            // does not matter for reading.
            XElement _id_information = new XElement("information");
            _tune.Add(_id_information);

            XElement _id_car_make = new XElement("carMake");
            _id_car_make.SetValue(_parent.Settings.CarMake);
            _id_information.Add(_id_car_make);

            XElement _id_car_model = new XElement("carModel");
            _id_car_model.SetValue(_parent.Settings.CarModel);
            _id_information.Add(_id_car_model);

            XElement _id_car_year = new XElement("carYear");
            _id_car_year.SetValue(_parent.Settings.CarYear);
            _id_information.Add(_id_car_year);

            XElement _id_car_engine = new XElement("carEngine");
            _id_car_engine.SetValue(_parent.Settings.CarEngine);
            _id_information.Add(_id_car_engine);

            XElement _id_car_info = new XElement("carInfo");
            _id_car_info.Add(_parent.Settings.CarInfo);
            _id_information.Add(_id_car_info);

            XElement _id_car_used_fuel = new XElement("carUsedFuel");
            _id_car_used_fuel.SetValue(_parent.Settings.CarUsedFuel);
            _id_information.Add(_id_car_used_fuel);

            XElement _id_author = new XElement("author");
            _id_author.SetValue(_parent.Settings.Author);
            _id_information.Add(_id_author);

            XElement _id_company = new XElement("company");
            _id_company.SetValue(_parent.Settings.Company);
            _id_information.Add(_id_company);

            XElement _id_maps = new XElement("maps");
            _tune.Add(_id_maps);

            XElement _id_fuelMapPro = new XElement("fuelMapPro");
            _id_maps.Add(_id_fuelMapPro);

            XElement _id_fuelMapPlus = new XElement("fuelMapPlus");
            _id_maps.Add(_id_fuelMapPlus);

            // Rows are numbered from 1 in the number attribute and hold comma-joined values in
            // column order; e.g. row 0 with values 10, 20, 30 becomes <row
            // number="1">10,20,30</row>.
            for (int y = 0; y < _parent.FuelMapPro.GetMapSizeY(); y++)
            {
                var _row = new XElement("row");
                _row.SetAttributeValue("number", (y + 1).ToString());

                List<int> _values = new List<int>();

                for (int x = 0; x < _parent.FuelMapPro.GetMapSizeX(); x++)
                {
                    _values.Add(_parent.FuelMapPro.GetMapValue(y, x));
                }

                _row.SetValue(string.Join(",", _values.ToArray()));
                _id_fuelMapPro.Add(_row);
            }

            // The Plus map writes its single row as number "1".
            for (int y = 0; y < _parent.FuelMapPlus.GetMapSizeY(); y++)
            {
                var _row = new XElement("row");
                _row.SetAttributeValue("number", (y + 1).ToString());

                List<int> _values = new List<int>();

                for (int x = 0; x < _parent.FuelMapPlus.GetMapSizeX(); x++)
                {
                    _values.Add(_parent.FuelMapPlus.GetMapValue(y, x));
                }

                _row.SetValue(string.Join(",", _values.ToArray()));
                _id_fuelMapPlus.Add(_row);
            }

            // Each compensation map writes one row numbered "1", matching the single-row check on
            // load.
            XElement _id_compMap = new XElement("compMap");
            _id_maps.Add(_id_compMap);

            var _rowCm = new XElement("row");
            _rowCm.SetAttributeValue("number", (1).ToString());

            List<int> _valuesCm = new List<int>();
            for (int i = 0; i < _parent.CompMap.Size(); i++)
            {
                _valuesCm.Add(_parent.CompMap.GetMapValue(i));
            }

            _rowCm.SetValue(string.Join(",", _valuesCm.ToArray()));
            _id_compMap.Add(_rowCm);

            XElement _id_compMapEthanol = new XElement("compMapEthanol");
            _id_maps.Add(_id_compMapEthanol);

            var _rowCmE = new XElement("row");
            _rowCmE.SetAttributeValue("number", (1).ToString());

            List<int> _valuesCmE = new List<int>();
            for (int i = 0; i < _parent.CompMapEthanol.Size(); i++)
            {
                _valuesCmE.Add(_parent.CompMapEthanol.GetMapValue(i));
            }

            _rowCmE.SetValue(string.Join(",", _valuesCmE.ToArray()));
            _id_compMapEthanol.Add(_rowCmE);

            XElement _id_startupMap = new XElement("startupMap");
            _id_maps.Add(_id_startupMap);

            for (int y = 0; y < _parent.StartupMap.GetMapSizeY(); y++)
            {
                var _row = new XElement("row");
                _row.SetAttributeValue("number", (y + 1).ToString());

                List<int> _values = new List<int>();

                for (int x = 0; x < _parent.StartupMap.GetMapSizeX(); x++)
                {
                    _values.Add(_parent.StartupMap.GetMapValue(y, x));
                }

                _row.SetValue(string.Join(",", _values.ToArray()));
                _id_startupMap.Add(_row);
            }

            // Hold and decay times are written as flat lists with one entry per startup row, not
            // as row elements.
            XElement _id_startupHoldTimesMap = new XElement("startupHoldTimesMap");
            List<int> _valuesStartHold = new List<int>();

            for (int i = 0; i < _parent.StartupMap.GetMapSizeY(); i++)
            {
                _valuesStartHold.Add(_parent.StartupMap.GetStartupHoldMapValue(i));
            }

            _id_startupHoldTimesMap.SetValue(string.Join(",", _valuesStartHold.ToArray()));
            _id_maps.Add(_id_startupHoldTimesMap);

            XElement _id_startupDecayTimesMap = new XElement("startupDecayTimesMap");
            List<int> _valuesStartDecay = new List<int>();

            for (int i = 0; i < _parent.StartupMap.GetMapSizeY(); i++)
            {
                _valuesStartDecay.Add(_parent.StartupMap.GetStartupDecayMapValue(i));
            }

            _id_startupDecayTimesMap.SetValue(string.Join(",", _valuesStartDecay.ToArray()));
            _id_maps.Add(_id_startupDecayTimesMap);

            // Crank and crank-hold maps use the same numbered-row layout as the startup map.
            XElement _id_crankMap = new XElement("crankMap");
            _id_maps.Add(_id_crankMap);

            for (int y = 0; y < _parent.CrankMap.GetMapSizeY(); y++)
            {
                var _row = new XElement("row");
                _row.SetAttributeValue("number", (y + 1).ToString());

                List<int> _values = new List<int>();
                for (int x = 0; x < _parent.CrankMap.GetMapSizeX(); x++)
                {
                    _values.Add(_parent.CrankMap.GetMapValue(y, x));
                }

                _row.SetValue(string.Join(",", _values.ToArray()));
                _id_crankMap.Add(_row);
            }

            XElement _id_crankHoldMap = new XElement("crankHoldMap");
            _id_maps.Add(_id_crankHoldMap);

            for (int y = 0; y < _parent.CrankHoldMap.GetMapSizeY(); y++)
            {
                var _row = new XElement("row");
                _row.SetAttributeValue("number", (y + 1).ToString());

                List<int> _values = new List<int>();
                for (int x = 0; x < _parent.CrankHoldMap.GetMapSizeX(); x++)
                {
                    _values.Add(_parent.CrankHoldMap.GetMapValue(y, x));
                }

                _row.SetValue(string.Join(",", _values.ToArray()));
                _id_crankHoldMap.Add(_row);
            }

            // Pulse tables are flat lists with one entry per row of their crank map.
            XElement _id_crankPulseMap = new XElement("crankPulseMap");
            List<int> _valuesCpm = new List<int>();

            for (int i = 0; i < _parent.CrankMap.GetMapSizeY(); i++)
            {
                _valuesCpm.Add(_parent.CrankMap.GetCrankPulseMapValue(i));
            }

            _id_crankPulseMap.SetValue(string.Join(",", _valuesCpm.ToArray()));
            _id_maps.Add(_id_crankPulseMap);

            XElement _id_crankHoldPulseMap = new XElement("crankHoldPulseMap");
            List<int> _valuesHcpm = new List<int>();

            for (int i = 0; i < _parent.CrankHoldMap.GetMapSizeY(); i++)
            {
                _valuesHcpm.Add(_parent.CrankHoldMap.GetCrankPulseMapValue(i));
            }

            _id_crankHoldPulseMap.SetValue(string.Join(",", _valuesHcpm.ToArray()));
            _id_maps.Add(_id_crankHoldPulseMap);

            // Scales
            XElement _id_scales = new XElement("scales");
            _tune.Add(_id_scales);

            // Scales are written as raw values, the same raw values OpenTune copies back through
            // GetScaleXRawValue and GetScaleYRawValue.
            XElement _rpmMapPro = new XElement("fuelMapProRpm");
            List<int> _valuesScalesPro = new List<int>();

            for (int x = 0; x < _parent.FuelMapPro.GetMapSizeX(); x++)
            {
                _valuesScalesPro.Add(_parent.FuelMapPro.GetScaleXRawValue(x));
            }

            _rpmMapPro.SetValue(string.Join(",", _valuesScalesPro.ToArray()));
            _id_scales.Add(_rpmMapPro);

            XElement _rpmMapPlus = new XElement("fuelMapPlusRpm");
            List<int> _valuesScalesPlus = new List<int>();

            for (int x = 0; x < _parent.FuelMapPlus.GetMapSizeX(); x++)
            {
                _valuesScalesPlus.Add(_parent.FuelMapPlus.GetScaleXRawValue(x));
            }

            _rpmMapPlus.SetValue(string.Join(",", _valuesScalesPlus.ToArray()));
            _id_scales.Add(_rpmMapPlus);

            // Only the Pro map's load scale is written; its length is the Pro map's row count.
            XElement _loadMap = new XElement("fuelMapLoad");
            List<int> _valuesScalesLoad = new List<int>();

            for (int y = 0; y < _parent.FuelMapPro.GetMapSizeY(); y++)
            {
                _valuesScalesLoad.Add(_parent.FuelMapPro.GetScaleYRawValue(y));
            }

            _loadMap.SetValue(string.Join(",", _valuesScalesLoad.ToArray()));
            _id_scales.Add(_loadMap);

            XElement _values_compMap = new XElement("compMap");
            List<int> _valuesScalesCm = new List<int>();

            for (int i = 0; i < _parent.CompMap.Size(); i++)
            {
                _valuesScalesCm.Add(_parent.CompMap.GetScaleRawValue(i));
            }

            _values_compMap.SetValue(string.Join(",", _valuesScalesCm.ToArray()));
            _id_scales.Add(_values_compMap);

            XElement _values_compMapEthanol = new XElement("compMapEthanol");
            List<int> _valuesScalesCmE = new List<int>();

            for (int i = 0; i < _parent.CompMapEthanol.Size(); i++)
            {
                _valuesScalesCmE.Add(_parent.CompMapEthanol.GetScaleRawValue(i));
            }

            _values_compMapEthanol.SetValue(string.Join(",", _valuesScalesCmE.ToArray()));
            _id_scales.Add(_values_compMapEthanol);

            XElement _id_analogInputs = new XElement("analogInputs");
            _tune.Add(_id_analogInputs);

            // The input ids and dead time are written through ToString and read back by their
            // Settings parse helpers.
            XElement _id_fuelMap = new XElement("fuelMap");
            _id_fuelMap.SetValue(_parent.Settings.FuelMap_analogInput_id.ToString());
            _id_analogInputs.Add(_id_fuelMap);

            XElement _id_compInput = new XElement("compMap");
            _id_compInput.SetValue(_parent.Settings.CompMap_analogInput_id.ToString());
            _id_analogInputs.Add(_id_compInput);

            XElement _id_advanced = new XElement("advanced");
            _tune.Add(_id_advanced);

            XElement _id_injectorDeadTime = new XElement("injectorDeadTime");
            _id_injectorDeadTime.SetValue(_parent.Settings.Injector_dead_time_adjust.ToString());
            _id_advanced.Add(_id_injectorDeadTime);

            XElement _id_sensors = new XElement("sensors");
            _tune.Add(_id_sensors);

            // Sensor filenames are written as stored in Settings; OpenTune resolves them against
            // the form's sensor list.
            XElement _id_analog_in1 = new XElement("analogInput1");
            _id_analog_in1.SetValue(_parent.Settings.Analog_in_1_sensor_filename);
            _id_sensors.Add(_id_analog_in1);

            XElement _id_analog_in2 = new XElement("analogInput2");
            _id_analog_in2.SetValue(_parent.Settings.Analog_in_2_sensor_filename);
            _id_sensors.Add(_id_analog_in2);

            var _logging = new XElement("logging");
            _tune.Add(_logging);
            // When the version is not updated, only channels 0 to 10 (11 entries) are written;
            // otherwise NUM_DATA_CHANNELS entries, so Logging_DataChannels must hold at least that
            // many flags.
            int _loggingChannels = _updateVersion ? Settings.NUM_DATA_CHANNELS : 11; //handle old v1.00-1.05 data channel amount
            for (int i = 0; i < _loggingChannels; i++)
            {
                var _dataChannel = new XElement("dataChannel");
                _dataChannel.SetAttributeValue("id", i.ToString());
                string _valueStr = "0";
                // Each channel flag is written as "1" or "0".
                if (_parent.Settings.Logging_DataChannels[i]) _valueStr = "1";
                _dataChannel.SetValue(_valueStr);
                _logging.Add(_dataChannel);
            }

            XElement _guiSettings = new XElement("guiSettings");
            _tune.Add(_guiSettings);

            XElement _idColors = new XElement("colors");
            _guiSettings.Add(_idColors);

            XElement _mapColors = new XElement("maps");
            _idColors.Add(_mapColors);

            XElement _colorMapLow = new XElement("low");
            // Colours are saved as R,G,B only, dropping alpha; e.g. pure red is written as
            // "255,0,0", the form ParseColorSetting reads back.
            Color _colors = _parent.Settings.FuelMap_color_low;
            _colorMapLow.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _mapColors.Add(_colorMapLow);

            XElement _colorMapMed = new XElement("medium");
            _colors = _parent.Settings.FuelMap_color_mid;
            _colorMapMed.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _mapColors.Add(_colorMapMed);

            XElement _colorMapHigh = new XElement("high");
            _colors = _parent.Settings.FuelMap_color_high;
            _colorMapHigh.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _mapColors.Add(_colorMapHigh);

            XElement _gaugeColors = new XElement("gauges");
            _idColors.Add(_gaugeColors);

            XElement _colorGaugeNumbers = new XElement("numbers");
            _colors = _parent.Settings.Gauge_color_numbers;
            _colorGaugeNumbers.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _gaugeColors.Add(_colorGaugeNumbers);

            XElement _colorGaugeUnit = new XElement("unit");
            _colors = _parent.Settings.Gauge_color_unit;
            _colorGaugeUnit.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _gaugeColors.Add(_colorGaugeUnit);

            XElement _colorGaugeNeedle = new XElement("needle");
            _colors = _parent.Settings.Gauge_color_needle;
            _colorGaugeNeedle.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _gaugeColors.Add(_colorGaugeNeedle);

            XElement _colorGaugeFaceEdge = new XElement("faceEdge");
            _colors = _parent.Settings.Gauge_color_face_edge;
            _colorGaugeFaceEdge.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _gaugeColors.Add(_colorGaugeFaceEdge);

            XElement _colorGaugeFaceCenter = new XElement("faceCenter");
            _colors = _parent.Settings.Gauge_color_face_center;
            _colorGaugeFaceCenter.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _gaugeColors.Add(_colorGaugeFaceCenter);

            XElement _colorGaugeScale = new XElement("scale");
            _colors = _parent.Settings.Gauge_color_scale;
            _colorGaugeScale.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _gaugeColors.Add(_colorGaugeScale);

            XElement _numberColors = new XElement("numbers");
            _idColors.Add(_numberColors);

            XElement _colorNumberFg = new XElement("text");
            _colors = _parent.Settings.Text_color_foreground;
            _colorNumberFg.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _numberColors.Add(_colorNumberFg);

            XElement _colorNumberBg = new XElement("background");
            _colors = _parent.Settings.Text_color_background;
            _colorNumberBg.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _numberColors.Add(_colorNumberBg);

            XElement _indicatorLightColors = new XElement("indicatorLights");
            _idColors.Add(_indicatorLightColors);

            XElement _colorIndicatorLightActive = new XElement("active");
            _colors = _parent.Settings.IndicatorLight_color_active;
            _colorIndicatorLightActive.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _indicatorLightColors.Add(_colorIndicatorLightActive);

            XElement _colorIndicatorLightInactive = new XElement("inactive");
            _colors = _parent.Settings.IndicatorLight_color_inactive;
            _colorIndicatorLightInactive.SetValue(_colors.R.ToString() + "," + _colors.G.ToString() + "," + _colors.B.ToString());
            _indicatorLightColors.Add(_colorIndicatorLightInactive);

            XElement _id_map3D = new XElement("map3D");
            _guiSettings.Add(_id_map3D);

            XElement _id_map3dAutoscale = new XElement("autoScale");
            // Flags are written as "1" or "0", the form ParseBoolSetting reads back.
            string _value = _parent.Settings.Map3D_autoscale ? "1" : "0";
            _id_map3dAutoscale.SetValue(_value);
            _id_map3D.Add(_id_map3dAutoscale);

            XElement _id_map3dAxisTitles = new XElement("axisTitles");
            _value = _parent.Settings.Map3D_axisTitles ? "1" : "0";
            _id_map3dAxisTitles.SetValue(_value);
            _id_map3D.Add(_id_map3dAxisTitles);

            XElement _id_map3dWireframeOnly = new XElement("wireframeOnly");
            _value = _parent.Settings.Map3D_wireframeOnly ? "1" : "0";
            _id_map3dWireframeOnly.SetValue(_value);
            _id_map3D.Add(_id_map3dWireframeOnly);

            XElement _id_map3dSimpleShading = new XElement("simpleShading");
            _value = _parent.Settings.Map3D_simpleShading ? "1" : "0";
            _id_map3dSimpleShading.SetValue(_value);
            _id_map3D.Add(_id_map3dSimpleShading);

            XElement _id_visualSlots = new XElement("visualSlotDataChannels");
            _guiSettings.Add(_id_visualSlots);

            for (int i = 0; i < Settings.NUM_DATA_VISUAL_SLOTS; i++)
            {
                XElement _slot = new XElement("slot");
                // Slot ids start at 1 in the file, while the Settings array is indexed from 0.
                _slot.SetAttributeValue("id", (i + 1).ToString());

                int _slotValueInt = _parent.Settings.DataVisualSlot_DataChannels[i];

                if (_updateVersion) _slot.SetValue(_slotValueInt.ToString());
                else
                {
                    // Only when the file stays at "1.00": a slot pointing at channel 11 or above,
                    // beyond that file's 11 channels, is written as 0. Example: slot value 14 is
                    // written "0", 7 stays "7"; the in-memory setting is not changed.
                    if (_activeTuneVersion == "1.00" && _slotValueInt > 10) _slotValueInt = 0; //change incompatible data channel slots back to default==0 on old file saving
                    _slot.SetValue(_slotValueInt.ToString());
                }
                
                _id_visualSlots.Add(_slot);
            }

            XElement _rpmMode = new XElement("rpmMode"); //value added to v1.05 file format
            // Written for every save, whether or not the version was updated.
            _rpmMode.Value = _parent.Settings.RPM_mode.ToString();
            _tune.Add(_rpmMode);


            // XElement.Save creates or overwrites the file at this path; the version change above
            // is already in _activeTuneVersion even if this call throws.
            _tune.Save(_fullFilename);
            return true;
        }

        /// <summary>
        /// Builds the window title from the file name, a "*" when there are unsaved edits, and a
        /// fixed suffix; e.g. an edited new project gives "Untitled.efp* - " followed by the
        /// suffix.
        /// </summary>
        public string GetMainFormTitle()
        {
            //Define format used in whole program
            string _editedMark = "";
            if (_edited) _editedMark = "*";

            return String.Format("{0}{1} - lanvaNia", _filename, _editedMark);
        }
    }
}
