/*
 * Holds in-memory user settings: temperature unit, log filter and link toggles, and scatter plot
 * axis choices.
 */
namespace MapInterface.Classes
{
    public class SettingsRuntime
    {
        public bool UseCelsius { get; set; } = true;
        public bool Log_filterLines { get; set; }
        public bool Log_filterScatter { get; set; }
        public bool Log_linkScatterToLogView { get; set; }
        public bool Log_linkScatterToLogViewLocked { get; set; }
        /// <summary>
        /// Each scatter axis defaults to the full 0 to 255 range; x, y and z start on data channels
        /// 0, 1 and 7.
        /// </summary>
        public int ScatterPlot_x_axis_dataChannel { get; set; } = 0;
        public int ScatterPlot_x_axis_min { get; set; } = 0;
        public int ScatterPlot_x_axis_max { get; set; } = 255;
        public int ScatterPlot_y_axis_dataChannel { get; set; } = 1;
        public int ScatterPlot_y_axis_min { get; set; } = 0;
        public int ScatterPlot_y_axis_max { get; set; } = 255;
        public int ScatterPlot_z_axis_dataChannel { get; set; } = 7;
        public int ScatterPlot_z_axis_min { get; set; } = 0;
        public int ScatterPlot_z_axis_max { get; set; } = 255;
    }
}
