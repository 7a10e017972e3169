using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces
{
    /// <summary>
    /// Condensed safety evaluation sub-measurement: the safety setup, the services with their
    /// group (common values) and the traces with one value per group.
    /// </summary>
    public interface ISubMeasurementSafety_ConAlritra : ISubMeasurementAlritra, ISetupSafetyAlritra
    {
        ITraceCollectionSafety_ConAlritra TraceCollection { get; }

        /// <summary>
        /// The services of the evaluation, each with the index of its group.
        /// </summary>
        List<ITraceCommonSafety_ConValueAlritra> CommonValues { get; }
    }
}
