// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException),
// written for MapInterface's scale editors.

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class LabelStyle
    {
        public double Interval { get; set; } = double.NaN;

        public double IntervalOffset { get; set; }

        public bool IsEndLabelVisible { get; set; } = true;
    }
}
