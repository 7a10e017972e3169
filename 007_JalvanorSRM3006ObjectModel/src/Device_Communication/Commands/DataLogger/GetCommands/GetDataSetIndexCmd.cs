using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemoryFactories;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Common;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.DataLogger.GetCommands
{
    /// <summary>
    /// Reads the index of the data logger: "DL_INDEX?;" answers the number n of entries, then nine
    /// fields per entry (index, MEAS or SCREENSHOT, type, number of sub-datasets, storing mode,
    /// date, time, voice comment YES/NO, comment), then the error number. Every entry becomes a
    /// measurement or screenshot in Measurements; an entry that does not parse is kept with a bad
    /// frame (IsMeasurementFrameOk false).
    /// </summary>
    internal class GetDataSetIndexCmd : Command
    {
        private const int MinFieldSize = 2;
        private const int FieldSizePerEntry = 9;
        private const int NumberEntriesIndex = 0;
        private const int FirstEntryIndex = 1;

        // position of a value inside the block of one entry
        private const int IndexIndex = 0;
        private const int KindIndex = 1;
        private const int TypeIndex = 2;
        private const int NumberSubindicesIndex = 3;
        private const int StoringModeIndex = 4;
        private const int DateIndex = 5;
        private const int TimeIndex = 6;
        private const int VoiceIndex = 7;
        private const int CommentIndex = 8;

        private const string KindMeasurement = "MEAS";
        private const string KindScreenshot = "SCREENSHOT";

        private readonly string _deviceSerialNumber;
        private readonly List<IMeasurementNewAlritra> _measurements = new List<IMeasurementNewAlritra>();

        internal GetDataSetIndexCmd(string deviceSerialNumber)
        {
            _deviceSerialNumber = deviceSerialNumber ?? string.Empty;
            Tx = CommandStrings.GetIndexCmd + EndOfCommand;
        }

        /// <summary>
        /// The measurements and screenshots of the last reply, in the order of the index.
        /// </summary>
        internal IList<IMeasurementNewAlritra> Measurements
        {
            get { return _measurements; }
        }

        public override bool validate()
        {
            _measurements.Clear();

            if (!base.validate())
                return false;

            if (Fields.Length < MinFieldSize)
                return false;

            int noEntries;
            if (!int.TryParse(Fields[NumberEntriesIndex], out noEntries) || noEntries < 0)
                return Failed(NumberEntriesIndex);

            // count, the entries, the error number
            if (Fields.Length != FirstEntryIndex + noEntries * FieldSizePerEntry + 1)
                return Failed(NumberEntriesIndex);

            MeasurementFactory factory = new MeasurementFactory();
            int firstFailedIndex = -1;
            for (int entry = 0; entry < noEntries; entry++)
            {
                int first = FirstEntryIndex + entry * FieldSizePerEntry;
                int failedIndex = AddEntry(factory, first);
                if (failedIndex >= 0 && firstFailedIndex < 0)
                {
                    firstFailedIndex = failedIndex;
                }
            }

            if (firstFailedIndex >= 0)
                return Failed(firstFailedIndex);

            return true;
        }

        /// <summary>
        /// Creates the measurement of the entry starting at field first. Returns the position of
        /// the first field that did not parse, or -1.
        /// </summary>
        private int AddEntry(MeasurementFactory factory, int first)
        {
            int index;
            if (!int.TryParse(Fields[first + IndexIndex], out index) || index < 0)
                return first + IndexIndex;

            bool isScreenshot;
            string kind = Fields[first + KindIndex].ToUpper();
            if (kind == KindScreenshot)
                isScreenshot = true;
            else if (kind == KindMeasurement)
                isScreenshot = false;
            else
                return first + KindIndex;

            // an unknown type still gives an entry, shown as faulty
            MeasurementTypeAlritra type;
            bool typeOk = ValueConverterDeviceCommunication3006.GetMeasurementType(Fields[first + TypeIndex], out type);

            IndexInfoAlritra info = new IndexInfoAlritra(index, 0);
            IMeasurementNewAlritra measurement;
            if (isScreenshot)
            {
                IMeasurementNewScreenshotAlritra screenshot = factory.CreateMeasurementNewScreenshot(info, _deviceSerialNumber, type);
                if (screenshot == null)
                    return first + TypeIndex;
                measurement = screenshot;
            }
            else
            {
                measurement = factory.CreateMeasurementNew(info, _deviceSerialNumber, type);
            }
            _measurements.Add(measurement);
            measurement.IsMeasurementFrameOk = false;

            if (!typeOk)
                return first + TypeIndex;

            int noSubindices;
            if (!int.TryParse(Fields[first + NumberSubindicesIndex], out noSubindices) || noSubindices < 0)
                return first + NumberSubindicesIndex;
            measurement.NumberSubindices = noSubindices;

            StoringMode storingMode;
            if (!ValueConverterDeviceCommunication3006.GetStoreModeType(Fields[first + StoringModeIndex], out storingMode))
                return first + StoringModeIndex;
            DateTime storingDate;
            if (!ValueConverterDeviceCommunication3006.GetDateTime(Fields[first + DateIndex], Fields[first + TimeIndex], out storingDate))
                return first + DateIndex;
            if (!measurement.TrySetStoringData(storingMode, storingDate))
                return first + StoringModeIndex;
            // the image of a screenshot was stored with it
            if (isScreenshot && !measurement.GetSubmeasurement(1).TrySetStoringData(storingMode, storingDate))
                return first + StoringModeIndex;

            bool voice;
            if (!ValueConverterDeviceCommunication3006.GetVoice(Fields[first + VoiceIndex], out voice))
                return first + VoiceIndex;
            measurement.VoiceCommentAvailable = voice;

            if (!measurement.TrySetComment(Fields[first + CommentIndex]))
                return first + CommentIndex;

            measurement.IsMeasurementFrameOk = true;
            return -1;
        }
    }
}
