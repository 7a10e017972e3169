// Stand-in for the SRM3006 measuring device: reads the measurements the stand-in holds from a
// plain text file, or makes a small set of its own.
//
// The file: lines "key = value" in sections "[...]"; lines starting with '#' are comments.
// Dates are yyyy-MM-dd, times HH:mm:ss, numbers with '.'. Files named in it (voice, image) are
// taken relative to the data file.
//
//   [device]                  model, serial, firmware, calibration,
//                             freememory (free data logger memory in %, 0-100)
//   [option NAME]             state = ACTIVE | INACTIVE
//   [measurement N]           type (SPECTRUM, LEVEL, ..., MIXED; default: mode of dataset N.1),
//                             storing (MAN, COND_ALL, ...), date, time, comment, voice = file.wav
//   [dataset N.M]             mode, storing/date/time (default: the measurement's),
//                             overdriven (YES/NO), gps (flag,quality,fix,satellites,alt,lat,lon),
//                             range, unit, worldunit, worldoffset, axis, standard, servicetable,
//                             cable, antenna, cableserial, cablecalibration, antennaserial,
//                             antennacalibration, id,
//                             setup = the mode setup fields (from field 31 on), comma separated,
//                             tracecommon = the mode fields before the number of traces,
//                             trace = head fields : values   (one line per trace; head fields
//                                     comma separated, values blank separated; for SPECTRUM and
//                                     SCOPE the number of values is sent after the head),
//                             additional = fields after the traces (SCOPE: count, flags)
//   [screenshot N]            type, storing, date, time, comment, image = file (png, bmp, ...)
//   [servicetable LONG NAME]  short, service = low Hz,high Hz,RBW Hz,name   (one per service)
//   [transmittertable NAME]   short, transmitter = fcent Hz,cbw Hz,name,polarization,antenna
//   [routine NAME]            a measurement routine (MRT_CLR removes it)
//   [standard NAME]           a standard (STN_CLR_ALL removes all)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SRM3006Device
{
    public static class DeviceDataFile
    {
        /// <summary>The device's date and time formats, in the file and in its replies.</summary>
        internal const string DateFormat = "yyyy-MM-dd";
        internal const string TimeFormat = "HH:mm:ss";

        public static DeviceData Load(string path)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            DeviceData data = new DeviceData();
            string section = null;
            string sectionName = null;
            object current = null;
            int lineNumber = 0;
            foreach (string rawLine in File.ReadAllLines(path, Encoding.UTF8))
            {
                lineNumber++;
                string line = rawLine.Trim();
                if (line.Length == 0 || line[0] == '#')
                {
                    continue;
                }
                if (line[0] == '[')
                {
                    if (line[line.Length - 1] != ']')
                    {
                        throw new FormatException("line " + lineNumber + ": section without ']'");
                    }
                    string header = line.Substring(1, line.Length - 2).Trim();
                    int blank = header.IndexOf(' ');
                    section = (blank < 0 ? header : header.Substring(0, blank)).ToLowerInvariant();
                    sectionName = blank < 0 ? string.Empty : header.Substring(blank + 1).Trim();
                    current = StartSection(data, section, sectionName, lineNumber);
                    continue;
                }
                int equals = line.IndexOf('=');
                if (equals < 0 || section == null)
                {
                    throw new FormatException("line " + lineNumber + ": expected key = value in a section");
                }
                string key = line.Substring(0, equals).Trim().ToLowerInvariant();
                string value = line.Substring(equals + 1).Trim();
                SetValue(data, section, current, key, value, folder, lineNumber);
            }
            Complete(data);
            return data;
        }

        private static object StartSection(DeviceData data, string section, string name, int lineNumber)
        {
            switch (section)
            {
                case "device":
                    return data;
                case "option":
                    DeviceOption option = new DeviceOption();
                    option.Name = name;
                    data.Options.Add(option);
                    return option;
                case "measurement":
                case "screenshot":
                    StoredMeasurement measurement = new StoredMeasurement();
                    measurement.Index = ParseInt(name, lineNumber);
                    measurement.IsScreenshot = section == "screenshot";
                    measurement.Type = null;
                    if (data.FindMeasurement(measurement.Index) != null)
                    {
                        throw new FormatException("line " + lineNumber + ": index " + name + " twice");
                    }
                    data.Measurements.Add(measurement);
                    return measurement;
                case "dataset":
                    string[] parts = name.Split('.');
                    if (parts.Length != 2)
                    {
                        throw new FormatException("line " + lineNumber + ": dataset N.M expected");
                    }
                    StoredMeasurement parent = data.FindMeasurement(ParseInt(parts[0], lineNumber));
                    if (parent == null || parent.IsScreenshot)
                    {
                        throw new FormatException("line " + lineNumber + ": no measurement " + parts[0] + " before its dataset");
                    }
                    StoredDataset dataset = new StoredDataset();
                    dataset.Subindex = ParseInt(parts[1], lineNumber);
                    parent.Datasets.Add(dataset);
                    return dataset;
                case "servicetable":
                    ServiceTable serviceTable = new ServiceTable();
                    serviceTable.LongName = name;
                    serviceTable.ShortName = name;
                    data.ServiceTables.Add(serviceTable);
                    return serviceTable;
                case "transmittertable":
                    TransmitterTable transmitterTable = new TransmitterTable();
                    transmitterTable.LongName = name;
                    transmitterTable.ShortName = name;
                    data.TransmitterTables.Add(transmitterTable);
                    return transmitterTable;
                case "routine":
                    data.Routines.Add(name);
                    return null;
                case "standard":
                    data.Standards.Add(name);
                    return null;
                default:
                    throw new FormatException("line " + lineNumber + ": unknown section " + section);
            }
        }

        private static void SetValue(DeviceData data, string section, object current, string key, string value, string folder, int lineNumber)
        {
            switch (section)
            {
                case "device":
                    SetDeviceValue(data, key, value, lineNumber);
                    return;
                case "option":
                    if (key != "state")
                    {
                        break;
                    }
                    ((DeviceOption)current).Active = value.ToUpperInvariant() == "ACTIVE";
                    return;
                case "measurement":
                case "screenshot":
                    SetMeasurementValue((StoredMeasurement)current, key, value, folder, lineNumber);
                    return;
                case "dataset":
                    SetDatasetValue((StoredDataset)current, key, value, lineNumber);
                    return;
                case "servicetable":
                    ServiceTable serviceTable = (ServiceTable)current;
                    if (key == "short")
                    {
                        serviceTable.ShortName = value;
                        return;
                    }
                    if (key == "service")
                    {
                        serviceTable.Services.Add(SplitFields(value, 4, lineNumber));
                        return;
                    }
                    break;
                case "transmittertable":
                    TransmitterTable transmitterTable = (TransmitterTable)current;
                    if (key == "short")
                    {
                        transmitterTable.ShortName = value;
                        return;
                    }
                    if (key == "transmitter")
                    {
                        transmitterTable.Transmitters.Add(SplitFields(value, 5, lineNumber));
                        return;
                    }
                    break;
            }
            throw new FormatException("line " + lineNumber + ": unknown key " + key + " in [" + section + "]");
        }

        private static void SetDeviceValue(DeviceData data, string key, string value, int lineNumber)
        {
            switch (key)
            {
                case "model":
                    data.Model = value;
                    return;
                case "serial":
                    data.SerialNumber = value;
                    return;
                case "firmware":
                    data.FirmwareVersion = value;
                    return;
                case "calibration":
                    data.CalibrationDate = ParseDateTime(value, DateFormat, lineNumber);
                    return;
                case "freememory":
                    data.FreeMemory = ParseInt(value, lineNumber);
                    return;
            }
            throw new FormatException("line " + lineNumber + ": unknown key " + key + " in [device]");
        }

        private static void SetMeasurementValue(StoredMeasurement measurement, string key, string value, string folder, int lineNumber)
        {
            switch (key)
            {
                case "type":
                    measurement.Type = value.ToUpperInvariant();
                    return;
                case "storing":
                    measurement.StoringMode = value.ToUpperInvariant();
                    return;
                case "date":
                    measurement.Stored = ParseDateTime(value, DateFormat, lineNumber) + measurement.Stored.TimeOfDay;
                    return;
                case "time":
                    measurement.Stored = measurement.Stored.Date + ParseDateTime(value, TimeFormat, lineNumber).TimeOfDay;
                    return;
                case "comment":
                    measurement.Comment = value;
                    return;
                case "voice":
                    measurement.VoiceComment = File.ReadAllBytes(Path.Combine(folder, value));
                    return;
                case "image":
                    measurement.Image = File.ReadAllBytes(Path.Combine(folder, value));
                    return;
            }
            throw new FormatException("line " + lineNumber + ": unknown key " + key + " in a measurement");
        }

        private static void SetDatasetValue(StoredDataset dataset, string key, string value, int lineNumber)
        {
            switch (key)
            {
                case "mode":
                    dataset.Mode = value.ToUpperInvariant();
                    return;
                case "storing":
                    dataset.StoringMode = value.ToUpperInvariant();
                    return;
                case "date":
                    dataset.Stored = ParseDateTime(value, DateFormat, lineNumber) + dataset.Stored.TimeOfDay;
                    dataset.Values["date"] = value;
                    return;
                case "time":
                    dataset.Stored = dataset.Stored.Date + ParseDateTime(value, TimeFormat, lineNumber).TimeOfDay;
                    dataset.Values["time"] = value;
                    return;
                case "setup":
                    dataset.Setup.AddRange(SplitFields(value, -1, lineNumber));
                    return;
                case "tracecommon":
                    dataset.TraceCommon.AddRange(SplitFields(value, -1, lineNumber));
                    return;
                case "additional":
                    dataset.Additional.AddRange(SplitFields(value, -1, lineNumber));
                    return;
                case "trace":
                    dataset.Traces.Add(ParseTrace(value, lineNumber));
                    return;
                default:
                    dataset.Values[key] = value;
                    return;
            }
        }

        /// <summary>
        /// Fills what the file left out from the measurement: mode, storing mode and time of the
        /// datasets, the type of the index entry.
        /// </summary>
        private static void Complete(DeviceData data)
        {
            data.Measurements.Sort((a, b) => a.Index.CompareTo(b.Index));
            foreach (StoredMeasurement measurement in data.Measurements)
            {
                measurement.Datasets.Sort((a, b) => a.Subindex.CompareTo(b.Subindex));
                string mode = null;
                foreach (StoredDataset dataset in measurement.Datasets)
                {
                    if (dataset.Mode == null)
                    {
                        dataset.Mode = measurement.Type ?? "SPECTRUM";
                    }
                    if (dataset.StoringMode == null)
                    {
                        dataset.StoringMode = measurement.StoringMode;
                    }
                    if (!dataset.Values.ContainsKey("date"))
                    {
                        dataset.Stored = measurement.Stored.Date + dataset.Stored.TimeOfDay;
                    }
                    if (!dataset.Values.ContainsKey("time"))
                    {
                        dataset.Stored = dataset.Stored.Date + measurement.Stored.TimeOfDay;
                    }
                    mode = mode == null || mode == dataset.Mode ? dataset.Mode : "MIXED";
                }
                if (measurement.Type == null)
                {
                    measurement.Type = mode ?? "SPECTRUM";
                }
                if (measurement.IsScreenshot && measurement.Image == null)
                {
                    throw new FormatException("screenshot " + measurement.Index + " has no image");
                }
            }
        }

        private static StoredTrace ParseTrace(string value, int lineNumber)
        {
            StoredTrace trace = new StoredTrace();
            int colon = value.IndexOf(':');
            string head = colon < 0 ? value : value.Substring(0, colon);
            trace.Head.AddRange(SplitFields(head, -1, lineNumber));
            if (colon >= 0)
            {
                foreach (string number in value.Substring(colon + 1).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    trace.Values.Add(number);
                }
            }
            return trace;
        }

        /// <summary>
        /// The comma separated values, trimmed; with count >= 0 there must be that many.
        /// </summary>
        internal static string[] SplitFields(string value, int count, int lineNumber)
        {
            string[] parts = value.Split(',');
            if (count >= 0 && parts.Length != count)
            {
                throw new FormatException("line " + lineNumber + ": " + count + " comma separated values expected");
            }
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = parts[i].Trim();
            }
            return parts;
        }

        private static int ParseInt(string text, int lineNumber)
        {
            int value;
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new FormatException("line " + lineNumber + ": number expected: " + text);
            }
            return value;
        }

        private static DateTime ParseDateTime(string text, string format, int lineNumber)
        {
            DateTime value;
            if (!DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                throw new FormatException("line " + lineNumber + ": " + format + " expected: " + text);
            }
            return value;
        }

        /// <summary>
        /// The stand-in's own memory: a spectrum measurement of two datasets with two traces each,
        /// a level measurement with a voice comment, a screenshot; two options, one service and one
        /// transmitter table, a routine and a standard.
        /// </summary>
        public static DeviceData CreateBuiltIn()
        {
            DeviceData data = new DeviceData();
            data.Model = "SRM-3006";
            data.SerialNumber = "A-0042";
            data.FirmwareVersion = "1.6.0";
            data.CalibrationDate = new DateTime(2024, 1, 15);
            data.FreeMemory = 87;

            data.Options.Add(new DeviceOption { Name = "GPS", Active = false });
            data.Options.Add(new DeviceOption { Name = "LTE", Active = true });

            StoredMeasurement spectrum = new StoredMeasurement();
            spectrum.Index = 1;
            spectrum.Type = "SPECTRUM";
            spectrum.StoringMode = "COND_ALL";
            spectrum.Stored = new DateTime(2024, 5, 2, 9, 30, 0);
            spectrum.Comment = "Roof, north side";
            for (int subindex = 1; subindex <= 2; subindex++)
            {
                StoredDataset dataset = new StoredDataset();
                dataset.Subindex = subindex;
                dataset.Mode = "SPECTRUM";
                dataset.StoringMode = "COND_ALL";
                dataset.Stored = spectrum.Stored.AddSeconds(30 * (subindex - 1));
                dataset.Values["unit"] = "DBM";
                dataset.Values["standard"] = "ICNIRP";
                dataset.Values["antenna"] = "3AX 75M-3G";
                dataset.Values["antennaserial"] = "B-0123";
                // Fmin, Fmax, RBW, VBW mode, VBW, average method, time average, Navg, Yref, Yrange
                dataset.Setup.AddRange(new[] { "700000000", "1000000000", "1000000", "OFF", "0", "NUMBER", "0", "10", "-20", "80" });
                // sweep counter, sweep time, average progress, spatial averages, delta f
                dataset.TraceCommon.AddRange(new[] { "25", "120", "10", "1", "3000000" });
                dataset.Traces.Add(CreateSpectrumTrace("ACT", subindex, 0.0));
                dataset.Traces.Add(CreateSpectrumTrace("MAX", subindex, 4.0));
                spectrum.Datasets.Add(dataset);
            }
            data.Measurements.Add(spectrum);

            StoredMeasurement level = new StoredMeasurement();
            level.Index = 2;
            level.Type = "LEVEL";
            level.StoringMode = "MAN";
            level.Stored = new DateTime(2024, 5, 2, 10, 5, 12);
            level.Comment = "Entrance; GSM 900 control channel";
            level.VoiceComment = CreateVoiceComment();
            StoredDataset levelDataset = new StoredDataset();
            levelDataset.Subindex = 1;
            levelDataset.Mode = "LEVEL";
            levelDataset.StoringMode = "MAN";
            levelDataset.Stored = level.Stored;
            levelDataset.Values["unit"] = "DBUV/M";
            levelDataset.Values["gps"] = "ACTUAL,GPS,3D,7,520.5,48.1372,11.5756";
            // Fcent, RBW, VBW mode, VBW, RMS average time, noise cap factor, noise cap, Yref, Yrange
            levelDataset.Setup.AddRange(new[] { "947600000", "200000", "OFF", "0", "1", "0", "OFF", "100", "60" });
            // sweep counter, average progress, spatial averages
            levelDataset.TraceCommon.AddRange(new[] { "40", "40", "1" });
            levelDataset.Traces.Add(CreateLevelTrace("RMS", "-35.2"));
            levelDataset.Traces.Add(CreateLevelTrace("MAX_RMS", "-31.0"));
            levelDataset.Traces.Add(CreateLevelTrace("MAX_PEAK", "-28.4"));
            level.Datasets.Add(levelDataset);
            data.Measurements.Add(level);

            StoredMeasurement screenshot = new StoredMeasurement();
            screenshot.Index = 3;
            screenshot.IsScreenshot = true;
            screenshot.Type = "SPECTRUM";
            screenshot.StoringMode = "MAN";
            screenshot.Stored = new DateTime(2024, 5, 2, 10, 12, 40);
            screenshot.Image = CreateScreenshotImage();
            data.Measurements.Add(screenshot);

            ServiceTable services = new ServiceTable();
            services.ShortName = "MOBILE";
            services.LongName = "Mobile services";
            services.Services.Add(new[] { "880000000", "915000000", "200000", "GSM 900 UL" });
            services.Services.Add(new[] { "925000000", "960000000", "200000", "GSM 900 DL" });
            data.ServiceTables.Add(services);

            TransmitterTable transmitters = new TransmitterTable();
            transmitters.ShortName = "TX";
            transmitters.LongName = "Transmitters";
            transmitters.Transmitters.Add(new[] { "947600000", "200000", "Site A", "VERTICAL", "ANT1" });
            transmitters.Transmitters.Add(new[] { "2140000000", "5000000", "Site B", "HORIZONTAL", "ANT2" });
            data.TransmitterTables.Add(transmitters);

            data.Routines.Add("Walk test");
            data.Standards.Add("ICNIRP");
            return data;
        }

        /// <summary>
        /// 101 values from 700 to 1000 MHz: a noise floor with a few carriers.
        /// </summary>
        private static StoredTrace CreateSpectrumTrace(string type, int subindex, double offset)
        {
            StoredTrace trace = new StoredTrace();
            trace.Head.Add(type);
            trace.Head.Add("NO");
            for (int i = 0; i <= 100; i++)
            {
                double level = -82.0 + 1.5 * Math.Sin(i * 0.7 + subindex);
                level = Math.Max(level, -45.0 - 0.4 * Math.Abs(i - 82) * Math.Abs(i - 82));
                level = Math.Max(level, -52.0 - 0.6 * Math.Abs(i - 27) * Math.Abs(i - 27));
                trace.Values.Add((level + offset).ToString("0.00", CultureInfo.InvariantCulture));
            }
            return trace;
        }

        private static StoredTrace CreateLevelTrace(string type, string value)
        {
            StoredTrace trace = new StoredTrace();
            trace.Head.Add(type);
            trace.Head.Add("NO");
            trace.Head.Add("OK");
            trace.Values.Add(value);
            return trace;
        }

        /// <summary>
        /// Half a second of a 440 Hz tone: a WAV file, 8 kHz, 8 bit, mono.
        /// </summary>
        private static byte[] CreateVoiceComment()
        {
            const int sampleRate = 8000;
            const int samples = sampleRate / 2;
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                writer.Write(36 + samples);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(sampleRate);
                writer.Write(sampleRate);
                writer.Write((short)1);
                writer.Write((short)8);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(samples);
                for (int i = 0; i < samples; i++)
                {
                    writer.Write((byte)(128 + 100 * Math.Sin(2 * Math.PI * 440 * i / sampleRate)));
                }
                writer.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>
        /// An 80 x 60 BMP file: a dark screen with a green spectrum line.
        /// </summary>
        private static byte[] CreateScreenshotImage()
        {
            const int width = 80;
            const int height = 60;
            const int rowSize = width * 3;
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(Encoding.ASCII.GetBytes("BM"));
                writer.Write(54 + rowSize * height);
                writer.Write(0);
                writer.Write(54);
                writer.Write(40);
                writer.Write(width);
                writer.Write(height);
                writer.Write((short)1);
                writer.Write((short)24);
                writer.Write(0);
                writer.Write(rowSize * height);
                writer.Write(2835);
                writer.Write(2835);
                writer.Write(0);
                writer.Write(0);
                // rows bottom up, pixels blue, green, red
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int line = 10 + (int)(8 * Math.Sin(x * 0.3)) + (Math.Abs(x - 55) < 3 ? 30 : 0);
                        bool onLine = Math.Abs(y - line) <= 1;
                        writer.Write((byte)(onLine ? 40 : 30 + y));
                        writer.Write((byte)(onLine ? 220 : 30 + y));
                        writer.Write((byte)(onLine ? 40 : 20));
                    }
                }
                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
