/*
 * Turns a map's grid of values into a scene of 3D objects and draws it onto a bitmap. Each grid
 * cell becomes a colored quad, and axis lines, tick marks, labels and selected-cell markers are
 * added around it. RenderView calls BuildObjects, which rebuilds the Objects list and then
 * centers, scales and rotates it by the current view angles. BuildObjects then sorts the list by
 * depth. RenderView projects each object by dropping Z and draws the list in order, so later
 * objects paint over earlier ones. The mouse methods update the angles that the next render's
 * Rotate reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;

namespace MapInterface.Classes
{
    /// <summary>
    /// Holds view angles and drag state across renders, but rebuilds Objects on every RenderView
    /// call, so the scene objects hold no state between frames.
    /// </summary>
    public class Engine3D
    {
        /// <summary>
        /// Source of the Settings and SettingsRuntime flags (autoscale, axis titles, wireframe,
        /// shading, Celsius) and the temperature converter used while building and drawing.
        /// </summary>
        private readonly Form1 _parent;
        /// <summary>
        /// Only its Width and Height are read: for the bitmap size and to fit the scene into the
        /// view.
        /// </summary>
        private readonly PictureBox _canvas;

        /// <summary>
        /// RotX and RotY are the angles Rotate actually applies. RotZ is not assigned anywhere in
        /// this class, so Rotate builds its Z matrix from 0, which is the identity.
        /// </summary>
        private double RotX { get; set; }
        private double RotY { get; set; }
        private double RotZ { get; set; }
        /// <summary>
        /// Rot and Tilt are the committed view angles in degrees. During a drag, RotTemp and
        /// TiltTemp hold the live values until EndMouseRotation copies them back.
        /// </summary>
        private double Rot { get; set; }
        private double Tilt { get; set; }

        /// <summary>
        /// True between BeginMouseRotation and EndMouseRotation. UpdateMouseRotation ignores moves
        /// while it is false.
        /// </summary>
        private bool _mouseRotateActive;
        /// <summary>
        /// Mouse position at drag start. Drag deltas are measured from here, not from the previous
        /// move, so each update recomputes the angles from the committed Rot and Tilt.
        /// </summary>
        private Point _mouseRotatePointStart;
        private double RotTemp { get; set; }
        private double TiltTemp { get; set; }

        private List<Object3D> Objects { get; set; }

        /// <summary>
        /// One font shared by every Text3D label that BuildObjects creates.
        /// </summary>
        private readonly Font _textFont = new Font(new FontFamily("Verdana"), 8, FontStyle.Regular);

        /// <summary>
        /// Pixel margin kept on each side of the smaller canvas dimension when BuildObjects fits
        /// the grid to the view.
        /// </summary>
        private const int _MARGIN = 20;

        public Engine3D(Form1 parentForm, PictureBox canvas)
        {
            _parent = parentForm;
            _canvas = canvas;

            _mouseRotateActive = false;
            _mouseRotatePointStart = new Point(0, 0);

            Objects = new List<Object3D>(1000);
            // Sets the initial angles so the first render already uses the default view.
            ResetView();
        }

        /// <summary>
        /// Restores the default angles (rotation 300°, tilt 40°) and ends nothing else, so an
        /// active drag stays active.
        /// </summary>
        public void ResetView()
        {
            Rot = 300.0;
            Tilt = 40.0;
            UpdateRotationAngles(Rot, Tilt);
        }

        /// <summary>
        /// Rotation maps to RotY (a turn about the vertical value axis) and tilt maps to RotX,
        /// which tips the scene toward or away from the viewer.
        /// </summary>
        private void UpdateRotationAngles(double rotation, double tilt)
        {
            RotY = rotation;
            RotX = tilt;
        }

        /// <summary>
        /// Repeated calls during an active drag are ignored, so the start point is not reset
        /// mid-drag. The temp angles are seeded from the committed ones, so ending a drag with no
        /// moves leaves the view unchanged.
        /// </summary>
        public void BeginMouseRotation(Point mouseLocation)
        {
            if (_mouseRotateActive == false)
            {
                _mouseRotateActive = true;
                _mouseRotatePointStart = mouseLocation;

                RotTemp = Rot;
                TiltTemp = Tilt;
                UpdateRotationAngles(RotTemp, TiltTemp);
            }
        }

        /// <summary>
        /// Commits the drag's temporary angles. Calling it without an active drag does nothing.
        /// </summary>
        public void EndMouseRotation()
        {
            if (_mouseRotateActive == false) return;
            _mouseRotateActive = false;

            Rot = RotTemp;
            Tilt = TiltTemp;
            UpdateRotationAngles(Rot, Tilt);
        }

        /// <summary>
        /// Each pixel of horizontal drag changes the rotation by 0.25°, and each pixel of vertical
        /// drag changes the tilt by 0.25°. Example: Rot 300, start X 100, mouse at X 140 gives
        /// deltaRot -40 and RotTemp 310.
        /// </summary>
        public void UpdateMouseRotation(Point mouseLocation)
        {
            if (_mouseRotateActive == false) return;
            
            var deltaRot = _mouseRotatePointStart.X - mouseLocation.X;
            var deltaTilt = _mouseRotatePointStart.Y - mouseLocation.Y;

            RotTemp = Rot - (deltaRot*0.25);
            TiltTemp = Tilt - (deltaTilt*0.25);

            // Wraps by a single 360° step. Example: Rot 300 dragged 400 px right gives 400, which
            // wraps to 40. A drag of more than 1440 px in one direction stays outside 0–360, which
            // sin and cos still handle.
            if (RotTemp < 0.0) RotTemp += 360.0;
            if (TiltTemp < 0.0) TiltTemp += 360.0;

            if (RotTemp > 360.0) RotTemp -= 360.0;
            if (TiltTemp > 360.0) TiltTemp -= 360.0;

            UpdateRotationAngles(RotTemp, TiltTemp);
        }

        /// <summary>
        /// Lets the caller decide whether mouse moves should be forwarded to UpdateMouseRotation.
        /// </summary>
        public bool MouseRotateActive()
        {
            return _mouseRotateActive;
        }


        /// <summary>
        /// Builds a 4x4 homogeneous matrix for column vectors. The offset sits in column 3, so it
        /// only takes effect on points whose fourth component is 1, as every Point3D built here
        /// has.
        /// </summary>
        private static MyMatrix MakeTranslationMatrix(double tx, double ty, double tz)
        {
            var m = new MyMatrix(4, 4);

            m.SetValue(0, 0, 1.0);
            m.SetValue(1, 1, 1.0);
            m.SetValue(2, 2, 1.0);
            m.SetValue(3, 3, 1.0);
            m.SetValue(0, 3, tx);
            m.SetValue(1, 3, ty);
            m.SetValue(2, 3, tz);

            return m;
        }

        /// <summary>
        /// Diagonal scale matrix. The fourth diagonal entry stays 1 so the homogeneous component is
        /// preserved.
        /// </summary>
        private static MyMatrix MakeScaleMatrix(double sx, double sy, double sz)
        {
            var m = new MyMatrix(4, 4);

            m.SetValue(0, 0, sx);
            m.SetValue(1, 1, sy);
            m.SetValue(2, 2, sz);
            m.SetValue(3, 3, 1.0);

            return m;
        }

        /// <summary>
        /// Standard right-handed rotation about the X axis. The angle is given in degrees and
        /// converted to radians.
        /// </summary>
        private static MyMatrix MakeRotXMatrix(double deg)
        {
            var m = new MyMatrix(4, 4);

            var theta = deg * (Math.PI/180.0);

            m.SetValue(0, 0, 1.0);
            m.SetValue(1, 1, Math.Cos(theta));
            m.SetValue(1, 2, (Math.Sin(theta) * -1.0));
            m.SetValue(2, 1, Math.Sin(theta));
            m.SetValue(2, 2, Math.Cos(theta));
            m.SetValue(3, 3, 1.0);

            return m;
        }

        /// <summary>
        /// Rotation about the Y axis, which in this scene is the map-value (height) axis, so it
        /// spins the grid in its own plane.
        /// </summary>
        private static MyMatrix MakeRotYMatrix(double deg)
        {
            var m = new MyMatrix(4, 4);

            var theta = deg * (Math.PI / 180.0);

            m.SetValue(0, 0, Math.Cos(theta));
            m.SetValue(0, 2, Math.Sin(theta));
            m.SetValue(1, 1, 1.0);
            m.SetValue(2, 0, (Math.Sin(theta) * -1.0));
            m.SetValue(2, 2, Math.Cos(theta));
            m.SetValue(3, 3, 1.0);

            return m;
        }

        /// <summary>
        /// Rotation about the Z axis, which in this scene is the row axis.
        /// </summary>
        private static MyMatrix MakeRotZMatrix(double deg)
        {
            var m = new MyMatrix(4, 4);

            var theta = deg * (Math.PI / 180.0);

            m.SetValue(0, 0, Math.Cos(theta));
            m.SetValue(0, 1, (Math.Sin(theta) * -1.0));
            m.SetValue(1, 0, Math.Sin(theta));
            m.SetValue(1, 1, Math.Cos(theta));
            m.SetValue(2, 2, 1.0);
            m.SetValue(3, 3, 1.0);

            return m;
        }

        /// <summary>
        /// Moves every object's own points and its CenterPoint. The type checks are needed because
        /// each subclass stores its geometry in a different member. An object that is none of the
        /// four listed types still has its CenterPoint moved.
        /// </summary>
        private void Translate(double tx, double ty, double tz)
        {
            var tM = MakeTranslationMatrix(tx, ty, tz);

            foreach (var obj in Objects)
            {
                var asPlane = obj as Plane3D;
                if (asPlane != null)
                {
                    var p = asPlane;
                    foreach (var point in p.CornerPoints)
                    {
                        point.Vector = tM*point.Vector;
                    }
                }
                else
                {
                    var asLine = obj as Line3D;
                    if (asLine != null)
                    {
                        var p = asLine;
                        foreach (var point in p.EndPoints)
                        {
                            point.Vector = tM*point.Vector;
                        }
                    }
                    else
                    {
                        var asText = obj as Text3D;
                        if (asText != null)
                        {
                            var p = asText;
                            p.Location.Vector = tM * p.Location.Vector;
                        }
                        else
                        {
                            var asMarker = obj as Marker3D;
                            if (asMarker != null)
                            {
                                var p = asMarker;
                                p.Location.Vector = tM*p.Location.Vector;
                            }
                        }
                    }
                }
                // CenterPoint is transformed separately because RenderView and OrderZ read it for
                // depth sorting, gradient centers and label and marker positions.
                obj.CenterPoint.Vector = tM * obj.CenterPoint.Vector;
            }
        }

        /// <summary>
        /// Same traversal as Translate, but with a scale matrix. Scaling happens after centering,
        /// so it stretches the scene about the origin.
        /// </summary>
        private void Scale(double sx, double sy, double sz)
        {
            var sM = MakeScaleMatrix(sx, sy, sz);

            foreach (var obj in Objects)
            {
                var asPlane = obj as Plane3D;
                if (asPlane != null)
                {
                    var p = asPlane;
                    foreach (var point in p.CornerPoints)
                    {
                        point.Vector = sM*point.Vector;
                    }
                }
                else
                {
                    var asLine = obj as Line3D;
                    if (asLine != null)
                    {
                        var p = asLine;
                        foreach (var point in p.EndPoints)
                        {
                            point.Vector = sM * point.Vector;
                        }
                    }
                    else
                    {
                        var asText = obj as Text3D;
                        if (asText != null)
                        {
                            var p = asText;
                            p.Location.Vector = sM * p.Location.Vector;
                        }
                        else
                        {
                            var asMarker = obj as Marker3D;
                            if (asMarker != null)
                            {
                                var p = asMarker;
                                p.Location.Vector = sM*p.Location.Vector;
                            }
                        }
                    }
                }
                obj.CenterPoint.Vector = sM * obj.CenterPoint.Vector;
            }
        }

        /// <summary>
        /// Column vectors are multiplied on the left, so the combined matrix applies Y (the view
        /// rotation) first, then Z, then X (the tilt). Reordering the product would change how the
        /// scene turns.
        /// </summary>
        private void Rotate()
        {
            var rotXMatrix = MakeRotXMatrix(RotX);
            var rotYMatrix = MakeRotYMatrix(RotY);
            var rotZMatrix = MakeRotZMatrix(RotZ);
            var rotMatrix = rotXMatrix*rotZMatrix*rotYMatrix;

            foreach (var obj in Objects)
            {
                var asPlane = obj as Plane3D;
                if (asPlane != null)
                {
                    var p = asPlane;
                    foreach (var point in p.CornerPoints)
                    {
                        point.Vector = rotMatrix*point.Vector;
                    }
                }
                else
                {
                    var asLine = obj as Line3D;
                    if (asLine != null)
                    {
                        var p = asLine;
                        foreach (var point in p.EndPoints)
                        {
                            point.Vector = rotMatrix*point.Vector;
                        }
                    }
                    else
                    {
                        var asText = obj as Text3D;
                        if (asText != null)
                        {
                            var p = asText;
                            p.Location.Vector = rotMatrix * p.Location.Vector;
                        }
                        else
                        {
                            var asMarker = obj as Marker3D;
                            if (asMarker != null)
                            {
                                var p = asMarker;
                                p.Location.Vector = rotMatrix * p.Location.Vector;
                            }
                        }
                    }
                }

                obj.CenterPoint.Vector = rotMatrix*obj.CenterPoint.Vector;
            }
        }

        /// <summary>
        /// Ascending Z order means RenderView draws the smallest-Z objects first. Objects with
        /// larger Z are painted later and end up on top, a simple painter's-algorithm depth order.
        /// Sorting uses each object's CenterPoint only, so large overlapping quads can still be
        /// drawn in the wrong order.
        /// </summary>
        private void OrderZ()
        {
            Objects = Objects.OrderBy(_ => _.CenterPoint.GetZ()).ToList();    
        }

        /// <summary>
        /// Scene axes: X is the column position, Y is the map value (height), and Z is the row
        /// position. The steps must run in this order: create the objects, center them, scale them,
        /// rotate them, then sort. Rotation assumes the scene is centered on the origin, and
        /// sorting assumes rotated Z.
        /// </summary>
        private void BuildObjects(MapBase map, DataGridViewSelectedCellCollection selected)
        {
            Objects = new List<Object3D>();

            var minValue = map.GetMapMinAllowedValue();
            var maxValue = map.GetMapMaxAllowedValue();
            var midValue = map.GetMapMidValue();

            var autoScaleAdjust = 0.0;
            var autoScaleRatio = 1.0;
            var usingAutoScale = false;

            // Autoscale stretches the map's actual value range onto the allowed range. Each value
            // v becomes (v + adjust) * ratio, so mapMin maps to minValue and mapMax maps to
            // maxValue.
            if (_parent.Settings.Map3D_autoscale)
            {
                var mapMin = map.GetMapMinValue();
                var mapRange = map.GetMapMaxValue() - mapMin;
                // A map whose values span 0.1 or less is drawn unscaled, so the ratio never
                // divides by a near-zero range.
                if (Math.Abs(mapRange) > 0.1)
                {
                    usingAutoScale = true;
                    // Example: allowed 0..100 with data 20..60 gives range 40, ratio 2.5 and
                    // adjust -20, so 20 maps to 0 and 60 maps to 100.
                    autoScaleAdjust = (double)minValue * mapRange / (maxValue - minValue) - mapMin;
                    autoScaleRatio = (maxValue - minValue) / (double)mapRange;
                }
            }

            // map point table for conversion to point3d coordinates
            var minScaleY = map.GetScaleYRawValue(0);
            // Breakpoint positions come from the raw scale values rather than the index. The first
            // and last breakpoints land at 0 and size-1, and unevenly spaced breakpoints give
            // unevenly spaced grid lines.
            var maxScaleY = map.GetScaleYRawValue(map.GetMapSizeY() - 1);
            var pointsY = new List<double>();
            for (var y = 0; y < map.GetMapSizeY(); y++)
            {
                var val = Mapper.MapDouble(map.GetScaleYRawValue(y), minScaleY,
                    maxScaleY, 0.0, map.GetMapSizeY() - 1);
                pointsY.Add(val);
            }
            var minScaleX = map.GetScaleXRawValue(0);
            var maxScaleX = map.GetScaleXRawValue(map.GetMapSizeX() - 1);
            var pointsX = new List<double>();
            for (var x = 0; x < map.GetMapSizeX(); x++)
            {
                var val = Mapper.MapDouble(map.GetScaleXRawValue(x), minScaleX,
                    maxScaleX, 0.0, map.GetMapSizeX() - 1);
                pointsX.Add(val);
            }

            // main rendering
            for (var y = 1; y < map.GetMapSizeY(); y++)
            {
                // Both loops start at 1, so an N x M map yields (N-1) x (M-1) quads, each spanning
                // from the previous row and column to the current one.
                for (var x = 1; x < map.GetMapSizeX(); x++)
                {
                    Point3D p1, p2, p3, p4;

                    // The autoscale branch applies the same (v + adjust) * ratio formula used for
                    // the markers below, so the markers stay level with the surface.
                    if (usingAutoScale == false)
                    {
                        // Corners go around the cell in order (top-left, top-right, bottom-right,
                        // bottom-left by index). This keeps the polygon drawn in RenderView from
                        // crossing itself. The map is indexed as (row, column).
                        p1 = new Point3D(pointsX[x - 1], map.GetMapValue(y - 1, x - 1),
                            pointsY[y - 1], 1.0);
                        p2 = new Point3D(pointsX[x], map.GetMapValue(y - 1, x),
                            pointsY[y - 1], 1.0);
                        p3 = new Point3D(pointsX[x], map.GetMapValue(y, x),
                            pointsY[y], 1.0);
                        p4 = new Point3D(pointsX[x - 1], map.GetMapValue(y, x - 1),
                            pointsY[y], 1.0);
                    }
                    else
                    {
                        p1 = new Point3D(pointsX[x - 1],
                            ((map.GetMapValue(y - 1, x - 1) + autoScaleAdjust)*autoScaleRatio),
                            pointsY[y - 1], 1.0);
                        p2 = new Point3D(pointsX[x],
                            ((map.GetMapValue(y - 1, x) + autoScaleAdjust)*autoScaleRatio),
                            pointsY[y - 1], 1.0);
                        p3 = new Point3D(pointsX[x],
                            ((map.GetMapValue(y, x) + autoScaleAdjust)*autoScaleRatio),
                            pointsY[y], 1.0);
                        p4 = new Point3D(pointsX[x - 1],
                            ((map.GetMapValue(y, x - 1) + autoScaleAdjust)*autoScaleRatio),
                            pointsY[y], 1.0);
                    }

                    // Corner colors use the same index order as the corners, because RenderView
                    // passes them as the gradient's surround colors, which pair with the polygon
                    // points.
                    var c1 = map.GetMapColor(y - 1, x - 1);
                    var c2 = map.GetMapColor(y - 1, x);
                    var c3 = map.GetMapColor(y, x);
                    var c4 = map.GetMapColor(y, x - 1);

                    var plane = new Plane3D(p1, p2, p3, p4, c1, c2, c3, c4);
                    Objects.Add(plane);
                }
            }

            // Background Lines - Horizontal Y
            for (var y = 1; y < map.GetMapSizeY(); y++)
            {
                // Draws the rails along the Z edges: at X=0 on both the floor (minValue) and the
                // ceiling (maxValue), and at the far X edge on the floor only. Each rail is built
                // one segment per row gap.
                Point3D p1, p2;
                Line3D l;

                p1 = new Point3D(0.0, minValue, pointsY[y - 1], 1.0);
                p2 = new Point3D(0.0, minValue, pointsY[y], 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);

                p1 = new Point3D(0.0, maxValue, pointsY[y - 1], 1.0);
                p2 = new Point3D(0.0, maxValue, pointsY[y], 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);

                p1 = new Point3D(map.GetMapSizeX() - 1, minValue, pointsY[y - 1], 1.0);
                p2 = new Point3D(map.GetMapSizeX() - 1, minValue, pointsY[y], 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);
            }

            // Axis Tick Marks - Y side
            for (var y = 0; y < map.GetMapSizeY(); y++)
            {
                // Short ticks, 0.2 units long, that stick out past the far X edge at every row
                // position, including the first and last.
                Point3D p1, p2;
                Line3D l;

                p1 = new Point3D(map.GetMapSizeX() - 1, minValue, pointsY[y], 1.0);
                p2 = new Point3D(map.GetMapSizeX() - 1 + 0.2, minValue, pointsY[y], 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);
            }

            // Background Lines - Horizontal X
            for (var x = 1; x < map.GetMapSizeX(); x++)
            {
                // Mirrors the row rails. Rails run along X at Z=0 on the floor and ceiling, and at
                // the far Z edge on the floor only.
                Point3D p1, p2;
                Line3D l;

                p1 = new Point3D(pointsX[x - 1], minValue, 0.0, 1.0);
                p2 = new Point3D(pointsX[x], minValue, 0.0, 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);

                p1 = new Point3D(pointsX[x - 1], maxValue, 0.0, 1.0);
                p2 = new Point3D(pointsX[x], maxValue, 0.0, 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);

                p1 = new Point3D(pointsX[x - 1], minValue, map.GetMapSizeY() - 1, 1.0);
                p2 = new Point3D(pointsX[x], minValue, map.GetMapSizeY() - 1, 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);
            }

            // Axis Tick Marks - X side
            for (var x = 0; x < map.GetMapSizeX(); x++)
            {
                Point3D p1, p2;
                Line3D l;

                p1 = new Point3D(pointsX[x], minValue, map.GetMapSizeY() - 1, 1.0);
                p2 = new Point3D(pointsX[x], minValue, map.GetMapSizeY() - 1 + 0.2, 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);
            }

            // Vertical Lines at X min/max and Y max
            for (var y = minValue; y < maxValue; y++)
            {
                // Vertical edges at three corners of the box, stepped one value unit at a time
                // from minValue up to maxValue. An empty or inverted range adds none.
                Point3D p1, p2;
                Line3D l;

                p1 = new Point3D(0.0, y, 0.0, 1.0);
                p2 = new Point3D(0.0, y + 1, 0.0, 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);

                p1 = new Point3D(map.GetMapSizeX() - 1, y, 0.0, 1.0);
                p2 = new Point3D(map.GetMapSizeX() - 1, y + 1, 0.0, 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);

                p1 = new Point3D(0.0, y, map.GetMapSizeY() - 1, 1.0);
                p2 = new Point3D(0.0, y + 1, map.GetMapSizeY() - 1, 1.0);
                l = new Line3D(p1, p2, Color.Black, 1);
                Objects.Add(l);
            }

            // Label offsets: notchSize drops labels 10% of the value range below the floor.
            // notchSizeX pushes them out by 10% of the smaller grid span. Example: a 16 x 12 map
            // gives 1.1 for labels and 3.3 for axis titles.
            var tColor = Color.Black;
            var notchSize = (maxValue - minValue)*0.1;
            var notchSizeX = (Math.Min(map.GetMapSizeX(), map.GetMapSizeY()) - 1) * 0.1;
            var notchSizeA = notchSizeX * 3;

            // Y Axis Format Text
            for (var x = 0; x < map.GetMapSizeX(); x++)
            {
                // Labels each column with its formatted scale value, placed just beyond the far Z
                // edge and below the floor.
                string aString;

                var p1 = new Point3D(pointsX[x], minValue - notchSize, map.GetMapSizeY() - 1 + notchSizeX, 1.0);
                aString = map.GetScaleXFormattedValue(x);
                var text = new Text3D(aString, tColor, _textFont, p1);
                Objects.Add(text);
            }

            // Unit title for the column scale, centered along X and placed further out than the
            // value labels.
            if (_parent.Settings.Map3D_axisTitles)
            {
                var p1 = new Point3D((map.GetMapSizeX() / 2.0), minValue - notchSize, map.GetMapSizeY() - 1 + notchSizeA, 1.0);
                var aString = map.GetScaleXUnitFormattedValue();
                var text = new Text3D(aString, tColor, _textFont, p1);
                Objects.Add(text);
            }

            // X Axis Format Text
            for (var y = 0; y < map.GetMapSizeY(); y++)
            {
                // Labels each row, beyond the far X edge. For StartupMap and CrankMap, when
                // Celsius is off, the formatted text is replaced by the raw scale value converted
                // to Fahrenheit.
                var aString = map.GetScaleYFormattedValue(y);

                if (map is StartupMap || map is CrankMap)
                {
                    if (_parent.SettingsRuntime.UseCelsius == false)
                    {
                        var scaleYValue = map.GetScaleYRawValue(y);
                        aString = _parent.temperatureConverter.CelsiusToFahrenheit(scaleYValue).ToString();
                    }
                }

                var p1 = new Point3D(map.GetMapSizeX() - 1 + notchSizeX, minValue - notchSize, pointsY[y], 1.0);
                var text = new Text3D(aString, tColor, _textFont, p1);
                Objects.Add(text);
            }

            // Unit title for the row scale, centered along Z.
            if (_parent.Settings.Map3D_axisTitles)
            {
                var p1 = new Point3D(map.GetMapSizeX() - 1 + notchSizeA, minValue - notchSize, (map.GetMapSizeY() / 2.0), 1.0);
                var aString = map.GetScaleYUnitFormattedValue();
                var text = new Text3D(aString, tColor, _textFont, p1);
                Objects.Add(text);
            }

            // Add Markers for selected cells
            for (var i = 0; i < selected.Count; i++)
            {
                // The grid's ColumnIndex and RowIndex are used directly as map column and row. The
                // code assumes the grid layout matches the map, and any out-of-range cell would
                // throw on pointsX or pointsY.
                var x = selected[i].ColumnIndex;
                var y = selected[i].RowIndex;

                Point3D p;

                // Markers float 4 value units above their cell. This offset is added before
                // scaling, so on screen it becomes 4 * mag2 pixels.
                if (usingAutoScale == false)
                {
                    p = new Point3D(
                        pointsX[x], map.GetMapValue(y, x) + 4, pointsY[y], 1.0);
                }
                else
                {
                    p = new Point3D(
                        pointsX[x], ((map.GetMapValue(y, x) + autoScaleAdjust) * autoScaleRatio) + 4, pointsY[y], 1.0);
                }

                var marker = new Marker3D(p, Color.Yellow);
                Objects.Add(marker);
            }

            // Translate to bring away from origin
            var tx = ((map.GetMapSizeX() - 1) / 2.0) * -1.0;
            // Shifts the grid center and the map's mid value to the origin. Example: a 16 x 12 map
            // moves by -7.5 in X and -5.5 in Z, so the later rotation turns about the middle of
            // the grid.
            var ty = midValue * -1.0;
            var tz = ((map.GetMapSizeY() - 1) / 2.0) * -1.0;
            Translate(tx, ty, tz);

            // Scale to fit viewport
            var height = _canvas.Height;
            // The grid is fitted to the smaller canvas side so it fits whichever dimension is
            // tighter.
            var width = _canvas.Width;

            var minSize = Math.Min(height, width);

            // find mag needed to achieve minsize in x/y axis
            var mag = Math.Sqrt(Math.Pow(map.GetMapSizeX(), 2.0) + Math.Pow(map.GetMapSizeY(), 2.0));
            // Dividing by the grid diagonal keeps the grid inside the view at any rotation about
            // the vertical axis. Example: a 600x400 canvas and a 16 x 12 map give a diagonal of 20
            // and (400 - 40) / 20 = 18 px per cell.
            var sx = (minSize - 2 * _MARGIN) / mag;

            // find mag needed to achieve height/3 in z axis
            var mag2 = (_canvas.Height * 0.30) / (maxValue - minValue);

            // X and Z share one factor so cells keep their proportions. The value axis gets its
            // own factor, for example 400 * 0.30 / 100 = 1.2 px per value unit.
            Scale(sx, mag2, sx);

            // Rotate
            Rotate();

            // Order
            OrderZ();
        }

        /// <summary>
        /// Returns a new bitmap the caller must dispose, or null when the canvas has no area, since
        /// a zero-sized Bitmap cannot be created. Projection is orthographic: Z is dropped, the
        /// origin moves to the image center, and Y is negated because screen Y grows downward.
        /// </summary>
        public Bitmap RenderView(MapBase map, DataGridViewSelectedCellCollection selectedCells)
        {
            if (_canvas.Width <= 0 || _canvas.Height <= 0) return null;
            var image = new Bitmap(_canvas.Width, _canvas.Height);
            Graphics g = Graphics.FromImage(image);
            g.Clear(Color.LightGray);

            BuildObjects(map, selectedCells);

            // Image-center origin, matching the centering done in BuildObjects.
            var ox = image.Width/2.0f;
            var oy = image.Height/2.0f;

            foreach (var obj in Objects)
            {
                Pen aPen;

                var asLine = obj as Line3D;
                if (asLine != null)
                {
                    
                    var p = asLine;
                    // Each line is drawn with its own color and width. Coordinates are truncated
                    // to whole pixels.
                    using (aPen = new Pen(Color.Black))
                    {
                        var points = new Point[2];

                        points[0].X = (int)(p.EndPoints[0].GetX() + ox);
                        points[0].Y = (int)((p.EndPoints[0].GetY() * -1.0) + oy);
                        points[1].X = (int)(p.EndPoints[1].GetX() + ox);
                        points[1].Y = (int)((p.EndPoints[1].GetY() * -1.0) + oy);

                        aPen.Color = p.Color;
                        aPen.Width = p.Width;

                        g.DrawLine(aPen, points[0], points[1]);
                    }
                }
                else
                {
                    var asPlane = obj as Plane3D;
                    if (asPlane != null)
                    {

                        var p = asPlane;
                        var points = new Point[4];

                        points[0].X = (int) (p.CornerPoints[0].GetX() + ox);
                        points[0].Y = (int) ((p.CornerPoints[0].GetY()*-1.0) + oy);
                        points[1].X = (int) (p.CornerPoints[1].GetX() + ox);
                        points[1].Y = (int) ((p.CornerPoints[1].GetY()*-1.0) + oy);
                        points[2].X = (int) (p.CornerPoints[2].GetX() + ox);
                        points[2].Y = (int) ((p.CornerPoints[2].GetY()*-1.0) + oy);
                        points[3].X = (int) (p.CornerPoints[3].GetX() + ox);
                        points[3].Y = (int) ((p.CornerPoints[3].GetY()*-1.0) + oy);

                        // Wireframe mode skips the fill, but the black outline below is still
                        // drawn.
                        if (_parent.Settings.Map3D_wireframeOnly == false)
                        {
                            // If we're looking at the map from the sides, the planes will have 0 width or height
                            // if we render it we'll get a PathGradient out of memory error
                            var pMinX = points.Min(x => x.X);
                            // The bounding box of the projected corners decides whether the quad
                            // has any area on screen.
                            var pMaxX = points.Max(x => x.X);
                            var deltaX = pMaxX - pMinX;
                            var pMinY = points.Min(x => x.Y);
                            var pMaxY = points.Max(x => x.Y);
                            var deltaY = pMaxY - pMinY;

                            if (_parent.Settings.Map3D_simpleShading == false)
                            {
                                if (deltaX != 0 && deltaY != 0)
                                {
                                    // Gradient shading blends the four corner colors toward the
                                    // quad's projected CenterPoint, using the plane's center
                                    // color.
                                    using (var pb = new PathGradientBrush(points))
                                    {
                                        pb.SurroundColors = p.CornerPointColors;
                                        pb.CenterPoint = new PointF((float) p.CenterPoint.GetX() + ox, ((float) p.CenterPoint.GetY()*-1.0f) + oy);
                                        pb.CenterColor = p.CenterPointColor;
                                        g.FillPolygon(pb, points);
                                    }
                                }
                            }
                            else
                            {
                                if (deltaX != 0 && deltaY != 0)
                                {
                                    // Simple shading fills the whole quad with the center color
                                    // only.
                                    using (Brush pb = new SolidBrush(p.CenterPointColor))
                                    {
                                        g.FillPolygon(pb, points);
                                    }
                                }
                            }
                        }

                        // The outline is drawn after the fill, so cell borders stay visible over
                        // the gradient.
                        using (aPen = new Pen(Color.Black))
                        {
                            g.DrawLine(aPen, points[0], points[1]);
                            g.DrawLine(aPen, points[1], points[2]);
                            g.DrawLine(aPen, points[2], points[3]);
                            g.DrawLine(aPen, points[3], points[0]);
                        }
                    }
                    else
                    {
                        var asText = obj as Text3D;
                        if (asText != null)
                        {
                            var p = asText;
                            // Labels are positioned by CenterPoint, which Translate, Scale and
                            // Rotate keep transformed alongside Location.
                            var tX = (float) (p.CenterPoint.GetX() + ox);
                            var tY = (float) ((p.CenterPoint.GetY()*-1.0) + oy);

                            // Saving and restoring the graphics state keeps the per-label
                            // translation from affecting any later objects. The text is drawn at
                            // the translated origin and centered on both axes.
                            var s = g.Save();
                            g.ResetTransform();
                            g.RotateTransform(0f);
                            g.TranslateTransform(tX, tY, MatrixOrder.Append);
                            using (var tBrush = new SolidBrush(p.Color))
                            {
                                PointF pf = new Point(0, 0);
                                var sf = new StringFormat();
                                sf.Alignment = StringAlignment.Center;
                                sf.LineAlignment = StringAlignment.Center;
                                g.DrawString(p.Text, p.Font, tBrush, pf, sf);
                                sf.Dispose();
                            }
                            g.Restore(s);
                        }
                        else
                        {
                            var asMarker = obj as Marker3D;
                            if (asMarker != null)
                            {
                                var p = asMarker;
                                using (var tBrush = new SolidBrush(p.Color))
                                {
                                    // Markers are a 6 px filled dot with an 8 px black ring,
                                    // centered on the projected point.
                                    var x = (int)(p.CenterPoint.GetX() + ox);
                                    var y = (int)((p.CenterPoint.GetY() * -1.0) + oy);

                                    g.FillEllipse(tBrush, x - 3, y - 3, 6, 6);
                                    using (aPen = new Pen(Color.Black, 2.0f))
                                    {
                                        g.DrawEllipse(aPen, x - 4, y - 4, 8, 8);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            
            // Only the Graphics is disposed here. The bitmap is returned to the caller.
            g.Dispose();
            return image;
        }

    }
}
