using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LteTDD.Interfaces
{
    /// <summary>
    /// LTE TDD sub-measurement: an LTE sub-measurement with the up and down link configuration.
    /// </summary>
    public interface ISubMeasurementLteTDDAlritra : ISubMeasurementLteAlritra, ISetupLteTDDAlritra
    {
    }
}
