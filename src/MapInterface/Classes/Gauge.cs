/*
 * Draws a round dial gauge with a needle on a PictureBox and keeps the value it shows. The
 * constructor picks one of three modes: fixed raw limits with optional Celsius-to-Fahrenheit
 * conversion, limits and redline taken from an RpmConverter, or readings taken straight from an
 * AnalogInput. Each constructor builds paired lists of tick angles and tick values over a 270
 * degree arc that starts at 135 degrees, and UpdateRpmMode and RefreshGaugeLimits rebuild those
 * lists when the limits change. SetValueRaw and ResetValue store a reading, optionally averaged
 * over the last five, while Render draws a cached dial face bitmap and then the needle. The face
 * is rebuilt only when it is missing or forceRedraw is set, so changes to limits, colors, unit or
 * canvas size show only after that flag is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace MapInterface.Classes {
    /// <summary>
    /// No mode field is kept: later code tells the modes apart by which of _analogInput and
    /// _rpmConverter is non-null, and neither being set means the fixed-limit mode.
    /// </summary>
    public class Gauge {
        private readonly AnalogInput _analogInput;
        private readonly RpmConverter _rpmConverter;
        private readonly TemperatureConverter _temperatureConverter;
        private int _minValue;
        private int _maxValue;
        private int _currentValue;
        /// <summary>
        /// Size of the smoothing window; it is both the buffer length and the divisor of the
        /// average.
        /// </summary>
        private const byte NUM_READINGS = 5;
        private readonly bool _smooth;
        /// <summary>
        /// Always equals the sum of the entries in _previousValues. It is kept current by
        /// subtracting the outgoing reading and adding the incoming one, so the average needs no
        /// loop.
        /// </summary>
        private double _total;
        /// <summary>
        /// Slot the next reading overwrites, which is the oldest one; it wraps from 4 back to 0.
        /// </summary>
        private byte _readIndex;
        /// <summary>
        /// Allocated only when smoothing is on; the non-smooth branches never touch it.
        /// </summary>
        private readonly int[] _previousValues;
        private const double DIAL_MARGIN = 10;
        private const double DIAL_MIN_DIAMETER = 50;
        private const double START_ANGLE = 135; //clockwise from east - start drawing arc along the southwest quadrant
        private const double SWEEP_ANGLE = 270; //clockwise from east - draw all the way to southeast quadrant
        /// <summary>
        /// Read in pairs by index with _tickValues in PreRender: the angle places a mark and the
        /// value gives its label.
        /// </summary>
        private List<double> _tickAngles;
        private List<double> _tickValues;
        private readonly double _renderValueDivider;
        private readonly string _valueFormatter;
        /// <summary>
        /// Used only for labels in the fixed-limit mode; the other constructors leave it at zero.
        /// </summary>
        private readonly double _rawToRealMultiplier;
        /// <summary>
        /// Offscreen copy of everything but the needle, sized to the canvas as it was when drawn.
        /// </summary>
        private Bitmap _dialFaceBitmap;
        /// <summary>
        /// Setting this makes the next Render rebuild _dialFaceBitmap, and Render then clears it.
        /// </summary>
        public bool forceRedraw { get; set; }

        /// <summary>
        /// Builds the fixed-limit gauge. The tick count is the number of whole tickIntervalRaw
        /// steps that fit in the range: 0 to 255 by 32 gives 255/32 = 7.97, truncated to 7, so
        /// ticks fall at 0 to 224 and the maximum is appended as a final tick at 405 degrees.
        /// </summary>
        public Gauge(int minValueRaw, int maxValueRaw, double tickIntervalRaw, double rawToRealMultiplier, double renderValueDivider,
            string valueFormatter, int initialValueRaw, bool smooth, TemperatureConverter temperatureConverter = null) {
            _analogInput = null; //this is the old temp-pressure style gauge
            _temperatureConverter = temperatureConverter;
            _minValue = minValueRaw;
            _maxValue = maxValueRaw;
            _smooth = smooth;
            _renderValueDivider = renderValueDivider;
            _valueFormatter = valueFormatter;
            _rawToRealMultiplier = rawToRealMultiplier;
            var numIntervals = (byte)((_maxValue - _minValue) / tickIntervalRaw);
            _tickAngles = new List<double>();
            _tickValues = new List<double>();
            for(var i = 0; i <= numIntervals; i++) {
                _tickAngles.Add(Mapper.MapDouble(_minValue + i * tickIntervalRaw, _minValue, _maxValue, START_ANGLE, 405));
                _tickValues.Add(_minValue + i * tickIntervalRaw);
            }
            // The end tick is always appended. When the range divides evenly, as with 0 to 256 by
            // 32, the loop has already produced 256, and Distinct removes the repeated tick value.
            _tickAngles.Add(405);
            _tickValues.Add(_maxValue);
            _tickAngles = _tickAngles.Distinct().ToList();
            _tickValues = _tickValues.Distinct().ToList();
            if(!_smooth) {
                _currentValue = initialValueRaw;
            } else {
                // Every slot is seeded with the initial reading so early averages start there
                // instead of being pulled toward zero. For example, an initial 80 gives a _total
                // of 400 and a _currentValue of 80.
                _total = initialValueRaw * NUM_READINGS;
                _readIndex = 0;
                _previousValues = new int[NUM_READINGS];
                for(byte i = 0; i < NUM_READINGS; i++) _previousValues[i] = initialValueRaw;
                _currentValue = (int)(_total / NUM_READINGS);
            }
        }
        /// <summary>
        /// Builds the RPM gauge; its limits and ticks come from the converter through UpdateRpmMode
        /// rather than from parameters.
        /// </summary>
        public Gauge(double renderValueDivider, string valueFormatter, int initialValueRaw, bool smooth, RpmConverter rpmConverter) {
            _rpmConverter = rpmConverter;
            UpdateRpmMode();
            _renderValueDivider = renderValueDivider;
            _valueFormatter = valueFormatter;
            _smooth = smooth;
            if(!_smooth) {
                _currentValue = initialValueRaw;
            } else {
                _total = initialValueRaw * NUM_READINGS;
                _readIndex = 0;
                _previousValues = new int[NUM_READINGS];
                for(byte i = 0; i < NUM_READINGS; i++) _previousValues[i] = initialValueRaw;
                _currentValue = (int)(_total / NUM_READINGS);
            }
        }
        /// <summary>
        /// Recomputes the limits and ticks from the converter's current minimum, maximum and tick
        /// interval. It runs at construction and again from SetValueRaw whenever UpdateRedline
        /// reports a change.
        /// </summary>
        public void UpdateRpmMode() {
            var numIntervals = 0;
            if(_rpmConverter != null) {
                _minValue = _rpmConverter.GetGaugeMinValue();
                _maxValue = _rpmConverter.GetGaugeMaxValue();
                numIntervals = (byte)((_maxValue - _minValue) / _rpmConverter.GetGaugeTickInterval());
                _tickAngles = new List<double>();
                _tickValues = new List<double>();
                for(var i = 0; i <= numIntervals; i++) {
                    _tickAngles.Add(Mapper.MapDouble(_minValue + i * _rpmConverter.GetGaugeTickInterval(),
                        _minValue, _maxValue, START_ANGLE, 405));
                    _tickValues.Add(_minValue + i * _rpmConverter.GetGaugeTickInterval());
                }
            }
            _tickAngles.Add(405);
            _tickValues.Add(_maxValue);
            _tickAngles = _tickAngles.Distinct().ToList();
            _tickValues = _tickValues.Distinct().ToList();
        }
        /// <summary>
        /// Builds the analog gauge over the full byte range with a tick every 32 raw counts. Since
        /// 255/32 truncates to 7, ticks sit at 0, 32 ... 224, plus a final one at 255.
        /// RefreshGaugeLimits can replace this with the sensor's own range.
        /// </summary>
        public Gauge(AnalogInput analogInput, byte initialValueRaw, bool smooth) {
            _analogInput = analogInput;
            _minValue = 0;
            _maxValue = 255;
            _smooth = smooth;
            _renderValueDivider = 1;
            _valueFormatter = analogInput.GetValueFormatter();
            var numIntervals = (byte)((_maxValue - _minValue) / 32.0);
            _tickAngles = new List<double>();
            _tickValues = new List<double>();
            for(var i = 0; i <= numIntervals; i++) {
                _tickAngles.Add(Mapper.MapDouble(_minValue + i * 32, _minValue, _maxValue, START_ANGLE, 405));
                _tickValues.Add(_minValue + i * 32);
            }
            _tickAngles.Add(405);
            _tickValues.Add(_maxValue);
            _tickAngles = _tickAngles.Distinct().ToList();
            _tickValues = _tickValues.Distinct().ToList();
            if(!_smooth) {
                _currentValue = initialValueRaw;
            } else {
                _total = initialValueRaw * NUM_READINGS;
                _readIndex = 0;
                _previousValues = new int[NUM_READINGS];
                for(var i = 0; i < NUM_READINGS; i++) _previousValues[i] = initialValueRaw;
                _currentValue = (int)(_total / NUM_READINGS);
            }
        }
        /// <summary>
        /// Acts only in analog mode. With a sensor, the range is split into eight equal intervals:
        /// raw 20 to 220 gives an interval of 25 and ticks at 20, 45 ... 220. Without a sensor it
        /// falls back to 0 to 255 by 32. It does not set forceRedraw, so the cached face keeps the
        /// old ticks until that flag is set.
        /// </summary>
        public void RefreshGaugeLimits() {
            if(_analogInput == null) return;
            var sensor = _analogInput.GetSensor();
            double interval;
            if(sensor == null) {
                _minValue = 0;
                _maxValue = 255;
                interval = 32;
            } else {
                _minValue = sensor.GetMinRawValue();
                _maxValue = sensor.GetMaxRawValue();
                interval = (_maxValue - _minValue) / 8.0;
            }
            var numIntervals = (byte)((_maxValue - _minValue) / interval);
            _tickAngles = new List<double>();
            _tickValues = new List<double>();
            for(var i = 0; i <= numIntervals; i++) {
                _tickAngles.Add(Mapper.MapDouble(_minValue + i * interval, _minValue, _maxValue, START_ANGLE, 405));
                _tickValues.Add(_minValue + i * interval);
            }
            _tickAngles.Add(405);
            _tickValues.Add(_maxValue);
            _tickAngles = _tickAngles.Distinct().ToList();
            _tickValues = _tickValues.Distinct().ToList();
            // Only raises _currentValue to the new minimum. The needle in analog mode does not use
            // it; Render clamps the live reading instead.
            _currentValue = Math.Max(_currentValue, _minValue);
        }
        /// <summary>
        /// Does nothing in analog mode, because Render reads that value from the AnalogInput. With
        /// a temperature converter, the value is stored and averaged in Fahrenheit, and GetValueRaw
        /// converts it back to Celsius.
        /// </summary>
        public void SetValueRaw(int value) {
            if(_analogInput != null) return; //need to set the internal analog input object value somewhere else
            if(_temperatureConverter != null) value = _temperatureConverter.CelsiusToFahrenheit(value);
            if(!_smooth) {
                _currentValue = value;
            } else {
                // Replaces the oldest reading in the ring. With five readings of 100 and a new
                // 150, _total becomes 500 - 100 + 150 = 550 and _currentValue becomes 110; the int
                // cast truncates, so 552/5 also gives 110.
                _total -= _previousValues[_readIndex];
                _previousValues[_readIndex] = value;
                _total += value;
                _readIndex++;
                if(_readIndex >= NUM_READINGS) _readIndex = 0;
                _currentValue = (int)(_total / NUM_READINGS);
            }
            // The redline check uses the new single reading, not the smoothed average.
            if(_rpmConverter != null && _rpmConverter.UpdateRedline(value)) { //update the redline color if the value changed
                forceRedraw = true;
                UpdateRpmMode(); //might have also switched modes
            }
        }
        /// <summary>
        /// Unlike SetValueRaw, this fills the whole window with the value so the needle jumps to it
        /// at once instead of easing in over five readings. It does not check the RPM redline.
        /// </summary>
        public void ResetValue(int value) {
            if(_analogInput != null) return; //need to set the internal analog input object value somewhere else
            if(_temperatureConverter != null) value = _temperatureConverter.CelsiusToFahrenheit(value);
            if(!_smooth) {
                _currentValue = value;
            } else {
                _total = value * NUM_READINGS;
                _readIndex = 0;
                for(var i = 0; i < NUM_READINGS; i++) _previousValues[i] = value;
                _currentValue = (int)(_total / NUM_READINGS);
            }
        }
        /// <summary>
        /// Draws the cached face and then the needle onto g; a null or zero-sized canvas draws
        /// nothing. For example, a 300 by 200 canvas gives a diameter of 190, a radius of 95 and a
        /// center at (150, 100).
        /// </summary>
        public void Render(PictureBox canvas, Graphics g, string unit, Settings settings) {
            if(canvas == null) return;
            if(canvas.Width <= 0 || canvas.Height <= 0) return;
            g.Clear(SystemColors.Control);
            var centerX = canvas.Width / 2.0;
            var centerY = canvas.Height / 2.0;
            //restrict gauge to smallest side of available control (to ensure it's actually round and not oval)
            var actualDiameter = Math.Min(canvas.Width, canvas.Height) - DIAL_MARGIN;
            actualDiameter = Math.Max(DIAL_MIN_DIAMETER, actualDiameter); //if the area is too small, allow it to fall off the screen
            var actualRadius = actualDiameter / 2;
            //draw (or use pre-rendered bitmap) the dial face
            if(forceRedraw || _dialFaceBitmap == null) {
                _dialFaceBitmap = PreRender(canvas, unit, settings, centerX, centerY, actualDiameter, actualRadius);
                if(forceRedraw) forceRedraw = false;
            }
            // The face is drawn at the origin at the size it was built, so after a canvas resize
            // the old face stays until forceRedraw is set.
            g.DrawImage(_dialFaceBitmap, new PointF(0, 0));
            //draw the needle
            var needleRadius = actualRadius * 0.8; //arm length is 20% less than distance to tick labels
            var angle = 0.0;
            // Angles grow clockwise because screen y grows downward. The minimum sits at 135
            // degrees (lower left), the midpoint at 270 (straight up) and the maximum at 405,
            // which is 45 (lower right). Only the analog branch clamps its value; fixed and RPM
            // values outside the limits go to MapDouble unchanged.
            if(_analogInput == null && _rpmConverter == null) angle = Mapper.MapDouble(_currentValue, _minValue, _maxValue, 0.0, SWEEP_ANGLE) + START_ANGLE;
            else if(_analogInput != null) {
                var val = _analogInput.GetValueRaw();
                if(val < _minValue) val = _minValue;
                if(val > _maxValue) val = _maxValue;
                angle = Mapper.MapDouble(val, _minValue, _maxValue, 0.0, SWEEP_ANGLE) + START_ANGLE;
            } else if(_rpmConverter != null) angle = Mapper.MapDouble(_currentValue, _minValue, _maxValue, 0.0, SWEEP_ANGLE) + START_ANGLE;
            // The needle runs from a short tail opposite the tip, 20% of the needle length,
            // through the center to the tip.
            var counterweightPoint = ArcPoint(angle + 180.0, needleRadius * 0.2, centerX, centerY);
            var endPoint = ArcPoint(angle, needleRadius, centerX, centerY);
            using(var p = new Pen(settings.Gauge_color_needle, 2.5f)) g.DrawLine(p, counterweightPoint, endPoint);
        }
        /// <summary>
        /// Converts a polar position around the center to pixels, truncating to int. At 90 degrees
        /// the point lands directly below the center, because y increases downward.
        /// </summary>
        private static Point ArcPoint(double degrees, double radius, double centerX, double centerY) {
            var radians = Converter.DegToRad(degrees);
            var x = (int)(centerX + radius * Math.Cos(radians));
            var y = (int)(centerY + radius * Math.Sin(radians));
            return new Point(x, y);
        }

        //draw the dial background and tick marks on an offscreen bitmap
        private Bitmap PreRender(PictureBox canvas, string unit, Settings settings, double cenX, double cenY, double diameter, double radius) {
            var bitmap = new Bitmap(canvas.Width, canvas.Height);
            var bitmapGraphics = Graphics.FromImage(bitmap);
            bitmapGraphics.Clear(Color.Transparent);
            var rect = new Rectangle((int)(cenX - radius), (int)(cenY - radius), (int)diameter, (int)diameter);
            using(var p = new GraphicsPath()) {
                p.AddEllipse(rect);
                using(var faceBrush = new PathGradientBrush(p)) {
                    faceBrush.CenterPoint = new PointF((float)cenX, (float)cenY);
                    faceBrush.CenterColor = settings.Gauge_color_face_center;
                    faceBrush.SurroundColors = new[] { settings.Gauge_color_face_edge };
                    bitmapGraphics.FillPath(faceBrush, p);
                }
            }
            using(var p = new Pen(Color.Black, 2f)) bitmapGraphics.DrawEllipse(p, rect); //black border
            //draw the tick marks on the inside of the dial face
            var markGroupDiameter = diameter * 0.9; //arm length is 90% of dial Diameter
            // Tick marks run from 90% to 100% of this radius, and labels sit at 70% of it, which
            // is 63% of the dial radius.
            var markGroupRadius = markGroupDiameter / 2.0;
            using(var p = new Pen(settings.Gauge_color_scale, 2.0f)) {
                var markGroupRect = new Rectangle((int)(cenX - markGroupRadius),
                    (int)(cenY - markGroupRadius), (int)markGroupDiameter, (int)markGroupDiameter);
                bitmapGraphics.DrawArc(p, markGroupRect, (float)START_ANGLE, (float)SWEEP_ANGLE);
                //draw the labels inside the dial face
                var sFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                var fontFamily = new FontFamily("Verdana");
                // The font grows with the dial over diameters 145 to 240 and is clamped so it
                // stays between 6 and 11 points.
                var fontSize = (float)Mapper.MapDouble(diameter, 145.0, 240.0, 6.0, 11.0);
                if(fontSize < 6.0f) fontSize = 6.0f;
                if(fontSize > 11.0f) fontSize = 11.0f;
                var f = new Font(fontFamily, fontSize, FontStyle.Bold);
                using(var numberBrush = new SolidBrush(settings.Gauge_color_numbers)) {
                    for(var i = 0; i < _tickAngles.Count; i++) {
                        var tickPoint1 = ArcPoint(_tickAngles.ElementAt(i), markGroupRadius * 0.9, cenX, cenY); //the lines are 10% shorter
                        var tickPoint2 = ArcPoint(_tickAngles.ElementAt(i), markGroupRadius, cenX, cenY);
                        bitmapGraphics.DrawLine(p, tickPoint1, tickPoint2);
                        var labelPoint = ArcPoint(_tickAngles.ElementAt(i), markGroupRadius * 0.7, cenX, cenY); //the labels are 30% closer to the center
                        //temp gauge or fuel pressure gauge
                        if(_analogInput == null && _rpmConverter == null) {
                            var labelValue = _tickValues.ElementAt(i) * _rawToRealMultiplier / _renderValueDivider;
                            var val = labelValue.ToString(_valueFormatter);
                            bitmapGraphics.DrawString(val, f, numberBrush, labelPoint, sFormat);
                        } else if(_analogInput != null) {
                            var val = _analogInput.GetFormattedValueString((byte)_tickValues.ElementAt(i)); //might replace a number with >, <
                            bitmapGraphics.DrawString(val, f, numberBrush, labelPoint, sFormat);
                        } else if(_rpmConverter != null) {
                            // Commas become periods, so a culture that formats a value as "2,5"
                            // still shows "2.5".
                            var val = (_tickValues.ElementAt(i) / _renderValueDivider).ToString(_valueFormatter).Replace(',', '.');
                            bitmapGraphics.DrawString(val, f, numberBrush, labelPoint, sFormat);
                        }
                    }
                }
                sFormat.Dispose();
                fontFamily.Dispose();
            }
            using(var unitBrush = new SolidBrush(settings.Gauge_color_unit)) {
                //draw the unit string inside the dial face
                var unitPoint = ArcPoint(90.0, radius * 0.75, cenX, cenY);
                var sFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                var fontFamily = new FontFamily("Verdana");
                var fontSize = (float)Mapper.MapDouble(diameter, 145.0, 240.0, 6.0, 11.0);
                if(fontSize < 6.0f) fontSize = 6.0f;
                if(fontSize > 11.0f) fontSize = 11.0f;
                using(var f = new Font(fontFamily, fontSize, FontStyle.Bold)) {
                    // Analog mode ignores the unit parameter and uses the input's own unit.
                    if(_analogInput == null) bitmapGraphics.DrawString(unit, f, unitBrush, unitPoint, sFormat);
                    else bitmapGraphics.DrawString(_analogInput.GetUnit(), f, unitBrush, unitPoint, sFormat);
                }
                sFormat.Dispose();
                fontFamily.Dispose();
            }
            //draw the center cap last            
            var capDiameter = diameter * 0.1; //cap is 10% of Dial Diameter
            var capRadius = capDiameter / 2.0;
            var centerCapRect = new Rectangle((int)(cenX - capRadius), (int)(cenY - capRadius), (int)capDiameter, (int)capDiameter);
            using(var p = new GraphicsPath()) {
                p.AddEllipse(centerCapRect);
                using(var centerCapBrush = new PathGradientBrush(p)) {
                    // The gradient center is shifted up and left by half the cap radius, which
                    // puts the bright spot toward the upper left.
                    centerCapBrush.CenterPoint = new PointF((float)(cenX - capRadius * 0.5), (float)(cenY - capRadius * 0.5));
                    centerCapBrush.CenterColor = Color.WhiteSmoke;
                    centerCapBrush.SurroundColors = new[] { Color.DarkGray };
                    bitmapGraphics.FillPath(centerCapBrush, p);
                }
            }
            using(var p = new Pen(Color.DimGray, 2)) bitmapGraphics.DrawEllipse(p, centerCapRect); //outline
            return bitmap;
        }

        /// <summary>
        /// Returns the stored value, averaged when smoothing is on; temperature gauges undo the
        /// Fahrenheit conversion made on the way in. In analog mode this is only the initial or
        /// minimum-raised value, since SetValueRaw stores nothing there.
        /// </summary>
        public int GetValueRaw() {
            if(_temperatureConverter == null) return _currentValue;
            return _temperatureConverter.FahrenheitToCelsius(_currentValue);
        }
    }
}
