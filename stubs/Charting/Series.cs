// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException),
// written for MapInterface's scale editors.

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string Name { get; set; } = string.Empty;

        public string ChartArea { get; set; } = string.Empty;

        /// <summary>
        /// This defaults to Line, the first member here; the library's Series defaults to Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; }

        public Color Color { get; set; } = Color.Empty;

        public Color BorderColor { get; set; } = Color.Empty;

        public int BorderWidth { get; set; } = 1;

        public ChartValueType XValueType { get; set; }

        public ChartValueType YValueType { get; set; }

        public DataPointCollection Points { get; }

        internal Chart Chart { get; set; }
    }
}
