using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// The parts a measurement is built of, so that two measurements can be compared part by part.
    /// </summary>
    internal interface IMeasurementGeneralInternal : IMeasurementGeneral
    {
        IMeasurementInfoAlritra MeasurementInfo { get; }

        IGpsData GpsData { get; }

        IDevicePartInfoAlritra DevicePartInfo { get; }

        IDevicePartInfoAlritra CablePartInfo { get; }

        IDevicePartInfoAlritra AntennaPartInfo { get; }
    }
}
