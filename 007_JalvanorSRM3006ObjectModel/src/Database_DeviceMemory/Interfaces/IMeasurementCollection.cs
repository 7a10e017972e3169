/*
 * Declares a measurement collection whose items can be removed, and which raises two DbPartRead
 * events for separate parts of a read.
 */
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces
{
    public interface IMeasurementCollection: IItemBaseWithRemoveCollection<IMeasurementNewAlritra>
    {
        event DbPartRead InfoSubmeasurementsRead;
        event DbPartRead SubDataRead;
    }
}
