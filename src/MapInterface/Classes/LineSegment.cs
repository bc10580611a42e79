/*
 * Chains segments: the new one starts at this segment's Point2 and ends at the given point.
 */
using System.Drawing;

namespace MapInterface.Classes {
    public class LineSegment {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }
        public LineSegment GetNewLineSegment(Point end) {
            var s = new LineSegment();
            // Point is a struct, so this copies the value.
            s.Point1 = new Point(Point2.X, Point2.Y);
            s.Point2 = end;
            return s;
        }
    }
}
