using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// A sub-measurement that already carries the measurement frame it was built from.
    /// </summary>
    public interface ISubMeasurementAlritraFrame : ISubMeasurementAlritra
    {
        IMeasurementFrame MeasurementFrame { get; }
    }
}
