// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException),
// written for MapInterface's scale editors.

using System.Collections;
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPointCollection : IEnumerable<DataPoint>
    {
        private readonly List<DataPoint> _points = new List<DataPoint>();
        private readonly Series _owner;

        internal DataPointCollection(Series owner)
        {
            _owner = owner;
        }

        public int Count => _points.Count;

        public DataPoint this[int index] => _points[index];

        public void Add(DataPoint item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            _points.Add(item);
            _owner.Chart?.Invalidate();
        }

        public int AddXY(double xValue, double yValue)
        {
            _points.Add(new DataPoint(xValue, yValue));
            _owner.Chart?.Invalidate();
            return _points.Count - 1;
        }

        public void Clear()
        {
            _points.Clear();
            _owner.Chart?.Invalidate();
        }

        public IEnumerator<DataPoint> GetEnumerator()
        {
            return _points.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
