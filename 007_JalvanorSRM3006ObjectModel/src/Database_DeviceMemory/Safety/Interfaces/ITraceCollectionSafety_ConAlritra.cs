using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces
{
    /// <summary>
    /// Condensed safety evaluation traces, with the number of spatial averages.
    /// </summary>
    public interface ITraceCollectionSafety_ConAlritra : ITraceCollectionAlritra<ITraceSafety_ConAlritra, ITraceSafety_ConValueAlritra>
    {
        long NumberSpatialAverages { get; }

        bool TrySetNumberSpatialAverages(long numberSpatialAverages);
    }
}
