// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException),
// written for MapInterface's scale editors.

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }

        public double[] YValues { get; set; }

        public bool IsValueShownAsLabel { get; set; }
    }
}
