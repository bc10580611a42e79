/*
 * Saves sensors to XML files and reads them back, and tracks for an editor form which file is
 * current and whether it has unsaved edits, both shown in the form's title. NewSensor starts an
 * unsaved Untitled.efs in a Sensors folder under the working directory; SaveSensor hands over to
 * SaveSensorAs until a path exists, then writes straight to it. Both save paths check the sensor,
 * write it through FileSaveProcedure and clear the edited flag. OpenSensorProcedure turns one file
 * into a Sensor or null and serves both OpenSensor and LoadSensors, which reads every .efs file in
 * the Sensors folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Globalization;//To have XML saved numbers in same format
using System.IO;
using System.Windows.Forms;
using MapInterface.Classes;

namespace MapInterface.Classes
{
    public class SensorFileHandler
    {
        /// <summary>
        /// Supplies the title bar and the open and save dialogs; with a null form the constructor
        /// skips NewSensor, leaving the paths null, while LoadSensors still works because it builds
        /// its own folder path.
        /// </summary>
        readonly SensorEditor _parent;
        /// <summary>
        /// True once a path has been chosen through save-as or open; until then SaveSensor defers
        /// to SaveSensorAs to ask for one.
        /// </summary>
        bool _existingFile;
        /// <summary>
        /// Set by SetEdited and cleared by a successful save, open or NewSensor; shown as an
        /// asterisk after the file name in the title.
        /// </summary>
        bool _edited;

        string _sensorsFolder;
        string _filename;
        /// <summary>
        /// The path FileSaveProcedure writes to, kept in step with _sensorsFolder and _filename.
        /// </summary>
        string _fullFilename;

        public SensorFileHandler(SensorEditor parentForm)
        {
            _parent = parentForm;

            if (parentForm != null)
            {
                NewSensor();
            }
        }
        
        public void NewSensor()
        {
            _existingFile = false;
            _edited = false;

            // The folder is taken from the current working directory at each call and isn't
            // created here; LoadSensors creates it when missing.
            _sensorsFolder = Path.Combine(Directory.GetCurrentDirectory(), "Sensors");
            _filename = "Untitled.efs";
            _fullFilename = Path.Combine(_sensorsFolder, _filename);

            // Yields a title like "Untitled.efs - Sensor editor (PRO models only)".
            _parent.Text = GetEditorFormTitle();
        }

        public bool SaveSensor(Sensor s)
        {
            // Until the sensor has a file, saving goes through the dialog; SaveSensorAs then runs
            // the same checks as below.
            if (!_existingFile)
            {
                return SaveSensorAs(s);
            }

            // Table mode needs two points for interpolation, while function mode accepts an empty
            // table.
            if (!s.UseFunction() && s.GetInterpolationValues().Count < 2)
            {
                MessageBox.Show("Operation curve must contain at least 2 points!", "Error", MessageBoxButtons.OK);
                return false;
            }

            if (String.IsNullOrEmpty(s.GetName()))
            {
                MessageBox.Show("Sensor name missing!", "Error", MessageBoxButtons.OK);
                return false;
            }

            if (String.IsNullOrEmpty(s.GetUnit()))
            {
                MessageBox.Show("Sensor unit missing!", "Error", MessageBoxButtons.OK);
                return false;
            }

            // Write errors aren't caught here, so if the save throws, the edited flag and title
            // stay unchanged.
            FileSaveProcedure(s);

            _edited = false;
            _parent.Text = GetEditorFormTitle();

            return true;
        }

        public bool SaveSensorAs(Sensor s)
        {
            if (!s.UseFunction() && s.GetInterpolationValues().Count < 2)
            {
                MessageBox.Show("Operation curve must contain at least 2 points!", "Error", MessageBoxButtons.OK);
                return false;
            }

            if (string.IsNullOrEmpty(s.GetName()))
            {
                MessageBox.Show("Sensor name missing!", "Error", MessageBoxButtons.OK);
                return false;
            }

            if (string.IsNullOrEmpty(s.GetUnit()))
            {
                MessageBox.Show("Sensor unit missing!", "Error", MessageBoxButtons.OK);
                return false;
            }

            _parent.saveFileDialog_sensor.Title = "Save sensor As...";
            _parent.saveFileDialog_sensor.InitialDirectory = _sensorsFolder;
            _parent.saveFileDialog_sensor.FileName = _filename;

            // Cancelling returns before any path state changes, so the previous file stays
            // current.
            if (_parent.saveFileDialog_sensor.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            // The chosen path becomes current, so later SaveSensor calls write there without
            // asking.
            _fullFilename = _parent.saveFileDialog_sensor.FileName;
            _sensorsFolder = Path.GetDirectoryName(_fullFilename);
            _filename = Path.GetFileName(_fullFilename);

            FileSaveProcedure(s);

            _edited = false;
            _existingFile = true;
            _parent.Text = GetEditorFormTitle();

            return true;
        }

        public Sensor OpenSensor()
        {
            // The dialog opens where the last file was opened or saved, preselecting its name.
            _parent.openFileDialog_sensor.InitialDirectory = _sensorsFolder;
            _parent.openFileDialog_sensor.FileName = _filename;

            if (_parent.openFileDialog_sensor.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            
            Sensor s = OpenSensorProcedure(_parent.openFileDialog_sensor.FileName);

            // On failure the handler's state is left as it was, so the previously current file and
            // edited flag remain.
            if (s == null)
            {
                MessageBox.Show("Opening sensor file failed!", "Error", MessageBoxButtons.OK);
                return s;
            }

            _existingFile = true;
            _edited = false;

            _sensorsFolder = Path.GetDirectoryName(_parent.openFileDialog_sensor.FileName);
            // SafeFileName is the name without its folder, so the full path is rebuilt from the
            // two parts.
            _filename = _parent.openFileDialog_sensor.SafeFileName;
            _fullFilename = Path.Combine(_sensorsFolder, _filename);

            _parent.Text = GetEditorFormTitle();
            
            return s;
        }        
        
        public void SetEdited()
        {
            // Marks unsaved changes; the title then reads, for example, "Untitled.efs* - Sensor
            // editor (PRO models only)".
            _edited = true;
            _parent.Text = GetEditorFormTitle();
        }

        public bool IsEdited()
        {
            return _edited;
        }

        public string GetFilename()
        {
            return _filename;
        }

        /// <summary>
        /// Writes a sensor root holding name, manufacturer, partnumber, unit, decimalPlaces,
        /// useFunctionCoeffs, a datapoints list in table order and six coeff elements keyed by a
        /// term attribute; these names must match the ones OpenSensorProcedure looks up or the file
        /// won't load.
        /// </summary>
        void FileSaveProcedure(Sensor s)
        {
            var doc = new XElement("sensor");

            var nameTag = new XElement("name")
            {
                Value = s.GetName()
            };
            doc.Add(nameTag);

            var manufacturerTag = new XElement("manufacturer")
            {
                Value = s.GetManufacturer()
            };
            doc.Add(manufacturerTag);

            var partNumberTag = new XElement("partnumber")
            {
                Value = s.GetPartNumber()
            };
            doc.Add(partNumberTag);

            var unitTag = new XElement("unit")
            {
                Value = s.GetUnit()
            };
            doc.Add(unitTag);

            var decimalPlacesTag = new XElement("decimalPlaces")
            {
                Value = s.GetDecimalPlaces().ToString()
            };
            doc.Add(decimalPlacesTag);

            var useFunctionCoeffsTag = new XElement("useFunctionCoeffs");
            // Stored as "1" or "0" because the loader parses an integer and treats anything other
            // than 1 as table mode.
            if (s.UseFunction())
            {
                useFunctionCoeffsTag.SetValue("1");
            }
            else
            {
                useFunctionCoeffsTag.SetValue("0");
            }

            doc.Add(useFunctionCoeffsTag);

            // The datapoints element is written even when the table is empty, since the loader
            // rejects a file that lacks it.
            var dataPoints = new XElement("datapoints");
            doc.Add(dataPoints);

            var interpolationValues = s.GetInterpolationValues();
            for (int i = 0; i < interpolationValues.Count(); i++)
            {
                var dataPoint = new XElement("datapoint");
                dataPoints.Add(dataPoint);

                var rawVoltage = new XElement("rawVoltage");
                // Invariant culture matches the InvariantCulture parsing in OpenSensorProcedure,
                // so a file written under one regional setting reads back under another.
                rawVoltage.Value = interpolationValues.ElementAt(i).RawVoltage.ToString(CultureInfo.InvariantCulture).Replace(',','.');
                dataPoint.Add(rawVoltage);

                var sensorValue = new XElement("sensorValue")
                {
                    Value = interpolationValues.ElementAt(i).Value.ToString(CultureInfo.InvariantCulture).Replace(',','.')
                };

                dataPoint.Add(sensorValue);

            }
             
            var functionCoeffs = new XElement("functionCoeffs");
            doc.Add(functionCoeffs);

            var coeffA = new XElement("coeff");
            // The term attribute must be the element's first attribute, because the loader matches
            // coefficients through FirstAttribute.
            coeffA.SetAttributeValue("term", "a");
            coeffA.SetValue(s.GetCoeffA().ToString(CultureInfo.InvariantCulture));

            var coeffB = new XElement("coeff");
            coeffB.SetAttributeValue("term", "b");
            coeffB.SetValue(s.GetCoeffB().ToString(CultureInfo.InvariantCulture));

            var coeffC = new XElement("coeff");
            coeffC.SetAttributeValue("term", "c");
            coeffC.SetValue(s.GetCoeffC().ToString(CultureInfo.InvariantCulture));

            var coeffD = new XElement("coeff");
            coeffD.SetAttributeValue("term", "d");
            coeffD.SetValue(s.GetCoeffD().ToString(CultureInfo.InvariantCulture));

            var coeffE = new XElement("coeff");
            coeffE.SetAttributeValue("term", "e");
            coeffE.SetValue(s.GetCoeffE().ToString(CultureInfo.InvariantCulture));

            var coeffF = new XElement("coeff");
            coeffF.SetAttributeValue("term", "f");
            coeffF.SetValue(s.GetCoeffF().ToString(CultureInfo.InvariantCulture));

            functionCoeffs.Add(coeffA);
            functionCoeffs.Add(coeffB);
            functionCoeffs.Add(coeffC);
            functionCoeffs.Add(coeffD);
            functionCoeffs.Add(coeffE);
            functionCoeffs.Add(coeffF);

            // Overwrites any file already at the path.
            doc.Save(_fullFilename);
        }

        public string GetEditorFormTitle()
        {
            // A saved file with pending edits shows, for example, "Pressure.efs* - Sensor editor
            // (PRO models only)".
            string editedText = _edited ? "*" : "";

            return $"{_filename}{editedText} - Sensor editor (PRO models only)";
        } 

        //Loads sensors to list
        public List<Sensor> LoadSensors()
        {
            // Creating a missing folder lets GetFiles run on a first start; files that
            // OpenSensorProcedure rejects with null are dropped from the list.
            string sensorsFolder = Path.Combine(Directory.GetCurrentDirectory(), "Sensors");

            if (!Directory.Exists(sensorsFolder))
            {
                Directory.CreateDirectory(sensorsFolder);
            }

            var di = new DirectoryInfo(sensorsFolder);
            return di.GetFiles("*.efs")
                .Select(file => OpenSensorProcedure(file.FullName))
                .Where(oneSensor => oneSensor != null)
                .ToList();
        }

        /// <summary>
        /// Static and independent of the handler's state; the sensor keeps only the bare file name,
        /// and null is returned for a file that can't be read or lacks a required part.
        /// </summary>
        static Sensor OpenSensorProcedure(string fullFilename)
        {
            string filename = Path.GetFileName(fullFilename);
            var sensor = new Sensor("", "", "", "", 0, filename);
            XElement doc;
            try
            {
                // Any load failure, such as a missing file or malformed XML, is caught and turned
                // into null.
                doc = XElement.Load(fullFilename);
            }
            catch
            {
                return null;
            }
            var nameTag = doc.Element("name");
            var manufacturerTag = doc.Element("manufacturer");
            var partNumberTag = doc.Element("partnumber");
            var unitTag = doc.Element("unit");
            var decimalPlacesTag = doc.Element("decimalPlaces");
            var useFunctionCoeffsTag = doc.Element("useFunctionCoeffs");
            var dataPointsTag = doc.Element("datapoints");
            var functionCoeffsTag = doc.Element("functionCoeffs");

            // All eight elements are required whichever mode the file uses.
            if (nameTag == null ||
                manufacturerTag == null ||
                partNumberTag == null ||
                unitTag == null ||
                decimalPlacesTag == null ||
                useFunctionCoeffsTag == null ||
                functionCoeffsTag == null ||
                dataPointsTag == null)
                return null;
            
            sensor.SetName(nameTag.Value);
            sensor.SetManufacturer(manufacturerTag.Value);
            sensor.SetPartNumber(partNumberTag.Value);
            sensor.SetUnit(unitTag.Value);

            // A value that isn't a byte, such as "abc" or "300", falls back to 2 decimal places.
            if (!byte.TryParse(decimalPlacesTag.Value, out var decimalPlaces))
            {
                decimalPlaces = 2;
            }

            sensor.SetDecimalPlaces(decimalPlaces);

            if (!int.TryParse(useFunctionCoeffsTag.Value, out var functionValue))
            {
                functionValue = 0;
            }

            // Only 1 selects function mode; 0, other numbers and text that isn't a number all mean
            // table mode.
            switch (functionValue)
            {
                case 0:
                    sensor.UseFunction(false);
                    break;
                case 1:
                    sensor.UseFunction(true);
                    break;
                default:
                    sensor.UseFunction(false);
                    break;
            }


            //There must be at least 2 datapoints
            var dataPoints = dataPointsTag.Elements("datapoint").ToList();

            if (dataPoints == null && !sensor.UseFunction())
            {
                return null;
            }

            // Table mode needs at least two points; function mode accepts any count, including
            // none.
            if (dataPoints.Count() < 2 && !sensor.UseFunction())
            {
                return null;
            }


            // Every listed point must parse, even in function mode, so one bad point rejects the
            // whole file; points go through SetInterpolationValue, which sorts them and keeps the
            // last value for a repeated raw value.
            foreach (var dp in dataPoints)
            {
                var rawVoltage = dp.Element("rawVoltage");
                var sensorValue = dp.Element("sensorValue");

                if (rawVoltage == null || sensorValue == null)
                {
                    return null;
                }

                // Raw values must fit a byte, so "256" or "-1" rejects the file.
                if (!byte.TryParse(rawVoltage.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out var rV))
                {
                    return null;
                }

                if (!double.TryParse(sensorValue.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double sV))
                {
                    return null;
                }

                sensor.SetInterpolationValue(rV, sV);
            }


            var functionCoeffs = functionCoeffsTag.Elements("coeff").ToList();

            if (functionCoeffs == null)
                return null;

            // Exactly six coeff elements are required, one per term.
            if (functionCoeffs.Count() != 6)
                return null;

            // Each coefficient is found by the value of its first attribute, whatever that
            // attribute is named; the ?. makes an element without attributes simply not match.
            var coeffAElem = functionCoeffs.SingleOrDefault(x => x.FirstAttribute?.Value == "a");
            var coeffBElem = functionCoeffs.SingleOrDefault(x => x.FirstAttribute?.Value == "b");
            var coeffCElem = functionCoeffs.SingleOrDefault(x => x.FirstAttribute?.Value == "c");
            var coeffDElem = functionCoeffs.SingleOrDefault(x => x.FirstAttribute?.Value == "d");
            var coeffEElem = functionCoeffs.SingleOrDefault(x => x.FirstAttribute?.Value == "e");
            var coeffFElem = functionCoeffs.SingleOrDefault(x => x.FirstAttribute?.Value == "f");

            if (coeffAElem == null || coeffBElem == null || coeffCElem == null || coeffDElem == null ||
                coeffEElem == null || coeffFElem == null)
                return null;

            // Unlike data points, a coefficient that doesn't parse becomes 0 instead of rejecting
            // the file.
            if (!double.TryParse(coeffAElem.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double tempCoeffA))
            {
                tempCoeffA = 0;
            }

            if (!double.TryParse(coeffBElem.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double tempCoeffB))
            {
                tempCoeffB = 0;
            }

            if (!double.TryParse(coeffCElem.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double tempCoeffC))
            {
                tempCoeffC = 0;
            }

            if (!double.TryParse(coeffDElem.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double tempCoeffD))
            {
                tempCoeffD = 0;
            }

            if (!double.TryParse(coeffEElem.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double tempCoeffE))
            {
                tempCoeffE = 0;
            }

            if (!double.TryParse(coeffFElem.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double tempCoeffF))
            {
                tempCoeffF = 0;
            }

            sensor.SetFunctionCoeffs(tempCoeffA, tempCoeffB, tempCoeffC, tempCoeffD, tempCoeffE, tempCoeffF);

            return sensor;
        }
    }
}
