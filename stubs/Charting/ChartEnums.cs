// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException),
// written for MapInterface's scale editors.

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line,
        Bar
    }

    public enum ChartValueType
    {
        Auto,
        Int32
    }

    public enum TextOrientation
    {
        Auto,
        Rotated270
    }
}
