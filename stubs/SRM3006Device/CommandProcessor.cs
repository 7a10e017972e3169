// Stand-in for the SRM3006 measuring device: answers one remote command from the data the
// stand-in holds. A reply is CR, the values separated by ',', the error number, ';'. Strings are
// in double quotes; files (WAV, image) go as binary blocks '#', n, n length digits, the bytes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SRM3006Device
{
    public class CommandProcessor
    {
        private const int ErrorUnknownCommand = 1;
        private const int ErrorInvalidParameter = 2;
        private const int ErrorNotFound = 3;
        private const int ErrorOptionCodeRefused = 4;

        private readonly DeviceData _data;
        private readonly object _lock = new object();

        public CommandProcessor(DeviceData data)
        {
            _data = data;
        }

        /// <summary>
        /// The bytes to send back for one command (without its ';').
        /// </summary>
        public byte[] Answer(string command)
        {
            int blank = command.IndexOf(' ');
            string keyword = (blank < 0 ? command : command.Substring(0, blank)).ToUpperInvariant();
            List<string> args = SplitArguments(blank < 0 ? string.Empty : command.Substring(blank + 1));
            lock (_lock)
            {
                switch (keyword)
                {
                    case "REMOTE?":
                        return Ok(_data.Remote ? "ON" : "OFF");
                    case "REMOTE":
                        return SetRemote(args);
                    // Nothing is measured here: both commands only send the acknowledgement, where
                    // the device itself starts or stops its measurement.
                    case "MEAS_STOP":
                    case "MEAS_START":
                        return Ok();
                    case "DEV_INFO?":
                        return Ok(Quote(_data.Model), Quote(_data.SerialNumber), Quote(_data.FirmwareVersion), FormatDate(_data.CalibrationDate));
                    case "DL_MEMORY?":
                        return Ok(_data.FreeMemory.ToString(CultureInfo.InvariantCulture));
                    case "DATE?":
                        return Ok(FormatDate(DeviceNow()));
                    case "TIME?":
                        return Ok(DeviceNow().ToString(DeviceDataFile.TimeFormat, CultureInfo.InvariantCulture));
                    case "DATE":
                        return SetClock(args, DeviceDataFile.DateFormat);
                    case "TIME":
                        return SetClock(args, DeviceDataFile.TimeFormat);
                    case "DL_INDEX?":
                        return GetIndex();
                    case "DL_INFO?":
                        return GetDatasetInfo(args);
                    case "DL_DATA?":
                        return GetDataset(args);
                    case "DL_VOICE?":
                        return GetVoiceComment(args);
                    case "DL_SCREEN?":
                        return GetScreenshot(args);
                    case "OPT?":
                        return GetOptions();
                    case "OPT_ACT":
                        return ActivateOption(args);
                    case "OPT_DEACT":
                        return DeactivateOption(args);
                    case "SRV_DS?":
                        return GetServiceTable(args);
                    case "TRM_DS_INI?":
                        return GetTransmitterTable(args);
                    case "STN_CLR_ALL":
                        _data.Standards.Clear();
                        return Ok();
                    case "MRT_CLR":
                        return ClearRoutine(args);
                    default:
                        return Error(ErrorUnknownCommand);
                }
            }
        }

        private byte[] SetRemote(List<string> args)
        {
            if (args.Count != 1)
            {
                return Error(ErrorInvalidParameter);
            }
            switch (args[0].ToUpperInvariant())
            {
                case "ON":
                    _data.Remote = true;
                    return Ok();
                case "OFF":
                    _data.Remote = false;
                    return Ok();
                default:
                    return Error(ErrorInvalidParameter);
            }
        }

        private DateTime DeviceNow()
        {
            return DateTime.Now + _data.ClockOffset;
        }

        /// <summary>
        /// DATE yyyy-MM-dd changes the day, TIME HH:mm:ss the time of day of the device clock.
        /// </summary>
        private byte[] SetClock(List<string> args, string format)
        {
            DateTime value;
            if (args.Count != 1 || !DateTime.TryParseExact(args[0], format, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                return Error(ErrorInvalidParameter);
            }
            DateTime now = DeviceNow();
            DateTime target = format == DeviceDataFile.DateFormat ? value.Date + now.TimeOfDay : now.Date + value.TimeOfDay;
            _data.ClockOffset = target - DateTime.Now;
            return Ok();
        }

        private byte[] GetIndex()
        {
            List<string> fields = new List<string>();
            fields.Add(_data.Measurements.Count.ToString(CultureInfo.InvariantCulture));
            foreach (StoredMeasurement m in _data.Measurements)
            {
                fields.Add(m.Index.ToString(CultureInfo.InvariantCulture));
                fields.Add(m.IsScreenshot ? "SCREENSHOT" : "MEAS");
                fields.Add(m.Type);
                fields.Add((m.IsScreenshot ? 1 : m.Datasets.Count).ToString(CultureInfo.InvariantCulture));
                fields.Add(m.StoringMode);
                fields.Add(FormatDate(m.Stored));
                fields.Add(m.Stored.ToString(DeviceDataFile.TimeFormat, CultureInfo.InvariantCulture));
                fields.Add(m.VoiceComment != null ? "YES" : "NO");
                fields.Add(Quote(m.Comment));
            }
            return Ok(fields.ToArray());
        }

        private byte[] GetDatasetInfo(List<string> args)
        {
            StoredMeasurement measurement;
            StoredDataset dataset = FindDataset(args, out measurement);
            if (dataset == null)
            {
                return Error(ErrorNotFound);
            }
            return Ok(dataset.Mode, dataset.StoringMode, FormatDate(dataset.Stored), dataset.Stored.ToString(DeviceDataFile.TimeFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The complete record of a dataset: general fields 0-21, common setup 22-30, the mode
        /// setup and trace fields, the number of traces, the traces, the fields after them.
        /// </summary>
        private byte[] GetDataset(List<string> args)
        {
            StoredMeasurement m;
            StoredDataset d = FindDataset(args, out m);
            if (d == null)
            {
                return Error(ErrorNotFound);
            }
            List<string> f = new List<string>();
            f.Add(Value(d, "id", (m.Index * 100 + d.Subindex).ToString(CultureInfo.InvariantCulture)));
            f.Add(d.Mode);
            f.Add(d.StoringMode);
            f.Add(FormatDate(d.Stored));
            f.Add(d.Stored.ToString(DeviceDataFile.TimeFormat, CultureInfo.InvariantCulture));
            f.Add(Value(d, "overdriven", "NO"));
            // flag, quality, fix, satellites, altitude, latitude, longitude
            f.AddRange(DeviceDataFile.SplitFields(Value(d, "gps", "NO,GPS,3D,0,0,0,0"), -1, 0));
            f.Add(m.VoiceComment != null ? "YES" : "NO");
            f.Add(Quote(m.Comment));
            f.Add(Quote(_data.SerialNumber));
            f.Add(FormatDate(_data.CalibrationDate));
            f.Add(Quote(_data.FirmwareVersion));
            f.Add(Quote(Value(d, "cableserial", string.Empty)));
            f.Add(Value(d, "cablecalibration", FormatDate(_data.CalibrationDate)));
            f.Add(Quote(Value(d, "antennaserial", string.Empty)));
            f.Add(Value(d, "antennacalibration", FormatDate(_data.CalibrationDate)));
            f.Add(Value(d, "range", "0"));
            f.Add(Value(d, "unit", "DBM"));
            f.Add(Value(d, "worldunit", "A"));
            f.Add(Value(d, "worldoffset", "0"));
            f.Add(Value(d, "axis", "RSS"));
            f.Add(Quote(Value(d, "standard", string.Empty)));
            f.Add(Quote(Value(d, "servicetable", string.Empty)));
            f.Add(Quote(Value(d, "cable", string.Empty)));
            f.Add(Quote(Value(d, "antenna", string.Empty)));
            f.AddRange(d.Setup);
            f.AddRange(d.TraceCommon);
            f.Add(d.Traces.Count.ToString(CultureInfo.InvariantCulture));
            // Spectrum and Scope traces carry the number of their values after the head fields
            bool withCount = d.Mode == "SPECTRUM" || d.Mode == "SCOPE";
            foreach (StoredTrace trace in d.Traces)
            {
                f.AddRange(trace.Head);
                if (withCount)
                {
                    f.Add(trace.Values.Count.ToString(CultureInfo.InvariantCulture));
                }
                f.AddRange(trace.Values);
            }
            f.AddRange(d.Additional);
            return Ok(f.ToArray());
        }

        private byte[] GetVoiceComment(List<string> args)
        {
            int index;
            if (args.Count != 2 || !TryParseInt(args[0], out index))
            {
                return Error(ErrorInvalidParameter);
            }
            StoredMeasurement m = _data.FindMeasurement(index);
            if (m == null || m.VoiceComment == null)
            {
                return Error(ErrorNotFound);
            }
            Reply reply = new Reply();
            reply.AddText("\r" + m.VoiceComment.Length.ToString(CultureInfo.InvariantCulture) + ",");
            reply.AddBlock(m.VoiceComment);
            reply.AddText(",0;");
            return reply.ToArray();
        }

        /// <summary>
        /// The image file as a binary block right at the start of the reply.
        /// </summary>
        private byte[] GetScreenshot(List<string> args)
        {
            int index;
            if (args.Count != 1 || !TryParseInt(args[0], out index))
            {
                return Error(ErrorInvalidParameter);
            }
            StoredMeasurement m = _data.FindMeasurement(index);
            if (m == null || !m.IsScreenshot || m.Image == null)
            {
                return Error(ErrorNotFound);
            }
            Reply reply = new Reply();
            reply.AddBlock(m.Image);
            reply.AddText(",0;");
            return reply.ToArray();
        }

        private byte[] GetOptions()
        {
            List<string> fields = new List<string>();
            fields.Add(_data.Options.Count.ToString(CultureInfo.InvariantCulture));
            foreach (DeviceOption option in _data.Options)
            {
                fields.Add(Quote(option.Name));
                fields.Add(option.Active ? "ACTIVE" : "INACTIVE");
            }
            return Ok(fields.ToArray());
        }

        /// <summary>
        /// The stand-in knows no valid activation code: every code is refused.
        /// </summary>
        private byte[] ActivateOption(List<string> args)
        {
            if (args.Count != 2 || _data.Options.Find(o => o.Name == args[0]) == null)
            {
                return Error(ErrorInvalidParameter);
            }
            return Error(ErrorOptionCodeRefused);
        }

        private byte[] DeactivateOption(List<string> args)
        {
            DeviceOption option = args.Count == 1 ? _data.Options.Find(o => o.Name == args[0]) : null;
            if (option == null)
            {
                return Error(ErrorInvalidParameter);
            }
            option.Active = false;
            return Ok();
        }

        private byte[] GetServiceTable(List<string> args)
        {
            ServiceTable table = args.Count == 1 ? _data.ServiceTables.Find(t => t.LongName == args[0]) : null;
            if (table == null)
            {
                return Error(ErrorNotFound);
            }
            List<string> fields = new List<string>();
            fields.Add(Quote(table.ShortName));
            fields.Add(Quote(table.LongName));
            fields.Add(table.Services.Count.ToString(CultureInfo.InvariantCulture));
            foreach (string[] service in table.Services)
            {
                fields.Add(service[0]);
                fields.Add(service[1]);
                fields.Add(service[2]);
                fields.Add(Quote(service[3]));
            }
            return Ok(fields.ToArray());
        }

        /// <summary>
        /// The table as INI text in double quotes: [Info] SName, LName, NoTransmitter, then one
        /// section [0], [1], ... per transmitter.
        /// </summary>
        private byte[] GetTransmitterTable(List<string> args)
        {
            TransmitterTable table = args.Count == 1 ? _data.TransmitterTables.Find(t => t.LongName == args[0]) : null;
            if (table == null)
            {
                return Error(ErrorNotFound);
            }
            StringBuilder ini = new StringBuilder();
            ini.Append("[Info]\r\n");
            ini.Append("SName=").Append(table.ShortName).Append("\r\n");
            ini.Append("LName=").Append(table.LongName).Append("\r\n");
            ini.Append("NoTransmitter=").Append(table.Transmitters.Count.ToString(CultureInfo.InvariantCulture)).Append("\r\n");
            for (int i = 0; i < table.Transmitters.Count; i++)
            {
                string[] transmitter = table.Transmitters[i];
                ini.Append("[").Append(i.ToString(CultureInfo.InvariantCulture)).Append("]\r\n");
                ini.Append("Fcent=").Append(transmitter[0]).Append("\r\n");
                ini.Append("Cbw=").Append(transmitter[1]).Append("\r\n");
                ini.Append("Name=").Append(transmitter[2]).Append("\r\n");
                ini.Append("Polarization=").Append(transmitter[3]).Append("\r\n");
                ini.Append("AntShortName=").Append(transmitter[4]).Append("\r\n");
            }
            Reply reply = new Reply();
            reply.AddText("\r\"" + ini + "\",0;");
            return reply.ToArray();
        }

        private byte[] ClearRoutine(List<string> args)
        {
            if (args.Count != 1 || !_data.Routines.Remove(args[0]))
            {
                return Error(ErrorNotFound);
            }
            return Ok();
        }

        private StoredDataset FindDataset(List<string> args, out StoredMeasurement measurement)
        {
            measurement = null;
            int index;
            int subindex;
            if (args.Count != 2 || !TryParseInt(args[0], out index) || !TryParseInt(args[1], out subindex))
            {
                return null;
            }
            measurement = _data.FindMeasurement(index);
            if (measurement == null || measurement.IsScreenshot)
            {
                return null;
            }
            return measurement.FindDataset(subindex);
        }

        private static string Value(StoredDataset dataset, string key, string defaultValue)
        {
            string value;
            return dataset.Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Splits the parameters of a command at ',' outside double quotes and removes the quotes.
        /// </summary>
        private static List<string> SplitArguments(string text)
        {
            List<string> args = new List<string>();
            if (text.Trim().Length == 0)
            {
                return args;
            }
            StringBuilder current = new StringBuilder();
            bool inQuotes = false;
            foreach (char c in text)
            {
                if (c == '"')
                {
                    inQuotes = !inQuotes;
                    continue;
                }
                if (c == ',' && !inQuotes)
                {
                    args.Add(current.ToString().Trim());
                    current.Length = 0;
                    continue;
                }
                current.Append(c);
            }
            args.Add(current.ToString().Trim());
            return args;
        }

        private static bool TryParseInt(string text, out int value)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        }

        private static string FormatDate(DateTime date)
        {
            return date.ToString(DeviceDataFile.DateFormat, CultureInfo.InvariantCulture);
        }

        private static string Quote(string text)
        {
            return "\"" + text.Replace('"', '\'') + "\"";
        }

        private static byte[] Ok(params string[] fields)
        {
            StringBuilder text = new StringBuilder("\r");
            foreach (string field in fields)
            {
                text.Append(field).Append(',');
            }
            text.Append("0;");
            return DeviceData.Encoding.GetBytes(text.ToString());
        }

        private static byte[] Error(int errorNumber)
        {
            return DeviceData.Encoding.GetBytes("\r" + errorNumber.ToString(CultureInfo.InvariantCulture) + ";");
        }

        /// <summary>
        /// A reply built from text and binary blocks.
        /// </summary>
        private class Reply
        {
            private readonly List<byte> _bytes = new List<byte>();

            public void AddText(string text)
            {
                _bytes.AddRange(DeviceData.Encoding.GetBytes(text));
            }

            public void AddBlock(byte[] data)
            {
                string length = data.Length.ToString(CultureInfo.InvariantCulture);
                AddText("#" + length.Length.ToString(CultureInfo.InvariantCulture) + length);
                _bytes.AddRange(data);
            }

            public byte[] ToArray()
            {
                return _bytes.ToArray();
            }
        }
    }
}
