using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces
{
    /// <summary>
    /// Joins the generic trace collection for N5G traces and values with IMaxCapacity, and adds a
    /// read-only MaxTraces count.
    /// </summary>
    public interface ITraceCollectionN5GAlritra : ITraceCollectionAlritra<ITraceN5GAlritra, ITraceValueN5GAlritra>, IMaxCapacity
    {
       int MaxTraces { get; }
    }
}
