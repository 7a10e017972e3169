using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces
{
    /// <summary>
    /// Safety evaluation traces, with the number of spatial averages.
    /// </summary>
    public interface ITraceCollectionSafetyAlritra : ITraceCollectionAlritra<ITraceSafetyAlritra, ITraceSafetyValueAlritra>
    {
        long NumberSpatialAverages { get; }

        bool TrySetNumberSpatialAverages(long numberSpatialAverages);
    }
}
