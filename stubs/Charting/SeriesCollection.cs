// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException),
// written for MapInterface's scale editors.

using System.Collections;
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class SeriesCollection : IEnumerable<Series>
    {
        private readonly List<Series> _series = new List<Series>();
        private readonly Chart _owner;

        internal SeriesCollection(Chart owner)
        {
            _owner = owner;
        }

        public int Count => _series.Count;

        public Series this[int index] => _series[index];

        public void Add(Series item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            item.Chart = _owner;
            // Names are not checked here, so duplicates are kept; the library throws
            // ArgumentException on a duplicate name.
            _series.Add(item);
            _owner.Invalidate();
        }

        public IEnumerator<Series> GetEnumerator()
        {
            return _series.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
