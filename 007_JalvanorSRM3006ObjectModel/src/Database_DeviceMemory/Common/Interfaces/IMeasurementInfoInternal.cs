using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// Writable view of the measurement information, used by the measurement classes only.
    /// </summary>
    internal interface IMeasurementInfoInternal : IMeasurementInfoAlritra
    {
        new MeasurementTypeAlritra Type { get; set; }

        new int NumberSubindices { get; set; }

        new bool VoiceCommentAvailable { get; set; }

        new bool GpsDataAvailable { get; set; }

        /// <summary>
        /// Sets the number of subindices; throws if it is negative.
        /// </summary>
        void SetNumberSubindices(int number);

        bool TrySetStoringData(StoringMode storingMode, DateTime storingDateTime);

        bool TrySetComment(string text);

        bool TrySetDeviceSerialNumber(string serialNumber);

        bool TryChangeIndex(IndexInfoAlritra info);
    }
}
