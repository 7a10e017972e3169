// Stand-in for the SRM3006 measuring device: what the stand-in device holds (identification,
// data logger memory, options, tables) and its state (remote, clock).
using System;
using System.Collections.Generic;
using System.Text;

namespace SRM3006Device
{
    public class DeviceData
    {
        /// <summary>
        /// Text goes over the wire as code page 1252, one byte per char.
        /// </summary>
        public static readonly Encoding Encoding = Encoding.GetEncoding(1252);

        public DeviceData()
        {
            Model = "SRM-3006";
            SerialNumber = "0000";
            FirmwareVersion = "1.0.0";
            CalibrationDate = new DateTime(2024, 1, 1);
            FreeMemory = 100;
            Measurements = new List<StoredMeasurement>();
            Options = new List<DeviceOption>();
            ServiceTables = new List<ServiceTable>();
            TransmitterTables = new List<TransmitterTable>();
            Routines = new List<string>();
            Standards = new List<string>();
        }

        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public DateTime CalibrationDate { get; set; }

        /// <summary>
        /// Free data logger memory in percent (0-100).
        /// </summary>
        public int FreeMemory { get; set; }

        /// <summary>
        /// Measurements and screenshots of the data logger, one per index.
        /// </summary>
        public List<StoredMeasurement> Measurements { get; private set; }

        public List<DeviceOption> Options { get; private set; }
        public List<ServiceTable> ServiceTables { get; private set; }
        public List<TransmitterTable> TransmitterTables { get; private set; }
        public List<string> Routines { get; private set; }
        public List<string> Standards { get; private set; }

        public bool Remote { get; set; }

        /// <summary>
        /// Difference between the device clock and the clock of the PC it runs on.
        /// </summary>
        public TimeSpan ClockOffset { get; set; }

        public StoredMeasurement FindMeasurement(int index)
        {
            return Measurements.Find(m => m.Index == index);
        }
    }

    /// <summary>
    /// One entry of the data logger index: a measurement with its datasets, or a screenshot.
    /// </summary>
    public class StoredMeasurement
    {
        public StoredMeasurement()
        {
            Type = "SPECTRUM";
            StoringMode = "MAN";
            Comment = string.Empty;
            Datasets = new List<StoredDataset>();
        }

        public int Index { get; set; }
        public bool IsScreenshot { get; set; }
        public string Type { get; set; }
        public string StoringMode { get; set; }
        public DateTime Stored { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// The WAV file of the voice comment; null when there is none.
        /// </summary>
        public byte[] VoiceComment { get; set; }

        /// <summary>
        /// The image file of a screenshot.
        /// </summary>
        public byte[] Image { get; set; }

        public List<StoredDataset> Datasets { get; private set; }

        public StoredDataset FindDataset(int subindex)
        {
            return Datasets.Find(d => d.Subindex == subindex);
        }
    }

    /// <summary>
    /// One stored dataset (sub-index) of a measurement: the general values by name, the
    /// mode-specific setup and trace fields as the device sends them, and the traces.
    /// </summary>
    public class StoredDataset
    {
        public StoredDataset()
        {
            Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Setup = new List<string>();
            TraceCommon = new List<string>();
            Traces = new List<StoredTrace>();
            Additional = new List<string>();
        }

        public int Subindex { get; set; }
        public string Mode { get; set; }
        public string StoringMode { get; set; }
        public DateTime Stored { get; set; }

        /// <summary>
        /// General values (overdriven, gps, unit, standard, ...) by key.
        /// </summary>
        public Dictionary<string, string> Values { get; private set; }

        /// <summary>
        /// The mode setup fields (from field 31 on).
        /// </summary>
        public List<string> Setup { get; private set; }

        /// <summary>
        /// The mode fields between the setup and the number of traces.
        /// </summary>
        public List<string> TraceCommon { get; private set; }

        public List<StoredTrace> Traces { get; private set; }

        /// <summary>
        /// Fields after the traces (Scope: the number of additional flags and the flags).
        /// </summary>
        public List<string> Additional { get; private set; }
    }

    /// <summary>
    /// A trace: its leading fields (type, overdriven, ...) and its values.
    /// </summary>
    public class StoredTrace
    {
        public StoredTrace()
        {
            Head = new List<string>();
            Values = new List<string>();
        }

        public List<string> Head { get; private set; }
        public List<string> Values { get; private set; }
    }

    public class DeviceOption
    {
        public string Name { get; set; }
        public bool Active { get; set; }
    }

    public class ServiceTable
    {
        public ServiceTable()
        {
            Services = new List<string[]>();
        }

        public string ShortName { get; set; }
        public string LongName { get; set; }

        /// <summary>
        /// Per service: low frequency, high frequency, RBW (Hz) and name.
        /// </summary>
        public List<string[]> Services { get; private set; }
    }

    public class TransmitterTable
    {
        public TransmitterTable()
        {
            Transmitters = new List<string[]>();
        }

        public string ShortName { get; set; }
        public string LongName { get; set; }

        /// <summary>
        /// Per transmitter: center frequency, channel bandwidth (Hz), name, polarization and
        /// antenna short name.
        /// </summary>
        public List<string[]> Transmitters { get; private set; }
    }
}
