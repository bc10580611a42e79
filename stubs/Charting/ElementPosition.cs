// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException),
// written for MapInterface's scale editors.

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;

        public float Width { get; set; } = 100f;

        public float Height { get; set; } = 100f;
    }
}
