/*
 * Declares a screenshot collection built like the measurement collection: items can be removed,
 * and it raises the same two DbPartRead events.
 */
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces
{
    public interface IScreenshotCollection: IItemBaseWithRemoveCollection<IMeasurementNewScreenshotAlritra>
    {
        event DbPartRead InfoSubmeasurementsRead;
        event DbPartRead SubDataRead;
    }
}
