using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces
{
    /// <summary>
    /// Traces of a level recorder sub-measurement, plus the spatial averaging count. With n spatial
    /// averages, the result is the arithmetic mean of n time-averaged readings, for example 3
    /// readings of 1, 2 and 3 give 2.
    /// </summary>
    public interface ITraceCollectionLevelRecorderAlritra: ITraceCollectionAlritra<ITraceLevelRecorderAlritra, ITraceLevelRecorderValueAlritra>
    {
        /// <summary>
        /// Number of spatial averages. The result data is 
        /// formed from the arithmetic average of n time-averaged readings.
        /// </summary>
        long NumberSpatialAverages { get; }

        /// <summary>
        /// Assign number of spatial averages.
        /// </summary>
        /// <param name="numberSpatialAverages"></param>
        /// <returns>true if assignment was ok</returns>
        bool TrySetNumberSpatialAverages(long numberSpatialAverages);

        /// <summary>
        /// Assign number of spatial averages.
        /// </summary>
        /// <param name="numberSpatialAverages"></param>
        void SetNumberSpatialAverages(long numberSpatialAverages);
        
    }
}
