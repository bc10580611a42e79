// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException),
// written for MapInterface's scale editors.

using System.Collections;
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartAreaCollection : IEnumerable<ChartArea>
    {
        private readonly List<ChartArea> _areas = new List<ChartArea>();
        private readonly Chart _owner;

        internal ChartAreaCollection(Chart owner)
        {
            _owner = owner;
        }

        public int Count => _areas.Count;

        public ChartArea this[int index] => _areas[index];

        public void Add(ChartArea item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // Names are not checked here, so duplicates are kept; the library throws
            // ArgumentException on a duplicate name.
            _areas.Add(item);
            _owner.Invalidate();
        }

        public IEnumerator<ChartArea> GetEnumerator()
        {
            return _areas.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
