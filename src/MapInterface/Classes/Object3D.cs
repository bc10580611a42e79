/*
 * Defines the scene objects as points stored in homogeneous 4-by-1 matrices, plus markers, texts,
 * lines and planes built from them. Each object derives from Object3D and sets a CenterPoint in
 * its constructor. Markers and texts copy the caller's point. Lines and planes keep the given
 * points and average them into a center whose w is 1. Planes also average their corner colors.
 */
using System.Drawing;

namespace MapInterface.Classes
{
    public class Point3D
    {
        /// <summary>
        /// Rows 0 to 3 of this 4-by-1 matrix hold x, y, z and w; every getter and setter below
        /// reads or writes exactly one of those rows.
        /// </summary>
        public MyMatrix Vector;

        public Point3D(double x, double y, double z, double w)
        {
            Vector = new MyMatrix(4, 1);
            Vector.SetValue(0, 0, x);
            Vector.SetValue(1, 0, y);
            Vector.SetValue(2, 0, z);
            Vector.SetValue(3, 0, w);
        }

        public void SetX(double x)
        {
            Vector.SetValue(0, 0, x);
        }

        public void SetY(double y)
        {
            Vector.SetValue(1, 0, y);
        }

        public void SetZ(double z)
        {
            Vector.SetValue(2, 0, z);
        }

        public void SetW(double w)
        {
            Vector.SetValue(3, 0, w);
        }

        public double GetX()
        {
            return Vector.GetValue(0, 0);
        }

        public double GetY()
        {
            return Vector.GetValue(1, 0);
        }

        public double GetZ()
        {
            return Vector.GetValue(2, 0);
        }

        public double GetW()
        {
            return Vector.GetValue(3, 0);
        }
    }

    public class Object3D
    {
        /// <summary>
        /// Each subclass fills this once in its constructor, and it is not recomputed if the source
        /// points change afterward.
        /// </summary>
        public Point3D CenterPoint;
    }

    public class Marker3D : Object3D
    {
        public Color Color;
        public Point3D Location;

        public Marker3D(Point3D p, Color color)
        {
            Color = color;
            // Copies the components into two separate points, so later edits to p, Location or
            // CenterPoint don't affect one another.
            Location = new Point3D(p.GetX(), p.GetY(), p.GetZ(), p.GetW());
            CenterPoint = new Point3D(p.GetX(), p.GetY(), p.GetZ(), p.GetW());
        }
    }

    public class Text3D : Object3D
    {
        public string Text;
        public Color Color;
        public Font Font;
        public Point3D Location;

        public Text3D(string text, Color color, Font font, Point3D location)
        {
            Text = text;
            Color = color;
            Font = font;
            // As in Marker3D, the location is copied twice, so the text keeps its position if the
            // caller later changes the given point.
            Location = new Point3D(location.GetX(), location.GetY(), location.GetZ(), location.GetW());
            CenterPoint = new Point3D(location.GetX(), location.GetY(), location.GetZ(), location.GetW());
        }
    }

    public class Line3D : Object3D
    {
        public Point3D[] EndPoints;
        public Color Color;
        public int Width;

        public Line3D(Point3D p1, Point3D p2, Color color, int lineWidth)
        {
            EndPoints = new Point3D[2];
            // The endpoints are stored as given, not copied, so later changes to p1 or p2 show up
            // here but not in CenterPoint.
            EndPoints[0] = p1;
            EndPoints[1] = p2;
            Color = color;

            var tX = 0.0;
            var tY = 0.0;
            var tZ = 0.0;
            for (var i = 0; i < 2; i++)
            {
                tX += EndPoints[i].GetX();
                tY += EndPoints[i].GetY();
                tZ += EndPoints[i].GetZ();
            }
            // Midpoint with w forced to 1 and the endpoints' w ignored; for example, (0,0,0) and
            // (2,4,6) give (1,2,3,1).
            CenterPoint = new Point3D(tX / 2.0, tY / 2.0, tZ / 2.0, 1.0);

            Width = lineWidth;
        }
    }

    public class Plane3D : Object3D
    {
        public Point3D[] CornerPoints;
        public Color[] CornerPointColors;
        public Color CenterPointColor;

        public Plane3D(Point3D p1, Point3D p2, Point3D p3, Point3D p4, Color c1, Color c2, Color c3, Color c4)
        {
            CornerPoints = new Point3D[4];
            CornerPoints[0] = p1;
            CornerPoints[1] = p2;
            CornerPoints[2] = p3;
            CornerPoints[3] = p4;

            CornerPointColors = new Color[4];
            CornerPointColors[0] = c1;
            CornerPointColors[1] = c2;
            CornerPointColors[2] = c3;
            CornerPointColors[3] = c4;

            var tX = 0.0;
            var tY = 0.0;
            var tZ = 0.0;
            for (var i = 0; i < 4; i++)
            {
                tX += CornerPoints[i].GetX();
                tY += CornerPoints[i].GetY();
                tZ += CornerPoints[i].GetZ();
            }
            // Centroid of the four corners, again with w set to 1; for example, corners (0,0,0),
            // (2,0,0), (2,2,0) and (0,2,0) give (1,1,0,1).
            CenterPoint = new Point3D(tX / 4.0, tY / 4.0, tZ / 4.0, 1.0);

            var tR = 0.0;
            var tG = 0.0;
            var tB = 0.0;
            foreach (var cv in CornerPointColors)
            {
                tR += cv.R;
                tG += cv.G;
                tB += cv.B;
            }
            // Averages red, green and blue, and the byte cast truncates the result, so reds of
            // 255, 255, 0 and 0 give 127. Corner alpha is dropped, and the three-argument FromArgb
            // makes the color fully opaque.
            CenterPointColor = Color.FromArgb((byte)(tR / 4.0), (byte)(tG / 4.0), (byte)(tB / 4.0));
        }
    }
}
