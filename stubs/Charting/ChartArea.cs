// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException),
// written for MapInterface's scale editors.

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public string Name { get; set; } = string.Empty;

        public Color BackColor { get; set; } = Color.Empty;

        public Axis AxisX { get; set; } = new Axis();

        public Axis AxisY { get; set; } = new Axis();

        public ElementPosition Position { get; set; } = new ElementPosition();
    }
}
