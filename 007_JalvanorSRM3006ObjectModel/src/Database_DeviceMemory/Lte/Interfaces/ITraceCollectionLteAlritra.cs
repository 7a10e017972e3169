using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces
{
    /// <summary>
    /// Joins the generic trace collection for LTE traces and values with IMaxCapacity, and adds a
    /// read-only MaxTraces count.
    /// </summary>
    public interface ITraceCollectionLteAlritra : ITraceCollectionAlritra<ITraceLteAlritra, ITraceLteValueAlritra>, IMaxCapacity
    {
       int MaxTraces { get; }
    }
}
