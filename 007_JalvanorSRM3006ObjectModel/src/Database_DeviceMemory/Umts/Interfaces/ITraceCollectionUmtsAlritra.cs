using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces
{
    /// <summary>
    /// UMTS traces.
    /// </summary>
    public interface ITraceCollectionUmtsAlritra : ITraceCollectionAlritra<ITraceUmtsAlritra, ITraceUmtsValueAlritra>
    {
    }
}
