// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException),
// written for MapInterface's scale editors.

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;

        public double Maximum { get; set; } = double.NaN;

        public double Interval { get; set; } = double.NaN;

        public double Crossing { get; set; } = double.NaN;

        public bool IsReversed { get; set; }

        public bool IsLabelAutoFit { get; set; } = true;

        public string Title { get; set; } = string.Empty;

        public TextOrientation TextOrientation { get; set; }

        public LabelStyle LabelStyle { get; set; } = new LabelStyle();

        public Grid MajorGrid { get; set; } = new Grid();
    }
}
