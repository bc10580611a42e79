/*
 * Records a time series of data-channel samples, stores it, plays it back and draws it in a
 * Windows Forms window. While logging is active, AddLine copies every channel's current value from
 * the parent form into a LogLine stamped by a stopwatch and updates per-channel minimum and
 * maximum values. When logging stops or a file is opened, SmoothLog builds a parallel averaged
 * list with its own extremes. SaveLog and OpenLog move the list to and from semicolon-separated
 * text through the parent form's file dialogs. UpdateLogIndices turns the search-bar fraction,
 * zoom and canvas width into the visible index window, which RenderLog, RenderLogScatter and the
 * seek and playback methods read afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Diagnostics;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Runtime.InteropServices;


namespace MapInterface.Classes
{
    /// <summary>
    /// Holds three gated modes: idle, active logging and playback. BeginLogging forces playback
    /// off, Playback refuses while logging, and AddLine only records when logging is active and
    /// playback is off, so at most one of the two flags is normally set.
    /// </summary>
    public class Log
    {
        // Parent
        private Form1 _parent;

        // Constants
        private const string DELIMITER = ";";
        private const string DELIMITER_LEGACY = ";";

        // Path
        private string _logsFolder;
        /// <summary>
        /// File name only, without folder; it is offered as the default name in both file dialogs
        /// and is replaced by the name the user picked after a successful save or open.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Combination of _logsFolder and _filename, kept in step with them whenever either
        /// changes.
        /// </summary>
        private string _fullFilename;        

        /// <summary>
        /// Drawing helper that every line, text, dot and image in this class goes through.
        /// </summary>
        private EngineLog _graphEngine;
        /// <summary>
        /// Zoom limits in pixels per sample. Because ZoomOut never goes below 0.75,
        /// 1/_pixelsPerSample is at most about 1.333, which rounds to 1, so the line-skip factor
        /// computed in RenderLog stays 1.
        /// </summary>
        private const float _MAX_PIXELS_PER_LINE = 50;
        private const float _MIN_PIXELS_PER_LINE = 0.75f;
        private const float _ZOOM_STEP = 1.2f;
        private const float _MIN_DOT_RADIUS = 1.5f;
        private const float _MAX_DOT_RADIUS = 6f;

        // Log
        private bool _active;
        private Stopwatch _stopwatch;
        /// <summary>
        /// Recorded or loaded samples in time order; index 0 is the oldest. Every index field in
        /// this class points into this list.
        /// </summary>
        private List<LogLine> _logLines;
        /// <summary>
        /// Averaged copy of _logLines with the same length and timestamps once SmoothLog has run.
        /// The renderers read from it when a filter setting is on and logging is not active.
        /// </summary>
        private List<LogLine> _logLinesSmooth;

        /// <summary>
        /// Sets the width of the smoothing window. SmoothLog adds up to this many earlier samples
        /// and up to this many minus one later samples to the current one, so at most six samples
        /// are averaged.
        /// </summary>
        private const int AVERAGE_SAMPLES = 3;

        /// <summary>
        /// Extremes of the raw data per channel. AddLine and OpenLog seed them from the first line
        /// and widen them on each later line. They set the vertical scale and the Max/Min labels in
        /// RenderLog.
        /// </summary>
        private int[] _channelMinValuesRaw;
        private int[] _channelMaxValuesRaw;

        /// <summary>
        /// Extremes of the smoothed data, filled only by SmoothLog. They are read instead of the
        /// raw extremes when line filtering is on and logging is not active.
        /// </summary>
        private int[] _channelMinValuesRawSmooth;
        private int[] _channelMaxValuesRawSmooth;

        // Search bar
        private double _searchBarLocation = 1;
        /// <summary>
        /// Height in pixels of the time-scale strip at the bottom of the log canvas; curves are
        /// scaled to fit above it.
        /// </summary>
        private const int _TIMESCALE_HEIGHT = 20;
        private Color _searchBarColor = Color.DodgerBlue;
        private const float _SEARCH_BAR_MARGIN = 3;
        /// <summary>
        /// Last pixel passed to SetIndexSearchBar; a repeated call with the same pixel is ignored,
        /// so the search bar doesn't override a position set by other means.
        /// </summary>
        private int _oldMouseLocationOnSearchBar;

        // Graphics variables
        private const int _TICK_MARK_LENGTH_LONG = 10;
        private const int _TICK_MARK_LENGTH_SHORT = 5;
        private const int _TEXT_MARGIN = 2;
        private const int _TEXT_LINE_SPACING = 12;
        private const float _FONT_SIZE = 7;

        private Color _TICK_MARK_COLOR = Color.White;
        private Color _TEXT_COLOR = Color.White;

        // Canvas and zoom
        private float _pixelsPerSample = 1;
        /// <summary>
        /// Both are rewritten from the canvas width by UpdateLogIndices and RenderLog.
        /// SetIndexMouseClick uses the stored center to turn a click into a sample offset.
        /// </summary>
        private int _canvasWidthPixels;
        /// <summary>
        /// Middle pixel column: (width - 1) / 2 truncated, e.g. 400 for an 801-pixel canvas.
        /// </summary>
        private int _canvasCenterPixelX;

        // Playback
        private bool _playback;

        // Indices and sample counts
        private int _indexCenter;
        /// <summary>
        /// Range of samples visible on the log canvas, set by UpdateLogIndices. RenderLogScatter
        /// reuses it when the scatter plot is linked to the log view.
        /// </summary>
        private int _indexLeft;
        private int _indexRight;

        /// <summary>
        /// Number of line segments to draw left and right of the center column. Only
        /// UpdateLogIndices computes them and RenderLog only reads them.
        /// </summary>
        private int _sampleCountLeft;
        private int _sampleCountRight;


        // Rendering / graphics
        private bool _scatterSelectedShow;
        /// <summary>
        /// Scatter selection as fractions of the plot area, 0..1 from the left edge and 0..1 from
        /// the bottom edge, so the selection stays at the same relative place when the panel is
        /// resized.
        /// </summary>
        private float _scatterSelectedX;
        private float _scatterSelectedY;

        /// <summary>
        /// Cached scatter layers. The background holds axes, ticks, labels and the colour scale.
        /// The points image holds only the dots on a transparent field, so new points can be added
        /// without redrawing the rest.
        /// </summary>
        private Image _scatterPointsImage;
        private Image _scatterBackground;

        /// <summary>
        /// Sample range plotted in the scatter view when it is neither logging nor linked to the
        /// log view; set by SetScatterLocationBegin and SetScatterLocationEnd.
        /// </summary>
        private int _scatterIndexBegin;
        private int _scatterIndexEnd;

        /// <summary>
        /// Space around the scatter plot area for tick labels, axis titles and, on the right, the
        /// colour scale. The same values are used in SetScatterLocation so that mouse hits line up
        /// with the drawing.
        /// </summary>
        private const int PLOT_MARGIN_LEFT = 45;
        private const int PLOT_MARGIN_TOP = 25;
        private const int PLOT_MARGIN_RIGHT = 55;
        private const int PLOT_MARGIN_BOTTOM = 35;
        private const int X_AXIS_TICK_VALUES = 5;
        private const int Y_AXIS_TICK_VALUES = 5;
        private const int TICK_VALUE_MARGIN = 3;
        /// <summary>
        /// Number of labels printed beside the colour scale, spread evenly from the Z minimum to
        /// the Z maximum.
        /// </summary>
        private const int COLOR_SCALE_VALUES = 16;


        /// <summary>
        /// Starts idle with empty lists, zeroed extremes and the default zoom of one pixel per
        /// sample. Sets up the default save location in a "Logs" folder under the process's current
        /// directory.
        /// </summary>
        public Log(Form1 parent)
        {
            _parent = parent;
            _active = false;

            _logLines = new List<LogLine>();
            _logLinesSmooth = new List<LogLine>();
            _stopwatch = new Stopwatch();

            _channelMinValuesRaw = new int[Settings.NUM_DATA_CHANNELS];
            _channelMaxValuesRaw = new int[Settings.NUM_DATA_CHANNELS];

            _channelMinValuesRawSmooth = new int[Settings.NUM_DATA_CHANNELS];
            _channelMaxValuesRawSmooth = new int[Settings.NUM_DATA_CHANNELS];
            

            for (int i = 0; i < Settings.NUM_DATA_CHANNELS; i++)
            {
                _channelMinValuesRaw[i] = 0;
                _channelMaxValuesRaw[i] = 0;

                _channelMinValuesRawSmooth[i] = 0;
                _channelMaxValuesRawSmooth[i] = 0;
            }


            _graphEngine = new EngineLog();

            // Path
            _logsFolder = Path.Combine(Directory.GetCurrentDirectory(), "Logs");
            // Default name offered by the first save dialog until a file has been saved or opened.
            _filename = "Untitled.efl";
            _fullFilename = Path.Combine(_logsFolder, _filename);

            // Create folder if not there
            if (Directory.Exists(_logsFolder) == false)
            {
                // Creating the folder up front means the dialogs' InitialDirectory always points
                // to an existing directory on first use.
                Directory.CreateDirectory(_logsFolder);
            }
        }

        /// <summary>
        /// Returns false if logging is already running. Otherwise it discards the previous log,
        /// stops playback and arms the stopwatch. The stopwatch is only started by the first
        /// AddLine, so the first sample gets timestamp 0.
        /// </summary>
        public bool BeginLogging()
        {
            // Already active
            if (_active == true)
            {
                return false;
            }

            // Stop playback
            _playback = false;

            // Empty data
            _logLines.Clear();
            // The smoothed list is emptied too, so the renderers never pair new raw data with an
            // old smoothed list of a different length.
            _logLinesSmooth.Clear();

            // Reset min-max values
            for (int i=0; i<Settings.NUM_DATA_CHANNELS; i++)
            {
                _channelMinValuesRaw[i] = 0;
                _channelMaxValuesRaw[i] = 0;
            }

            // Reset stops the stopwatch and sets it to zero, so ElapsedMilliseconds stays 0 until
            // AddLine starts it.
            _stopwatch.Reset();

            // Set active
            _active = true;

            // Scroll to the end of log
            _searchBarLocation = 1;

            // Success
            return true;
        }

        /// <summary>
        /// Returns false during playback or when not logging. After stopping the clock it builds
        /// the smoothed copy, which is why the filter options only affect a finished log.
        /// </summary>
        public bool StopLogging()
        {
            // Playback / not active
            if (_playback == true)
            {
                return false;
            }
            if (_active == false)
            {
                return false;
            }


            // Stop 
            _stopwatch.Stop();

            // Set active
            _active = false;

            // Filter log
            SmoothLog();


            // Success
            return true;
        }

        public bool IsActive()
        {
            return _active;
        }

        public int GetLogLength()
        {
            return _logLines.Count();
        }

        public bool IsPlaybackActive()
        {
            return _playback;
        }

        /// <summary>
        /// Appends one sample of all channels when logging is active and playback is off, and
        /// returns whether a line was added. The caller decides the sampling rate by how often it
        /// calls this.
        /// </summary>
        public bool AddLine()
        {
            if (_playback == true)
            {
                return false;
            }

            // Not active
            if (_active == false)
            {
                return false;
            }


            int[] dataValues = new int[Settings.NUM_DATA_CHANNELS];
            

            // Get data from DataChannels
            for (int i=0; i<Settings.NUM_DATA_CHANNELS; i++)
            {

                // Channel 0 is read with the flag false and every other channel with true. SaveLog
                // and the scatter plot treat channel 0 separately in the same way.
                if (i == 0)
                {
                    dataValues[i] = _parent.DataChannels[i].GetValueRaw(false);
                }
                else
                {
                    dataValues[i] = _parent.DataChannels[i].GetValueRaw(true);
                }
            }


            
            
            // Create line
            LogLine line = new LogLine(dataValues, _stopwatch.ElapsedMilliseconds);


            // The timestamp is the stopwatch time at this call, in milliseconds since the first
            // line.
            _logLines.Add(line);


            // The first line seeds both extremes with its own values. Seeding from zero instead
            // would make every all-positive channel report a minimum of 0.
            if (_logLines.Count == 1)
            {
                // First line added
                for (int i = 0; i < Settings.NUM_DATA_CHANNELS; i++)
                {
                    _channelMinValuesRaw[i] = dataValues[i];
                    _channelMaxValuesRaw[i] = dataValues[i];
                }


                // The clock starts only now, so timestamps are measured from the first sample
                // rather than from BeginLogging.
                _stopwatch.Start();
            }
            else
            {
                // Not first line
                for (int i=0; i<Settings.NUM_DATA_CHANNELS; i++)
                {
                    // Later lines only widen the range. For example, values 5, 9, 3 give min 3 and
                    // max 9.
                    if (dataValues[i] > _channelMaxValuesRaw[i])
                    {
                        _channelMaxValuesRaw[i] = dataValues[i];
                    }

                    if (dataValues[i] < _channelMinValuesRaw[i])
                    {
                        _channelMinValuesRaw[i] = dataValues[i];
                    }
                }
            }

            // Add line
            return true;
        }

        /// <summary>
        /// Writes the log as semicolon-separated text through the parent's save dialog. Refuses
        /// while logging, during playback, with fewer than two lines, or when the dialog is
        /// cancelled. Each row holds the time in milliseconds, the raw value of every channel, and
        /// then formatted values of channels 0, 1 and 2 for people reading the file.
        /// </summary>
        public bool SaveLog()
        {
            // Playback / active
            if (_active == true)
            {
                MessageBox.Show("Logging is active!", "Failed", MessageBoxButtons.OK);
                return false;
            }


            // No data
            if (_logLines.Count < 2)
            {
                // A log of fewer than two lines is not written; OpenLog likewise rejects files
                // with fewer than two good lines.
                return false;
            }

            if (_playback == true)
            {
                return false;
            }



            // Opens the dialog in the last used folder with the last used name.
            _parent.saveFileDialog_log.InitialDirectory = _logsFolder;
            _parent.saveFileDialog_log.FileName = _filename;


            // Save file
            if (_parent.saveFileDialog_log.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            // Write file
            _fullFilename = _parent.saveFileDialog_log.FileName;

            
            // The folder and name the user chose become the defaults for the next save or open.
            _logsFolder = Path.GetDirectoryName(_fullFilename);
            _filename = Path.GetFileName(_fullFilename);


            // Write the file
            using (StreamWriter writer = new StreamWriter(_fullFilename, false, Encoding.UTF8))
            {
                // Header


                List<string> oneHeader = new List<string>();

                // The first header column is "Time"; the rest are the channels' log names in
                // channel order. OpenLog matches columns by these names, not by position.
                oneHeader.Add("Time");


                for (int i=0; i<Settings.NUM_DATA_CHANNELS; i++)
                {
                    oneHeader.Add( _parent.DataChannels[i].GetLogName() );
                }


                // Two human headers
                oneHeader.Add("RPM REAL");
                // Three extra columns with text meant for people. Their headers don't normally
                // match a channel's log name, so OpenLog maps them to -1 and ignores their
                // contents.
                oneHeader.Add("AIN1 " + _parent.DataChannels[1].GetUnit());
                oneHeader.Add("AIN2 " + _parent.DataChannels[2].GetUnit());


                // All in
                writer.WriteLine(String.Join(DELIMITER, oneHeader));
                // Each write is flushed at once, so what has been written stays on disk if a later
                // line throws.
                writer.Flush();

                // Content
                foreach (LogLine oneLogLine in _logLines)
                {
                    // Time and raw values joined by the delimiter. For example, timestamp 1500
                    // with raw values 10, 20, 30 starts the row as "1500;10;20;30".
                    string oneLineString = String.Format("{0}{1}{2}",
                                                         oneLogLine.GetTimeStampMilliseconds(),
                                                         DELIMITER,
                                                         String.Join(DELIMITER, oneLogLine.GetDataValues()));


                    // Channel 0 is formatted with the flag false and channels 1 and 2 with true,
                    // matching how AddLine reads them. These strings are written after the raw
                    // values and OpenLog ignores them.
                    string rpm = _parent.DataChannels[0].GetFormattedValueString(oneLogLine.GetChannelDataValue(0), false);
                    string ch1 = _parent.DataChannels[1].GetFormattedValueString(oneLogLine.GetChannelDataValue(1), true);
                    string ch2 = _parent.DataChannels[2].GetFormattedValueString(oneLogLine.GetChannelDataValue(2), true);
                    
                    oneLineString += String.Format("{0}{1}{2}{3}{4}{5}",
                                                   DELIMITER, rpm,
                                                   DELIMITER, ch1,
                                                   DELIMITER, ch2);

                    writer.WriteLine(oneLineString);
                    writer.Flush();
                }
            }

            // After a save, the open dialog starts at the saved file.
            _parent.openFileDialog_log.InitialDirectory = _logsFolder;
            _parent.openFileDialog_log.FileName = _filename;


            // Success
            return true;
        }

        /// <summary>
        /// Reads a semicolon-separated log chosen in the parent's open dialog and replaces the
        /// current log only if at least two good lines were read. Refuses while logging and stops
        /// playback first. On any failure it shows a message, returns false and keeps the previous
        /// log, min/max values and paths.
        /// </summary>
        public bool OpenLog()
        {
            // Playback / active
            if (_active == true)
            {
                MessageBox.Show("Logging is active!", "Failed", MessageBoxButtons.OK);
                return false;
            }

            // Stop playback
            if (_playback == true)
            {
                // Playback must stop because the loaded log can have a different length and
                // _indexCenter could point past its end.
                StopPlayback();
            }

            



            _parent.openFileDialog_log.InitialDirectory = _logsFolder;
            _parent.openFileDialog_log.FileName = _filename;


            
            // Any result other than OK, such as Cancel, ends the method with false and without a
            // message.
            DialogResult result = _parent.openFileDialog_log.ShowDialog();

            bool successLoad = true;

            if (result == DialogResult.OK)
            {
                // Any exception thrown while reading or parsing, for example a file that can't be
                // opened, is caught below and reported as a failed open.
                try
                {
                    // Store the new log lines
                    List<LogLine> logLinesNew = new List<LogLine>();

                    // Read the file
                    using (StreamReader reader = new StreamReader(_parent.openFileDialog_log.FileName))
                    {
                        // Header
                        string firstLine = reader.ReadLine();
                        
                        // No data
                        if (firstLine == null)
                        {
                            // A file with no lines at all, not even a header.
                            MessageBox.Show("Empty log file!", "Error", MessageBoxButtons.OK);
                            successLoad = false;
                        }
                        else
                        {
                            


                            // Splitting on ';' yields one string per column. A header without a
                            // delimiter gives one column, which leaves no room for any channel.
                            List<string> headers = firstLine.Split(DELIMITER.ToCharArray()).ToList();
                            int headerCount = headers.Count();



                            // Enough values
                            if (headerCount < 2)
                            {
                                MessageBox.Show("Log contains no data channels!", "Error", MessageBoxButtons.OK);
                                successLoad = false;
                            }
                            else
                            {
                                // Find mapping between log and application. Logs can then ignore certain data channel in the action and also order may vary.

                                List<int> mapping = new List<int>();

                                // mapping[c] is the DataChannels index for file column c, or -1
                                // when no channel has that log name. For example, the header
                                // "Time;A;X;B", where A is channel 2's log name and B is channel
                                // 0's, gives [-1, 2, -1, 0]. This lets files hold channels in any
                                // order or leave some out.
                                int matchedChannelCount = 0;

                                for (int i = 0; i < headerCount; i++)
                                {
                                    string oneWord = headers.ElementAt(i);

                                    // Exact, case-sensitive match on the log name. If two columns
                                    // share a name, both map to the same channel and the later
                                    // column's value wins in each row.
                                    int index = Array.FindIndex(_parent.DataChannels, x => (x.GetLogName() == oneWord));

                                    // Add mapping
                                    mapping.Add(index);


                                    if (index != -1)
                                    {
                                        matchedChannelCount++;
                                    }                                    
                                }


                                // At least one column must match a channel; the time column
                                // normally matches nothing, so it doesn't count.
                                if (matchedChannelCount == 0)
                                {
                                    MessageBox.Show("Log contains no supported data channels!", "Error", MessageBoxButtons.OK);
                                    successLoad = false;
                                }
                                else
                                {
                                    // Read data lines
                                    long time = 0;

                                    // Reads until end of file. A line is kept only if it has
                                    // exactly as many fields as the header, the first field parses
                                    // as a long timestamp, and every mapped field parses as an
                                    // int. Other lines are skipped without a message.
                                    while (true)
                                    {

                                        bool isGoodLine = true;
                                        



                                        string oneDataLine = reader.ReadLine();

                                        if (oneDataLine == null)
                                        {
                                            break;
                                        }


                                        List<string> oneLineValues = oneDataLine.Split(DELIMITER.ToCharArray()).ToList();

                                        // A line with a different field count, such as a blank
                                        // line or a truncated last line, is skipped as a whole.
                                        if (oneLineValues.Count == headerCount)
                                        {
                                            // Channels missing from the file stay 0 in every
                                            // loaded line.
                                            int[] channelValues = new int[Settings.NUM_DATA_CHANNELS];

                                            // Time
                                            if (long.TryParse(oneLineValues.ElementAt(0), out time))
                                            {
                                                // Column 0 is the time. Only mapped columns are
                                                // parsed, so the formatted text columns written by
                                                // SaveLog never reject a line even if they contain
                                                // decimals or units.
                                                for (int i=1; i<headerCount; i++)
                                                {
                                                    int actualIndex = mapping[i];

                                                    if (actualIndex != -1)
                                                    {
                                                        int value; 

                                                        // One unparsable value in a mapped column discards
                                                        // the whole line rather than keeping a partial one.
                                                        if (int.TryParse(oneLineValues[i], out value))
                                                        {
                                                            channelValues[actualIndex] = value; 
                                                        }
                                                        else
                                                        {
                                                            isGoodLine = false;
                                                            break;
                                                        }
                                                          
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                isGoodLine = false;
                                            }

                                            // The line is kept with the parsed timestamp as
                                            // written; the order and spacing of the timestamps are
                                            // not checked.
                                            if (isGoodLine)
                                            {
                                                LogLine logline = new LogLine(channelValues, time);

                                                logLinesNew.Add(logline);
                                            }
                                        }
                                        
                                    }


                                    // Two lines are the minimum that the rest of the class needs:
                                    // the index clamps and the search-bar division by Count - 1
                                    // assume it.
                                    if (logLinesNew.Count < 2)
                                    {
                                        MessageBox.Show("Too few log lines!", "Error", MessageBoxButtons.OK);
                                        successLoad = false;
                                    }
                                    else
                                    {
                                        // Replace the log lines
                                        _logLines.Clear();
                                        // The new list replaces the old one only here, after all
                                        // checks have passed.
                                        _logLines = logLinesNew;

                                        

                                        // Reset min-max values
                                        for (int i = 0; i < Settings.NUM_DATA_CHANNELS; i++)
                                        {
                                            _channelMinValuesRaw[i] = 0;
                                            _channelMaxValuesRaw[i] = 0;
                                        }

                                        // The extremes are rebuilt from the loaded lines in the
                                        // same way as in AddLine: the first line seeds them and
                                        // later lines widen them.
                                        for (int i=0; i<_logLines.Count; i++)
                                        {
                                            int[] data = _logLines[i].GetDataValues();

                                            if (i == 0)
                                            {
                                                for (int ii = 0; ii < Settings.NUM_DATA_CHANNELS; ii++)
                                                {
                                                    _channelMinValuesRaw[ii] = data[ii];
                                                    _channelMaxValuesRaw[ii] = data[ii];
                                                }
                                            }
                                            else
                                            {
                                                
                                                for (int ii = 0; ii < Settings.NUM_DATA_CHANNELS; ii++)
                                                {
                                                    if (data[ii] < _channelMinValuesRaw[ii])
                                                    {
                                                        _channelMinValuesRaw[ii] = data[ii];
                                                    }

                                                    if (data[ii] > _channelMaxValuesRaw[ii])
                                                    {
                                                        _channelMaxValuesRaw[ii] = data[ii];
                                                    }
                                                }
                                            }
                                        }


                                        successLoad = true;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Also covers exceptions from the reader or from the channel lookup; the
                    // previous log stays in place.
                    MessageBox.Show("Opening log failed!", "Error", MessageBoxButtons.OK);
                    successLoad = false;
                }
            }
            else
            {
                successLoad = false;
            }

            

            // Smoothing and the path update run only after a successful load, so a failed open
            // changes no state except stopping playback.
            if (successLoad == true)
            {
                // Filter
                SmoothLog();


                _logsFolder = Path.GetDirectoryName(_parent.openFileDialog_log.FileName);
                // SafeFileName is the file name without its folder. Combining it with the folder
                // rebuilds the full path stored for later dialogs.
                _filename = _parent.openFileDialog_log.SafeFileName;
                _fullFilename = Path.Combine(_logsFolder, _filename);
            }

            return successLoad;
        }

        /// <summary>
        /// Draws a scatter plot of log samples: one channel on X, one on Y and a third as colour,
        /// with axis channels and limits taken from the parent's runtime settings. Background and
        /// points are cached in two bitmaps and copied onto the given Graphics last. With redrawAll
        /// false during logging, only the newest sample is added to the cached points. A selected
        /// location, if set, is joined to the nearest plotted sample, whose values are printed.
        /// </summary>
        public void RenderLogScatter(Panel canvas, Graphics graphics, bool redrawAll)
        {

            // Canvas size & center
            int canvasWidth = canvas.Width;
            int canvasHeight = canvas.Height;


            // Margins
            int mw = PLOT_MARGIN_LEFT;
            // mw, me, mn and ms are the left, right, top and bottom pixel bounds of the plot area.
            // For an 800 × 600 panel: mw 45, me 744, mn 25, ms 564, so the plot is 699 × 539.
            int me = canvasWidth - 1 - PLOT_MARGIN_RIGHT;
            int mn = PLOT_MARGIN_TOP;
            int ms = canvasHeight - 1 - PLOT_MARGIN_BOTTOM;

            int plotWidth = me - mw;
            int plotHeight = ms - mn;


            // Midpoints of the plot area, rounded to even. Used for the axis titles and to center
            // the colour scale vertically.
            int plotCenterY = mn + (int)Math.Round(plotHeight / 2.0, 0, MidpointRounding.ToEven);
            int plotCenterX = mw + (int)Math.Round(plotWidth / 2.0, 0, MidpointRounding.ToEven);



            // Calculate point size from widow size
            double sizeX = Mapper.MapDouble(canvasWidth, 500, 3600, 1.5, 6);
            double sizeY = Mapper.MapDouble(canvasHeight, 380, 1500, 1.5, 6);

            // Clamped to 1.5..6 whatever MapDouble returns for sizes outside its input range, so
            // the dot size stays in this range on very small or very large panels.
            if (sizeX < 1.5)
            {
                sizeX = 1.5;
            }

            if (sizeX > 6.0)
            {
                sizeX = 6.0;
            }

            if (sizeY < 1.5)
            {
                sizeY = 1.5;
            }

            if (sizeY > 6.0)
            {
                sizeY = 6.0;
            }

            float sizeDot;


            // The smaller of the two sizes is used, so on a wide but short panel the dots follow
            // the height.
            if (sizeX <= sizeY)
            {
                sizeDot = (float)sizeX;
            }
            else
            {
                sizeDot = (float)sizeY;
            }







            
            // Draw background image
            if (_scatterBackground == null | redrawAll == true)
            {
                // New
                _scatterBackground?.Dispose();
                // Rebuilt only when missing or when redrawAll is true. The caller must pass
                // redrawAll after a resize or after changing axis settings, because the cached
                // image keeps its old size and labels.
                _scatterBackground = new Bitmap(canvasWidth, canvasHeight);

                using (Graphics imageG = Graphics.FromImage(_scatterBackground))
                {
                    _graphEngine.SetBackgroundColor(Settings.Default_Color_log_background, imageG);



                    // Five tick lines per axis divide the plot into four equal parts; for a
                    // 539-pixel-high plot the horizontal lines are 134.75 pixels apart.
                    float yStep = plotHeight / (Y_AXIS_TICK_VALUES - 1.0f);
                    float xStep = plotWidth / (X_AXIS_TICK_VALUES - 1.0f);



                    // Horisontal ticklines
                    for (int i = 0; i < Y_AXIS_TICK_VALUES; i++)
                    {
                        float yy = mn + i * yStep;

                        _graphEngine.DrawDashedLine(Settings.Default_Color_log_scatter_tickLines,
                                                    mw + 1,
                                                    yy, me,
                                                    yy,
                                                    imageG);
                    }


                    // Vertical ticklines
                    for (int i = 0; i < X_AXIS_TICK_VALUES; i++)
                    {
                        float xx = mw + i * xStep;

                        _graphEngine.DrawDashedLine(Settings.Default_Color_log_scatter_tickLines,
                                                    xx,
                                                    mn + 1,
                                                    xx,
                                                    ms,
                                                    imageG);
                    }


                    // Border
                    _graphEngine.DrawLine(Settings.Default_Color_log_scatter_borders, mw, mn, me, mn, imageG);
                    _graphEngine.DrawLine(Settings.Default_Color_log_scatter_borders, mw, ms, me, ms, imageG);
                    _graphEngine.DrawLine(Settings.Default_Color_log_scatter_borders, mw, mn, mw, ms, imageG);
                    _graphEngine.DrawLine(Settings.Default_Color_log_scatter_borders, me, mn, me, ms, imageG);


                    


                    // Tick line values X
                    float rangeX = _parent.SettingsRuntime.ScatterPlot_x_axis_max - _parent.SettingsRuntime.ScatterPlot_x_axis_min;
                    // Tick labels go from the axis minimum to the maximum in four equal steps; min
                    // 0 and max 6000 give 0, 1500, 3000, 4500, 6000.
                    float stepX = rangeX / (X_AXIS_TICK_VALUES-1);

                    for (int i=0; i<X_AXIS_TICK_VALUES; i++)
                    {
                        int tickValue = (int)Math.Round((double)_parent.SettingsRuntime.ScatterPlot_x_axis_min + stepX * i, 0, MidpointRounding.ToEven);

                        // Pixel position of the label: the fraction i/4 of the plot width after
                        // mw, truncated to whole pixels.
                        float x = mw + (int)((i/(float)(X_AXIS_TICK_VALUES-1))*plotWidth);

                        // Text
                        string tickLineText = _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_x_axis_dataChannel].GetFormattedValueString(tickValue, true);

                        StringAlignment oneSA;

                        // The first label is left-aligned and the last right-aligned so that
                        // neither runs past the ends of the axis; the middle ones are centered on
                        // their tick.
                        if (i == 0)
                        {
                            oneSA = StringAlignment.Near;
                        }
                        else if (i == (X_AXIS_TICK_VALUES-1))
                        {
                            oneSA = StringAlignment.Far;
                        }
                        else
                        {
                            oneSA = StringAlignment.Center;
                        }


                        _graphEngine.DrawText(tickLineText, Color.White, 6.5f, x, ms + TICK_VALUE_MARGIN, 0f, oneSA, StringAlignment.Near, imageG);
                    }







                    // Tick line values Y
                    float rangeY = _parent.SettingsRuntime.ScatterPlot_y_axis_max - _parent.SettingsRuntime.ScatterPlot_y_axis_min;
                    float stepY = rangeY / (Y_AXIS_TICK_VALUES - 1);

                    for (int i = 0; i < Y_AXIS_TICK_VALUES; i++)
                    {
                        int tickValue = (int)Math.Round((double)_parent.SettingsRuntime.ScatterPlot_y_axis_min + stepY * i, 0, MidpointRounding.ToEven);

                        // Y labels are counted upward from the bottom border ms, so i = 0 is the
                        // minimum at the bottom.
                        float y = ms - (int)((i / (float)(Y_AXIS_TICK_VALUES - 1)) * plotHeight);

                        // Text
                        string tickLineText = _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_y_axis_dataChannel].GetFormattedValueString(tickValue, true);

                        StringAlignment oneSA;

                        // Vertical alignment matches this: the bottom label sits above its tick
                        // line and the top label below it, so both stay beside the plot.
                        if (i == 0)
                        {
                            oneSA = StringAlignment.Far;
                        }
                        else if (i == (Y_AXIS_TICK_VALUES - 1))
                        {
                            oneSA = StringAlignment.Near;
                        }
                        else
                        {
                            oneSA = StringAlignment.Center;
                        }


                        _graphEngine.DrawText(tickLineText, Color.White, 6.5f, mw - TICK_VALUE_MARGIN, y, 0f, StringAlignment.Far, oneSA, imageG);
                    }







                    // Color scale
                    Size sizeColorScale = new Size(10, (int)(plotHeight * 0.75f) ); // width, height

                    // The colour bar is 10 pixels wide and 75% of the plot height, placed 50
                    // pixels from the right edge and centered on the plot.
                    Point locationColorScale = new Point(canvasWidth-50, plotCenterY - (int)(sizeColorScale.Height/2.0));

                    _graphEngine.DrawVerticalGradientRectangle(locationColorScale, sizeColorScale, imageG);



                    // Tick line values Z
                    float rangeZ = _parent.SettingsRuntime.ScatterPlot_z_axis_max - _parent.SettingsRuntime.ScatterPlot_z_axis_min;
                    // Sixteen labels in fifteen steps from the Z minimum to the maximum; min 0 and
                    // max 1500 give steps of 100.
                    float stepZ = rangeZ / (COLOR_SCALE_VALUES - 1);

                    int colorScaleBottom = locationColorScale.Y + sizeColorScale.Height;


                    for (int i=0; i<COLOR_SCALE_VALUES; i++)
                    {
                        // Labels are placed from the bottom of the bar upward, so the lowest value
                        // is at the bottom.
                        float z = colorScaleBottom - (int)((i / (float)(COLOR_SCALE_VALUES-1)) * sizeColorScale.Height);

                        int tickValue = (int)Math.Round((double)_parent.SettingsRuntime.ScatterPlot_z_axis_min + stepZ * i, 0, MidpointRounding.ToEven);

                        string tickLineText = _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_z_axis_dataChannel].GetFormattedValueString(tickValue, true);

                        _graphEngine.DrawText(tickLineText, Color.White, 6.5f, locationColorScale.X + 13, z, 0f, StringAlignment.Near, StringAlignment.Center, imageG);
                    }





                    // Axis titles read "name [unit]" from the selected channels. The Y title is
                    // drawn rotated by 270 degrees, left of the Y tick labels.
                    DataChannel xChannel = _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_x_axis_dataChannel];
                    string xAxis = string.Format( "{0} [{1}]", xChannel.GetName(), xChannel.GetUnit());

                    _graphEngine.DrawText(xAxis, Color.White, 6.5f, plotCenterX, ms + 30, 0f, StringAlignment.Center, StringAlignment.Far, imageG);






                    // Plot title Y
                    DataChannel yChannel = _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_y_axis_dataChannel];

                    string yAxis = string.Format("{0} [{1}]", yChannel.GetName(), yChannel.GetUnit());

                    _graphEngine.DrawText(yAxis, Color.White, 6.5f, mw - 30, plotCenterY, 270, StringAlignment.Center, StringAlignment.Far, imageG);




                    // Plot title Z
                    DataChannel zChannel = _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_z_axis_dataChannel];

                    string zAxis = string.Format("{0} [{1}]", zChannel.GetName(), zChannel.GetUnit());

                    // The Z channel name is the plot's title, drawn larger above the top border.
                    _graphEngine.DrawText(zAxis, Color.White, 8.5f, plotCenterX, mn-5, 0f, StringAlignment.Center, StringAlignment.Far, imageG);




                }
            }




            // Draw points
            if (_scatterPointsImage == null | redrawAll == true || _playback == true)
            {
                // New points
                _scatterPointsImage?.Dispose();
                // The points layer is the size of the plot area and starts fully transparent. It
                // is rebuilt on redrawAll and on every frame during playback, so the plotted range
                // can follow the moving view.
                _scatterPointsImage = new Bitmap(plotWidth, plotHeight);

                using (Graphics imageG = Graphics.FromImage(_scatterPointsImage))
                {
                    // Erase always
                    imageG.Clear(Color.FromArgb(0, 0, 0, 0));
                }
            }




            // Possible selected point
            LogLine line = null;
            // Nearest sample to the selection marker so far; it stays null if nothing is plotted
            // inside the axis limits.
            float selectedPointX = 0, selectedPointY = 0;

            // Closest distance so far
            double minDistance = double.MaxValue;


            // Selected point
            float selectedMarkerPointX = 0, selectedMarkerPointY = 0;

            // Turns the stored fractions back into pixels of the current plot area, with Y
            // measured down from the top as in the bitmap.
            if (_scatterSelectedShow == true)
            {
                selectedMarkerPointX = _scatterSelectedX * plotWidth;
                selectedMarkerPointY = plotHeight - _scatterSelectedY * plotHeight;
            }





            if (_logLines.Count > 0)
            {



                // Inclusive range of samples to plot. While logging and not redrawing everything,
                // only the newest index is drawn on top of the cached dots, so the cost per new
                // sample doesn't grow with the log.
                int iBegin = 0;
                int iEnd = 0;


                if (_active == true)
                {
                    // Redrawing -> all points
                    // Adding a point -> just one (the new one)
                    if (redrawAll == false)
                    {
                        iBegin = _logLines.Count - 1;
                    }
                    
                    iEnd = _logLines.Count - 1;
                }
                else if (_parent.SettingsRuntime.Log_linkScatterToLogView == true)
                {
                    // Linked to the log view: plots the same samples that RenderLog shows, as set
                    // by the last UpdateLogIndices.
                    iBegin = _indexLeft;
                    iEnd = _indexRight;
                }
                else
                {
                    // Unlinked: uses the range chosen with SetScatterLocationBegin and
                    // SetScatterLocationEnd.
                    iBegin = _scatterIndexBegin;
                    iEnd = _scatterIndexEnd;
                }



                // Channels for scatter
                int xMin = _parent.SettingsRuntime.ScatterPlot_x_axis_min;
                int xMax = _parent.SettingsRuntime.ScatterPlot_x_axis_max;

                int yMin = _parent.SettingsRuntime.ScatterPlot_y_axis_min;
                int yMax = _parent.SettingsRuntime.ScatterPlot_y_axis_max;

                int zMin = _parent.SettingsRuntime.ScatterPlot_z_axis_min;
                int zMax = _parent.SettingsRuntime.ScatterPlot_z_axis_max;


                // For channel 0 the limits from settings are converted with ConvertRawToReal
                // before they are compared with stored values; other channels use the settings
                // limits as they are.
                if (_parent.SettingsRuntime.ScatterPlot_x_axis_dataChannel == 0)
                {
                    xMin = (int)_parent.DataChannels[0].ConvertRawToReal(xMin);
                    xMax = (int)_parent.DataChannels[0].ConvertRawToReal(xMax);
                }
                if (_parent.SettingsRuntime.ScatterPlot_y_axis_dataChannel == 0)
                {
                    yMin = (int)_parent.DataChannels[0].ConvertRawToReal(yMin);
                    yMax = (int)_parent.DataChannels[0].ConvertRawToReal(yMax);
                }
                if (_parent.SettingsRuntime.ScatterPlot_z_axis_dataChannel == 0)
                {
                    zMin = (int)_parent.DataChannels[0].ConvertRawToReal(zMin);
                    zMax = (int)_parent.DataChannels[0].ConvertRawToReal(zMax);
                }


                int xRange = 0;
                int yRange = 0;

                // Used as divisors below. Equal limits on an axis make a zero range, which gives
                // infinite or NaN float positions instead of an exception.
                xRange = xMax - xMin;
                yRange = yMax - yMin;







                using (Graphics imageG = Graphics.FromImage(_scatterPointsImage))
                {




                    // Scatter values
                    for (int i=iBegin; i<=iEnd; i++)
                    {
                        
                        LogLine oneLine;

                        // Raw lines are used while logging because the smoothed list is only
                        // rebuilt when logging stops or a file is opened.
                        if (_parent.SettingsRuntime.Log_filterScatter == false | _active == true)
                        {
                            oneLine = _logLines.ElementAt(i);
                        }
                        else
                        {
                            oneLine = _logLinesSmooth.ElementAt(i);
                        }

                        


                        int x = oneLine.GetChannelDataValue(_parent.SettingsRuntime.ScatterPlot_x_axis_dataChannel);
                        int y = oneLine.GetChannelDataValue(_parent.SettingsRuntime.ScatterPlot_y_axis_dataChannel);
                        int z = oneLine.GetChannelDataValue(_parent.SettingsRuntime.ScatterPlot_z_axis_dataChannel);

                        
                        
                        // Check limits
                        if (x >= xMin && x <= xMax && y >= yMin && y <= yMax)
                        {
                            // Z channel fix
                            if (z < zMin)
                            {
                                // Z is clamped to its limits, so out-of-range colour values are
                                // still drawn in the end colour; only X or Y outside their limits
                                // hide a sample.
                                z = zMin;
                            }
                            if (z > zMax)
                            {
                                z = zMax;
                            }


                            // Map the points
                            float xx = (x - xMin) / (float)xRange * plotWidth;
                            // Scales values to plot pixels and flips Y so larger values are
                            // higher. With X limits 0..1000, plot width 400 and x = 250, xx is
                            // 100; with Y limits 0..100, plot height 200 and y = 25, yy is 150.
                            float yy = plotHeight - (y - yMin) / (float)yRange * plotHeight;

                            


                            // Selected point?
                            if (_scatterSelectedShow == true)
                            {
                                // Straight-line pixel distance from the marker. Only samples that
                                // are drawn can be chosen.
                                float horDiff = xx - selectedMarkerPointX;
                                float verDiff = yy - selectedMarkerPointY;


                                double d = Math.Sqrt(Math.Pow(horDiff, 2) + Math.Pow(verDiff, 2));

                                // Using <= lets a later sample win a tie, so among samples at the
                                // same spot the newest in the range is chosen.
                                if (d <= minDistance)
                                {
                                    line = oneLine;
                                    minDistance = d;

                                    selectedPointX = xx;
                                    selectedPointY = yy;
                                }
                            }





                            
                            // Map color from Z channel value
                            Color pointColor = Mapper.MapScatterColor(z, zMin, zMax);

                            // Draw
                            _graphEngine.DrawDot(pointColor, xx, yy, sizeDot, imageG);
                        }
                    }
                }
            }



            // The background covers the whole panel and the points are placed at the plot's
            // top-left corner, which matches the offsets used when mapping samples.
            _graphEngine.DrawImage(_scatterBackground, 0, 0, graphics);
            _graphEngine.DrawImage(_scatterPointsImage, mw, mn, graphics);
            


            // Draw selected point
            if (_scatterSelectedShow == true && line != null)
            {
                // Trajectory
                _graphEngine.DrawLine(Color.FromArgb(128, 255, 255, 255),
                                       selectedMarkerPointX + mw,
                                       selectedMarkerPointY + mn,
                                       selectedPointX + mw,
                                       selectedPointY + mn,
                                       graphics);

                // The highlight square is about five pixels larger than a dot; the float size is
                // truncated first.
                float size = (int)(sizeDot + 5);

                _graphEngine.DrawRectangle(selectedPointX + mw, selectedPointY + mn, Color.White, new Size((int)size, (int)size), graphics);
                





                int xValue = line.GetChannelDataValue(_parent.SettingsRuntime.ScatterPlot_x_axis_dataChannel);
                int yValue = line.GetChannelDataValue(_parent.SettingsRuntime.ScatterPlot_y_axis_dataChannel);
                int zValue = line.GetChannelDataValue(_parent.SettingsRuntime.ScatterPlot_z_axis_dataChannel);

                string text1 = string.Format("{0} [{1}]",
                                             _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_x_axis_dataChannel].GetFormattedValueString(xValue, false),
                                             _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_x_axis_dataChannel].GetUnit());
                string text2 = string.Format("{0} [{1}]",
                                             _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_y_axis_dataChannel].GetFormattedValueString(yValue, false),
                                             _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_y_axis_dataChannel].GetUnit());
                string text3 = string.Format("{0} [{1}]",
                                             _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_z_axis_dataChannel].GetFormattedValueString(zValue, false),
                                             _parent.DataChannels[_parent.SettingsRuntime.ScatterPlot_z_axis_dataChannel].GetUnit());

                StringAlignment textAlignHor = StringAlignment.Near;
                StringAlignment textAlignVer = StringAlignment.Near;

                int textX = mw + 3;
                int textY = mn + 3;
                int textY2 = mn + 13;
                int textY3 = mn + 23;

                _graphEngine.DrawText(string.Format("X: {0}", text1), Color.White, 6.5f, textX, textY,  0, textAlignHor, textAlignVer, graphics);
                _graphEngine.DrawText(string.Format("Y: {0}", text2), Color.White, 6.5f, textX, textY2, 0, textAlignHor, textAlignVer, graphics);
                _graphEngine.DrawText(string.Format("Z: {0}", text3), Color.White, 6.5f, textX, textY3, 0, textAlignHor, textAlignVer, graphics);
            }
        }

        /// <summary>
        /// Stores a mouse position as the scatter selection and returns true, or returns false and
        /// keeps the old selection when the point is outside the plot borders. It computes the same
        /// margins as RenderLogScatter, so the panel passed here must be the scatter panel.
        /// </summary>
        public bool SetScatterLocation(int mouseX, int mouseY, Panel targetPanel)
        {
            // Canvas parameters
            int width = targetPanel.Width;
            int height = targetPanel.Height;


            int mw = PLOT_MARGIN_LEFT;
            int me = width - 1 - PLOT_MARGIN_RIGHT;
            int mn = PLOT_MARGIN_TOP;
            int ms = height - 1 - PLOT_MARGIN_BOTTOM;

            int plotWidth = me - mw;
            int plotHeight = ms - mn;

            

            // Not inside the plot area
            if (mouseX < mw | mouseX > me | mouseY < mn | mouseY > ms)
            {
                return false;
            }


            // For example, with mw 45 and a plot 699 wide, a click at x = 394.5 gives 0.5.
            _scatterSelectedX = (mouseX-mw)/(float)plotWidth;
            // Measured up from the bottom border, matching the way RenderLogScatter turns it back
            // into pixels.
            _scatterSelectedY = ( (ms-mouseY))/(float)plotHeight;

            _scatterSelectedShow = true;



            return true;
        }

        /// <summary>
        /// Sets the first sample of the unlinked scatter range from a fraction 0..1 of the log.
        /// Refused while logging. With fewer than two lines it resets the index to 0 and returns
        /// false.
        /// </summary>
        public bool SetScatterLocationBegin(float location)
        {
            if (_active)
            {
                return false;
            }

            // Log is loaded
            if (_logLines.Count >= 2)
            {
                // Limit
                if (location < 0)
                {
                    location = 0;
                }
                if (location > 1)
                {
                    location = 1;
                }

                // For example, location 0.5 and 100 lines give round(50 - 1) = 49.
                int index = (int)Math.Round(location * _logLines.Count - 1, 0, MidpointRounding.ToEven);

                // Range limit
                if (index < 0)
                {
                    index = 0;
                }
                // The begin index is kept at most at Count - 2, so at least one sample stays
                // available after it; location 1 with 100 lines gives 99, clamped to 98.
                if (index > (_logLines.Count - 2))
                {
                    index = _logLines.Count - 2;
                }

                // Save
                _scatterIndexBegin = index;


                return true;
            }
            
            // No log loaded
            _scatterIndexBegin = 0;
            
            return false;
        }

        /// <summary>
        /// Sets the last sample of the unlinked scatter range, in the same way as the begin setter.
        /// </summary>
        public bool SetScatterLocationEnd(float location)
        {
            if (_active)
            {
                return false;
            }


            // Log is loaded
            if (_logLines.Count >= 2)
            {
                // Limit
                if (location < 0)
                {
                    location = 0;
                }
                if (location > 1)
                {
                    location = 1;
                }

                // Location 1 with 100 lines gives 99, the last index.
                int index = (int)Math.Round(location * _logLines.Count - 1, 0, MidpointRounding.ToEven);

                // Range limit
                if (index > (_logLines.Count - 1))
                {
                    index = _logLines.Count - 1;
                }

                // The end index is kept at least at 1, matching the begin index, which is at most
                // Count - 2. The code does not check that begin is before end.
                if (index < 1)
                {
                    index = 1;
                }

                // Save
                _scatterIndexEnd = index;


                return true;
            }

            // No log loaded
            _scatterIndexEnd = 0;
            
            return false;
        }

        /// <summary>
        /// Timestamp of the scatter range start formatted as seconds; a log with fewer than two
        /// lines reports "0.000 s".
        /// </summary>
        public string GetScatterTimeBegin()
        {
            if (_logLines.Count < 2)
            {
                return "0.000 s";
            }


            return FormatTimeSeconds(_logLines.ElementAt(_scatterIndexBegin).GetTimeStampMilliseconds());
        }

        public string GetScatterTimeEnd()
        {
            if (_logLines.Count < 2)
            {
                return "0.000 s";
            }


            return FormatTimeSeconds(_logLines.ElementAt(_scatterIndexEnd).GetTimeStampMilliseconds());
        }

        /// <summary>
        /// Hides the selection marker; RenderLogScatter then skips the nearest-point search.
        /// </summary>
        public void ClearScatterLocation()
        {
            _scatterSelectedShow = false;
            _scatterSelectedX = 0;
            _scatterSelectedY = 0;
        }

        /// <summary>
        /// Computes the visible window of the log canvas: the center sample and how many segments
        /// fit to its left and right. It also stores the canvas width and center used by RenderLog
        /// and SetIndexMouseClick. During logging the newest sample sits at the center and nothing
        /// is shown to its right; otherwise the center comes from the search bar or from playback.
        /// </summary>
        public void UpdateLogIndices(Panel canvas)
        {
            _canvasWidthPixels = canvas.Width;
            // An 801-pixel canvas gives center column 400.
            _canvasCenterPixelX = (int)((_canvasWidthPixels - 1) / 2.0);
                        
            _indexLeft = 0;
            _indexRight = 0;

            _sampleCountLeft = 0;
            _sampleCountRight = 0;



            if (_active == true)
            {
                // Logging
                if (_logLines.Count >= 2)
                {
                    // While logging, the view follows the newest sample.
                    _indexCenter = _logLines.Count - 1;


                    // Segments that fit between pixel 0 and the center column inclusive. With
                    // center 400 and 2 pixels per sample, ceil(401 / 2) = 201, capped so the
                    // window never reaches before the first sample.
                    _sampleCountLeft = (int)Math.Ceiling((_canvasCenterPixelX + 1) / (double)_pixelsPerSample);

                    if (_sampleCountLeft > _logLines.Count - 1)
                    {
                        _sampleCountLeft = _logLines.Count - 1;
                    }


                    _indexLeft = _indexCenter - _sampleCountLeft;

                    if (_indexLeft < 0)
                    {
                        _indexLeft = 0;
                    }


                    // The right edge is the center; _sampleCountRight stays 0, so RenderLog draws
                    // nothing to the right while logging.
                    _indexRight = _indexCenter;
                }
                else
                {
                    _indexCenter = 0;
                }
            }
            else
            {
                // Not logging

                // Log is loaded
                if (_logLines.Count >= 2)
                {
                    // During playback the center is left as PlaybackTick set it; otherwise it
                    // follows the search-bar fraction, e.g. 0.5 on a 1001-line log gives index
                    // 500.
                    if (_playback == false)
                    {
                        _indexCenter = (int)Math.Round(_searchBarLocation * (_logLines.Count - 1), 0, MidpointRounding.ToEven);
                    }


                    // Range limit
                    if (_indexCenter < 0)
                    {
                        _indexCenter = 0;
                    }

                    if (_indexCenter > _logLines.Count - 1)
                    {
                        _indexCenter = _logLines.Count - 1;
                    }


                    // Sample count on the left side

                    _sampleCountLeft = (int)Math.Ceiling((_canvasCenterPixelX + 1) / (double)_pixelsPerSample);

                    // Capping at _indexCenter keeps the oldest segment end, at _indexCenter -
                    // _sampleCountLeft, at index 0 or later.
                    if (_sampleCountLeft > _indexCenter)
                    {
                        _sampleCountLeft = _indexCenter;
                    }


                    _indexLeft = _indexCenter - _sampleCountLeft;

                    if (_indexLeft < 0)
                    {
                        _indexLeft = 0;
                    }

                    
                    

                    // Sample count on the right side
                    _sampleCountRight = (int)Math.Ceiling((_canvasWidthPixels - _canvasCenterPixelX - 1) / (float)_pixelsPerSample) + 1;

                    // Pixels right of the center plus one extra segment, capped at the samples
                    // left. For an 801-pixel canvas at 1 pixel per sample: ceil(400 / 1) + 1 =
                    // 401.
                    if (_sampleCountRight > _logLines.Count - _indexCenter - 1)
                    {
                        _sampleCountRight = _logLines.Count - _indexCenter - 1;
                    }


                    // Newest visible sample; with the clamp above it is at most the last index.
                    _indexRight = _indexCenter + _sampleCountRight;

                }
                else
                {
                    _indexCenter = 0;
                }
            }
        }

        /// <summary>
        /// Draws the line chart of all enabled channels around the center sample, followed by the
        /// time scale, the center marker and the text labels. Each channel is stretched to the full
        /// height between its own min and max, raw or smoothed. It reads the window computed by
        /// UpdateLogIndices and doesn't compute it itself.
        /// </summary>
        public void RenderLog(Panel canvas, Graphics graphics)
        {
            // Set background color
            _graphEngine.SetBackgroundColor(Settings.Default_Color_log_background, graphics);

            // Canvas center
            _canvasWidthPixels = canvas.Width;
            _canvasCenterPixelX = (int)((_canvasWidthPixels - 1) / 2.0);



            // Available height for data channel lines (to not draw over the timescale at the bottom)
            int availableHeight = canvas.Height - _TIMESCALE_HEIGHT;


            // In what time we are now (we draw it beside timescale)
            string timeText = "";

            // Time of the center sample, printed beside the center line above the scale.
            if (_logLines.Count > 0)
            {
                timeText = FormatTimeSeconds(_logLines.ElementAt(_indexCenter).GetTimeStampMilliseconds());
            }


            // Scaling factors for data

            List<float> factors = new List<float>();


            for (int i=0; i<Settings.NUM_DATA_CHANNELS; i++)
            {


                int range = 0;

                // The raw extremes are used when line filtering is off or while logging, because
                // the smoothed extremes are only rebuilt after logging. The same choice decides,
                // in every place below, which list and which extremes to read.
                if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                {
                    range = _channelMaxValuesRaw.ElementAt(i) - _channelMinValuesRaw.ElementAt(i);
                }
                else
                {
                    range = _channelMaxValuesRawSmooth.ElementAt(i) - _channelMinValuesRawSmooth.ElementAt(i);
                }


                // A range below 5 is raised to 5. This avoids dividing by zero for a constant
                // channel, which is then drawn at the bottom, and stops tiny noise from filling
                // the whole height.
                if (range < 5)
                {
                    range = 5;
                }

                
                // 5 = smallest amplitude allowed
                factors.Add( ((float)(availableHeight - 1)) / range );  // max - min = range
            }








            // Should we skip lines?
            int skip = 1;

            // Below one pixel per sample, every skip-th sample would be drawn. Within the zoom
            // limits this rounds to 1.
            if (_pixelsPerSample < 1)
            {
                skip = (int)Math.Round(1f / _pixelsPerSample, 0, MidpointRounding.ToEven);

            }


            // e = earlier, l = later
            LogLine earlierLine = null, laterLine = null;

            // The two line values at the left side
            int valueEarlierLine = 0;
            int valueLaterLine = 0;


            // Draw the left side going backwards in time - including current time = mouse location
            float la1x = 0, la1y = 0, la2x = 0, la2y = 0;


            // The left half is drawn from the center backward in time, one segment per step.
            // Segment j joins sample _indexCenter - j at x = center - j × pps to sample
            // _indexCenter - j - 1 at x = center - (j + 1) × pps.
            for (int i = 0; i < Settings.NUM_DATA_CHANNELS; i++)
            {
                if (_parent.Settings.Logging_DataChannels[i])
                {

                    for (int j = 0; j < _sampleCountLeft; j += skip)
                    {
                        // The first step fetches both ends. Later steps reuse the previous far end
                        // as the near end and fetch only one new sample.
                        if (j == 0)
                        {
                            // Get the first two
                            if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                            {
                                earlierLine = _logLines.ElementAtOrDefault(_indexCenter - j);
                                laterLine = _logLines.ElementAtOrDefault(_indexCenter - j - skip);
                            }
                            else
                            {
                                earlierLine = _logLinesSmooth.ElementAtOrDefault(_indexCenter - j);
                                laterLine = _logLinesSmooth.ElementAtOrDefault(_indexCenter - j - skip);
                            }

                        }
                        else
                        {
                            // Get the next
                            if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                            {
                                earlierLine = laterLine;
                                laterLine = _logLines.ElementAtOrDefault(_indexCenter - j - skip);
                            }
                            else
                            {
                                earlierLine = laterLine;
                                laterLine = _logLinesSmooth.ElementAtOrDefault(_indexCenter - j - skip);
                            }

                            
                        }

                        // ElementAtOrDefault returns null for an index outside the list, so the
                        // loop stops at the start or end of the data instead of throwing.
                        if (earlierLine == null || laterLine == null)
                        {
                            // Data ended while drawing
                            break;
                        }
                        else
                        {
                            if (j == 0)
                            {
                                valueEarlierLine = earlierLine.GetChannelDataValue(i);
                                valueLaterLine = laterLine.GetChannelDataValue(i);



                                if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                                {
                                    // First line
                                    la1x = _canvasCenterPixelX - (1 * j * _pixelsPerSample);
                                    // Maps a value to a pixel row with the minimum at the bottom.
                                    // With availableHeight 200 and range 1000, the factor is
                                    // 199/1000 = 0.199; the minimum maps to row 199 and the
                                    // maximum to row 0.
                                    la1y = availableHeight - 1 - (valueEarlierLine - _channelMinValuesRaw.ElementAt(i)) * factors.ElementAt(i);

                                    // Second line
                                    la2x = _canvasCenterPixelX - (1 * (j + 1) * _pixelsPerSample);
                                    la2y = availableHeight - 1 - (valueLaterLine - _channelMinValuesRaw.ElementAt(i)) * factors.ElementAt(i);

                                }
                                else
                                {
                                    // First line
                                    la1x = _canvasCenterPixelX - (1 * j * _pixelsPerSample);
                                    la1y = availableHeight - 1 - (valueEarlierLine - _channelMinValuesRawSmooth.ElementAt(i)) * factors.ElementAt(i);

                                    // Second line
                                    la2x = _canvasCenterPixelX - ((j + 1) * _pixelsPerSample);
                                    la2y = availableHeight - 1 - (valueLaterLine - _channelMinValuesRawSmooth.ElementAt(i)) * factors.ElementAt(i);
                                }
                                
                                
                            }
                            else
                            {
                                valueEarlierLine = valueLaterLine;
                                valueLaterLine = laterLine.GetChannelDataValue(i);


                                

                                // The far end of the previous segment becomes the near end of this
                                // one, so the segments join into one line.
                                la1x = la2x;
                                la1y = la2y;


                                if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                                {
                                    // Second line
                                    la2x = _canvasCenterPixelX - (1 * (j + 1) * _pixelsPerSample);
                                    la2y = availableHeight - 1 - (valueLaterLine - _channelMinValuesRaw.ElementAt(i)) * factors.ElementAt(i);
                                }
                                else
                                {
                                    // Second line
                                    la2x = _canvasCenterPixelX - (1 * (j + 1) * _pixelsPerSample);
                                    la2y = availableHeight - 1 - (valueLaterLine - _channelMinValuesRawSmooth.ElementAt(i)) * factors.ElementAt(i);
                                }
                            }

                            // Draw line
                            _graphEngine.DrawLine(Settings.Default_Logging_DataChannelColors[i], la1x, la1y, la2x, la2y, graphics);
                        }
                    }
                }
            }


            // Draw the right side going forward in time

            float ra1x = 0, ra1y = 0, ra2x = 0, ra2y = 0;


            // The right half mirrors the left, going forward in time: segment j runs from center +
            // j × pps to center + (j + 1) × pps. It draws nothing while logging, because
            // _sampleCountRight is then 0.
            for (int i = 0; i < Settings.NUM_DATA_CHANNELS; i++)
            {
                if (_parent.Settings.Logging_DataChannels[i])
                {

                    for (int j = 0; j < _sampleCountRight; j += skip)
                    {
                        if (j == 0)
                        {
                            // Get the first two
                            if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                            {
                                earlierLine = _logLines.ElementAtOrDefault(_indexCenter + j);
                                laterLine = _logLines.ElementAtOrDefault(_indexCenter + j + skip);
                            }
                            else
                            {
                                earlierLine = _logLinesSmooth.ElementAtOrDefault(_indexCenter + j);
                                laterLine = _logLinesSmooth.ElementAtOrDefault(_indexCenter + j + skip);
                            }

                            
                        }
                        else
                        {
                            // Get the next
                            if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                            {
                                earlierLine = laterLine;
                                laterLine = _logLines.ElementAtOrDefault(_indexCenter + j + skip);
                            }
                            else
                            {
                                earlierLine = laterLine;
                                laterLine = _logLinesSmooth.ElementAtOrDefault(_indexCenter + j + skip);
                            }

                            
                        }

                        if (earlierLine == null || laterLine == null)
                        {
                            // Data ended while drawing
                            break;
                        }
                        else
                        {
                            // Subtracting a negative offset places these points to the right of
                            // the center.
                            if (j == 0)
                            {
                                valueEarlierLine = earlierLine.GetChannelDataValue(i);
                                valueLaterLine = laterLine.GetChannelDataValue(i);


                                if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                                {
                                    // First line
                                    ra1x = _canvasCenterPixelX - (-1 * j * _pixelsPerSample);
                                    ra1y = availableHeight - 1 - (valueEarlierLine - _channelMinValuesRaw.ElementAt(i)) * factors.ElementAt(i);

                                    // Second line
                                    ra2x = _canvasCenterPixelX - (-1 * (j + 1) * _pixelsPerSample);
                                    ra2y = availableHeight - 1 - (valueLaterLine - _channelMinValuesRaw.ElementAt(i)) * factors.ElementAt(i);
                                }
                                else
                                {
                                    // First line
                                    ra1x = _canvasCenterPixelX - (-1 * j * _pixelsPerSample);
                                    ra1y = availableHeight - 1 - (valueEarlierLine - _channelMinValuesRawSmooth.ElementAt(i)) * factors.ElementAt(i);

                                    // Second line
                                    ra2x = _canvasCenterPixelX - (-1 * (j + 1) * _pixelsPerSample);
                                    ra2y = availableHeight - 1 - (valueLaterLine - _channelMinValuesRawSmooth.ElementAt(i)) * factors.ElementAt(i);
                                }


                                
                            }
                            else
                            {
                                valueEarlierLine = valueLaterLine;
                                valueLaterLine = laterLine.GetChannelDataValue(i);


                                ra1x = ra2x;
                                ra1y = ra2y;


                                if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                                {
                                    // Second line
                                    ra2x = _canvasCenterPixelX - (-1 * (j + 1) * _pixelsPerSample);
                                    ra2y = availableHeight - 1 - (valueLaterLine - _channelMinValuesRaw.ElementAt(i)) * factors.ElementAt(i);
                                }
                                else
                                {
                                    // Second line
                                    ra2x = _canvasCenterPixelX - (-1 * (j + 1) * _pixelsPerSample);
                                    ra2y = availableHeight - 1 - (valueLaterLine - _channelMinValuesRawSmooth.ElementAt(i)) * factors.ElementAt(i);
                                }
                            }

                            // Draw line
                            _graphEngine.DrawLine(Settings.Default_Logging_DataChannelColors[i], ra1x, ra1y, ra2x, ra2y, graphics);
                        }
                    }
                }
            }




            // Draw vertical separator lines on the bottom of the drawing area
            float tickDrawYStart = canvas.Height - _TICK_MARK_LENGTH_LONG;
            // Long marks rise 10 pixels and short marks 5 pixels from the bottom edge; both end at
            // the last pixel row.
            float tickDrawYStart2 = canvas.Height - _TICK_MARK_LENGTH_SHORT;

            float tickDrawYEnd = canvas.Height - _TIMESCALE_HEIGHT;
            float tickDrawYEnd2 = canvas.Height - 1;

            // Five long marks split the width into quarters and thirteen short marks into
            // twelfths; a 1201-pixel canvas gives marks every 300 and every 100 pixels.
            float pixValuesLong = (canvas.Width - 1) / 4.0f;
            float pixValuesShort = (canvas.Width - 1) / 12.0f;

            for (int i = 0; i < 5; i++)
            {
                _graphEngine.DrawLine(_TICK_MARK_COLOR, i * pixValuesLong, tickDrawYStart, i * pixValuesLong, tickDrawYEnd2, graphics);
            }

            for (int i = 0; i < 13; i++)
            {
                _graphEngine.DrawLine(_TICK_MARK_COLOR, i * pixValuesShort, tickDrawYStart2, i * pixValuesShort, tickDrawYEnd2, graphics);
            }


            // Draw horizontal lines separating text strips and seconds scale from other contents
            _graphEngine.DrawLine(_TICK_MARK_COLOR, 0, tickDrawYEnd, canvas.Width - 1, tickDrawYEnd, graphics);
            _graphEngine.DrawLine(_TICK_MARK_COLOR, 0, tickDrawYEnd2, canvas.Width - 1, tickDrawYEnd2, graphics);

            // Draw vertical line at the center of the canvas
            _graphEngine.DrawLine(Color.FromArgb(128, 255, 255, 255), _canvasCenterPixelX, 0, _canvasCenterPixelX, tickDrawYEnd-1, graphics);



            
            // The time text starts at the center column and sits in the strip above the bottom
            // edge.
            _graphEngine.DrawText(timeText, _TEXT_COLOR, _FONT_SIZE, _canvasCenterPixelX, canvas.Height - 5, 0f, StringAlignment.Near, StringAlignment.Far, graphics);



            int offset = 0;
            float x;
            float yy;
            string t;
            Color c;


            



            // Current channel values
            offset = 0;


            // Channel indices 21 down to 0 are drawn upward from the top of the time scale, one
            // line per enabled channel, so the lowest index ends up at the top of the stack, the
            // same order as the name list at the top right.
            for (int i = 21; i >= 0; i--)
            {
                if (_parent.Settings.Logging_DataChannels[i])
                {
                    x = _canvasCenterPixelX + 2;
                    yy = tickDrawYEnd - 1 - offset * _TEXT_LINE_SPACING;


                    // With fewer than two lines there is nothing to show, and each value is "-".
                    if (_logLines.Count > 1)
                    {
                        // While logging, the live formatted value from the channel object is shown
                        // instead of a logged one.
                        if (_active == true)
                        {
                            t = _parent.DataChannels[i].GetFormattedValueString();
                        }
                        else
                        {
                            int val = 0;
                            // When not logging, the shown value comes from the center sample, raw
                            // or smoothed according to the line filter, so it matches the curve
                            // under the center line.
                            if (_parent.SettingsRuntime.Log_filterLines == false)
                            {
                                val = _logLines.ElementAt(_indexCenter).GetDataValues().ElementAt(i);
                            }
                            else
                            {
                                {
                                    val = _logLinesSmooth.ElementAt(_indexCenter).GetDataValues().ElementAt(i);
                                }
                            }

                            t = _parent.DataChannels[i].GetFormattedValueString(val, false);
                        }
                    }
                    else
                    {
                        t = "-";
                    }


                    c = Settings.Default_Logging_DataChannelColors[i];

                    _graphEngine.DrawText(t, c, _FONT_SIZE, x, yy, 0f, StringAlignment.Near, StringAlignment.Far, graphics);

                    offset++;
                }
            }



            
            // Channel names (right aligned)
            offset = 0;

            // Channel names are listed top-down at the right edge in channel order, one line per
            // enabled channel.
            for (int i=0; i<Settings.NUM_DATA_CHANNELS; i++)
            {
                if (_parent.Settings.Logging_DataChannels[i])
                {
                    x = _canvasWidthPixels - 1 - 2;
                    yy = _TEXT_MARGIN + offset * _TEXT_LINE_SPACING;
                    t = _parent.DataChannels[i].GetName();
                    c = Settings.Default_Logging_DataChannelColors[i];

                    _graphEngine.DrawText(t, c, _FONT_SIZE, x, yy, 0f, StringAlignment.Far, StringAlignment.Near, graphics);

                    offset++;
                }
            }






            // Maximum values (left aligned)
            offset = 0;

            // Max labels at the top left use the same extremes that scale the curves, so the top
            // of each curve matches its label.
            for (int i=0; i<Settings.NUM_DATA_CHANNELS; i++)
            {
                if (_parent.Settings.Logging_DataChannels[i])
                {
                    x = _TEXT_MARGIN;
                    yy = _TEXT_MARGIN + offset * _TEXT_LINE_SPACING;

                    int max = 0;
                    
                    if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                    {
                        max = _channelMaxValuesRaw.ElementAt(i);
                    }
                    else
                    {
                        max = _channelMaxValuesRawSmooth.ElementAt(i);
                    }


                    t = string.Format("Max = {0} [{1}]", _parent.DataChannels[i].GetFormattedValueString(max, false), _parent.DataChannels[i].GetUnit());


                    c = Settings.Default_Logging_DataChannelColors[i];

                    _graphEngine.DrawText(t, c, _FONT_SIZE, x, yy, 0f, StringAlignment.Near, StringAlignment.Near, graphics);

                    offset++;
                }
            }


            // Curernt minimum values (left aligned)
            offset = 0;

            // Min labels are stacked upward from the time scale in the same order as the current
            // values.
            for (int i = 21; i >= 0; i--)
            {
                if (_parent.Settings.Logging_DataChannels[i])
                {
                    x = _TEXT_MARGIN;
                    yy = tickDrawYEnd - 1 - offset * _TEXT_LINE_SPACING;


                    int min = 0;

                    if (_parent.SettingsRuntime.Log_filterLines == false || _active == true)
                    {
                        min = _channelMinValuesRaw.ElementAt(i);
                    }
                    else
                    {
                        min = _channelMinValuesRawSmooth.ElementAt(i);
                    }

                    t = string.Format("Min = {0} [{1}]", _parent.DataChannels[i].GetFormattedValueString(min, false), _parent.DataChannels[i].GetUnit());


                    c = Settings.Default_Logging_DataChannelColors[i];


                    _graphEngine.DrawText(t, c, _FONT_SIZE, x, yy, 0f, StringAlignment.Near, StringAlignment.Far, graphics);

                    offset++;
                }
            }
            
        }

        /// <summary>
        /// Multiplies the zoom by 1.2 up to 50 pixels per sample; it returns false only when
        /// already at the limit. From 1: 1.2, 1.44, 1.728 and so on. Callers need UpdateLogIndices
        /// afterwards, because the sample counts depend on the zoom.
        /// </summary>
        public bool ZoomIn()
        {
            // Already limit
            if (_pixelsPerSample >= _MAX_PIXELS_PER_LINE)
            {
                return false;
            }


            _pixelsPerSample *= _ZOOM_STEP;

            if (_pixelsPerSample > _MAX_PIXELS_PER_LINE)
            {
                _pixelsPerSample = _MAX_PIXELS_PER_LINE;
            }

            return true;
        }

        /// <summary>
        /// Divides by 1.2 down to 0.75 pixels per sample: from 1 the next value is 0.833, then
        /// 0.694, which is raised to 0.75.
        /// </summary>
        public bool ZoomOut()
        {
            // Already limit
            if (_pixelsPerSample <= _MIN_PIXELS_PER_LINE)
            {
                return false;
            }


            _pixelsPerSample /= _ZOOM_STEP;

            if (_pixelsPerSample < _MIN_PIXELS_PER_LINE)
            {
                _pixelsPerSample = _MIN_PIXELS_PER_LINE;
            }

            return true;
        }

        /// <summary>
        /// Moves the center to a sample index, clamped into the log, and keeps the search-bar
        /// fraction in step so UpdateLogIndices gives back the same index. Ignored while logging.
        /// </summary>
        public void SetIndex(int index)
        {
            if (_active == true)
            {
                return;
            }


            if (index < 0)
            {
                index = 0;
            }

            if (index > _logLines.Count - 1)
            {
                index = _logLines.Count - 1;
            }


            _indexCenter = index;

            // For example, index 250 on a 501-line log gives 250 / 500 = 0.5.
            _searchBarLocation = _indexCenter / (double)(_logLines.Count-1);
        }

        /// <summary>
        /// Jumps to the newest sample.
        /// </summary>
        public void SetIndexEnd()
        {
            SetIndex(_logLines.Count - 1);
        }

        /// <summary>
        /// Moves the center by the number of samples between the click and the center column, and
        /// returns true only when the index changed. It uses the canvas center and zoom stored by
        /// the last UpdateLogIndices or RenderLog.
        /// </summary>
        public bool SetIndexMouseClick(int mouseLocationPixels)
        {
            if (_active == true)
            {
                return false;
            }

            if (_logLines.Count < 2)
            {
                return false;
            }


            int oldIndex = _indexCenter;

            // Corresponds to displaced distance in "samples"
            int displace = (int)Math.Round((mouseLocationPixels - _canvasCenterPixelX) / _pixelsPerSample, 0, MidpointRounding.ToEven);

            
            // With the center at 400, a click at 460 and 1.2 pixels per sample: round(60 / 1.2) =
            // 50, so the view moves 50 samples forward; a click left of the center moves it
            // backward.
            _indexCenter += displace;

            // Limit
            if (_indexCenter < 0)
            {
                _indexCenter = 0;
            }

            if (_indexCenter > _logLines.Count-1)
            {
                _indexCenter = _logLines.Count - 1;
            }


            // Set searchbar location
            _searchBarLocation = _indexCenter / (double)(_logLines.Count - 1);

            // Returns false when the clamp kept the index where it was, for example when clicking
            // further past the end of the log.
            if (oldIndex != _indexCenter)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns a pixel position on the search bar into a fraction of the log and into a center
        /// index. Returns true only when the index changed. Refused while logging or with fewer
        /// than two lines.
        /// </summary>
        public bool SetIndexSearchBar(int mouseLocation, int searchBarWidth)
        {
            // Logging must be stopped
            if (_active == true)
            {
                return false;
            }

            // No valid log
            if (_logLines.Count < 2)
            {
                return false;
            }




            // Change mouse location to search bar location
            double searchBarLocation = mouseLocation / (double)searchBarWidth;

            if (searchBarLocation < 0)
            {
                searchBarLocation = 0;
            }

            if (searchBarLocation > 1)
            {
                searchBarLocation = 1;
            }



            int oldIndex = _indexCenter;


            // The same pixel as last time is ignored, so a repeated event at one position doesn't
            // undo a position set by clicking, SetIndex or playback.
            if (mouseLocation != _oldMouseLocationOnSearchBar)
            {
                _oldMouseLocationOnSearchBar = mouseLocation;


                _searchBarLocation = searchBarLocation;

                // Fraction to index: pixel 150 on a 300-pixel bar gives 0.5, and with 1001 lines
                // that is index 500.
                _indexCenter = (int)Math.Round(_searchBarLocation * (_logLines.Count - 1), 0, MidpointRounding.ToEven);


                if (_indexCenter != oldIndex)
                {
                    return true;
                }

                return false;

            }
            else
            {

                return false;
            }
        }

        /// <summary>
        /// Draws the progress bar: a filled part whose width follows _searchBarLocation, with black
        /// after it, both inset by a 3-pixel margin.
        /// </summary>
        public void RenderSearchBar(Panel canvas, Graphics g)
        {
            // New width
            float searchBarWidthPixelNew = (float)(_SEARCH_BAR_MARGIN + (canvas.Width - 2 * _SEARCH_BAR_MARGIN) * _searchBarLocation);


            using (Brush b = new SolidBrush(_searchBarColor))
            {
                // The filled width is margin + (width - 2 × margin) × fraction; a 406-pixel panel
                // at 0.5 gives 3 + 200 = 203.
                g.FillRectangle(b, _SEARCH_BAR_MARGIN, _SEARCH_BAR_MARGIN, searchBarWidthPixelNew, canvas.Height - 2 * _SEARCH_BAR_MARGIN);
            }

            using (Brush b = new SolidBrush(Color.Black))
            {
                // The black part starts where the filled part ends.
                g.FillRectangle(b, searchBarWidthPixelNew, _SEARCH_BAR_MARGIN, canvas.Width - _SEARCH_BAR_MARGIN, canvas.Height - _SEARCH_BAR_MARGIN);
            }

        }

        /// <summary>
        /// Formats milliseconds as hours:minutes:seconds.milliseconds; 3723004 ms gives
        /// "01:02:03.004". Only the hours component of the TimeSpan is printed, so days are not
        /// shown.
        /// </summary>
        public string FormatTimeTotal(long milliseconds)
        {
            TimeSpan ts = TimeSpan.FromMilliseconds(milliseconds);

            return string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D3}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
        }

        /// <summary>
        /// Formats milliseconds as seconds with three decimals; 1234 ms gives "1.234 s". A comma
        /// decimal separator from the current culture is replaced by a point.
        /// </summary>
        public string FormatTimeSeconds(long milliseconds)
        {
            TimeSpan ts = TimeSpan.FromMilliseconds(milliseconds);

            return string.Format("{0} s", ts.TotalSeconds.ToString("0.000").Replace(',', '.'));
        }

        /// <summary>
        /// Switches playback on if logging is off and the log has at least two lines. Nothing
        /// advances until PlaybackTick is called.
        /// </summary>
        public bool Playback()
        {
            // Active / not enough data
            if (_active == true)
            {
                return false;
            }
            if (_logLines.Count < 2)
            {
                return false;
            }


            _playback = true;

            return true;
        }

        /// <summary>
        /// Switches playback off and leaves the center index where playback left it; refused while
        /// logging.
        /// </summary>
        public bool StopPlayback()
        {
            if (_active == true)
            {
                return false;
            }

            _playback = false;

            return true;
        }

        /// <summary>
        /// Advances playback by one sample per call, so playback speed depends on how often the
        /// caller ticks. On reaching the last sample it stops playback and returns false.
        /// </summary>
        public bool PlaybackTick()
        {
            // Active / log not loaded
            if (_active == true)
            {
                return false;
            }

            // Not in playback mode
            if (_playback == false)
            {
                return false;
            }


            // UpdateLogIndices does not recompute the center from the search bar during playback,
            // so this increment is what moves the view.
            _indexCenter++;

            if (_indexCenter > _logLines.Count - 1)
            {
                _indexCenter = _logLines.Count - 1;
                _playback = false;

                return false;
            }


            _searchBarLocation = _indexCenter / (double)(_logLines.Count - 1);


            return true;
        }

        /// <summary>
        /// Returns the channel values of the center sample, smoothed or raw according to the line
        /// filter. If the center is outside the selected list, for example because it is empty, a
        /// new all-zero array is returned.
        /// </summary>
        public int[] GetCurrentData()
        {
            // Data channels values (real / raw / string)

            LogLine line;

            if (_parent.SettingsRuntime.Log_filterLines == false)
            {
                line = _logLines.ElementAtOrDefault(_indexCenter);
            }
            else
            {
                line = _logLinesSmooth.ElementAtOrDefault(_indexCenter);
            }


            if (line == null)
            {
                return new int[Settings.NUM_DATA_CHANNELS];
            }


            return line.GetDataValues();
        }

        /// <summary>
        /// Rebuilds _logLinesSmooth as a moving average of _logLines and recomputes the smoothed
        /// extremes. Only channels 1 and 2 are averaged; every other channel and the timestamp are
        /// copied unchanged. It must run after any change to _logLines, which StopLogging and
        /// OpenLog do.
        /// </summary>
        private void SmoothLog()
        {
            // Per-channel switch; true only at indices 1 and 2. Each entry is read for every
            // channel index, so it needs an entry for each data channel.
            bool[] smoothedChannels = new bool[] { false, true, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };

            // A new list replaces the old one instead of being appended to, so its length always
            // equals the raw list's length.
            _logLinesSmooth = new List<LogLine>();


            for (int i=0; i<Settings.NUM_DATA_CHANNELS; i++)
            {
                _channelMinValuesRawSmooth[i] = 0;
                _channelMaxValuesRawSmooth[i] = 0;
            }



            for (int i = 0; i < _logLines.Count; i++)
            {
                long logTime = _logLines[i].GetTimeStampMilliseconds();



                // Copy data
                int[] values = new int[Settings.NUM_DATA_CHANNELS];


                // Left samples
                for (int ii=0; ii<Settings.NUM_DATA_CHANNELS; ii++)
                {
                    values[ii] = _logLines[i].GetChannelDataValue(ii);
                }

                // The current sample is counted once. Every neighbour found increments the count,
                // and only the smoothed channels are divided by it.
                int count = 1;

                // Up to three earlier samples, stopping at the start of the log; at i = 0 there
                // are none.
                for (int ii = i - 1; ii >= i - AVERAGE_SAMPLES; ii--)
                {
                    if (ii < 0)
                    {
                        break;
                    }

                    int[] temp = _logLines.ElementAt(ii).GetDataValues();


                    for (int iii=0; iii<Settings.NUM_DATA_CHANNELS; iii++)
                    {
                        if (smoothedChannels[iii] == true)
                        {
                            values[iii] += temp[iii];
                        }
                    }

                    count++;
                }

                // Right samples
                for (int ii = i + 1; ii < i + AVERAGE_SAMPLES; ii++)
                {
                    // Only two later samples, because the loop stops before i + 3, so the window
                    // is uneven: up to three before and two after. At the end of the log there are
                    // fewer.
                    if (ii > _logLines.Count - 1)
                    {
                        break;
                    }

                    int[] temp = _logLines.ElementAt(ii).GetDataValues();

                    for (int iii = 0; iii < Settings.NUM_DATA_CHANNELS; iii++)
                    {
                        if (smoothedChannels[iii] == true)
                        {
                            values[iii] += temp[iii];
                        }
                    }

                    count++;
                }



                // Average
                for (int ii = 0; ii < Settings.NUM_DATA_CHANNELS; ii++)
                {
                    // Dont't touch time
                    if (smoothedChannels[ii] == true)
                    {
                        // Average rounded to even. For values 10, 20, 30, 40, 50, 60 at indices 0
                        // to 5 and i = 3, the sum of 40, 30, 20, 10, 50 and 60 is 210 over 6
                        // samples, giving 35.
                        values[ii] = (int)Math.Round((float)values[ii] / count, 0, MidpointRounding.ToEven);
                    }
                }



                LogLine line = new LogLine(values, logTime);

                _logLinesSmooth.Add(line);


                // The smoothed extremes are seeded from the first averaged line and widened by the
                // rest, just as the raw extremes are.
                if (i == 0)
                {
                    for (int ii = 0; ii < Settings.NUM_DATA_CHANNELS; ii++)
                    {
                        _channelMinValuesRawSmooth[ii] = values[ii];
                        _channelMaxValuesRawSmooth[ii] = values[ii];
                    }
                }
                else
                {

                    for (int ii = 0; ii < Settings.NUM_DATA_CHANNELS; ii++)
                    {
                        if (values[ii] < _channelMinValuesRawSmooth[ii])
                        {
                            _channelMinValuesRawSmooth[ii] = values[ii];
                        }

                        if (values[ii] > _channelMaxValuesRawSmooth[ii])
                        {
                            _channelMaxValuesRawSmooth[ii] = values[ii];
                        }
                    }
                }



            }


           
        }




        // Minimum and maximum
        public int GetChannelMinValue(int chId)
        {
            // Returns the raw extremes, not the smoothed ones, whatever the filter settings are.
            return _channelMinValuesRaw.ElementAt(chId);
        }

        public int GetChannelMaxValue(int chId)
        {
            return _channelMaxValuesRaw.ElementAt(chId);
        }
    }
}
