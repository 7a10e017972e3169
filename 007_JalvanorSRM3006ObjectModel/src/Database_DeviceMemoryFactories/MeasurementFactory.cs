/*
 * Builds measurement objects from index info, a serial string and a measurement type. The
 * screenshot variant also attaches one sub-measurement before it hands the object back.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemoryFactories
{
    internal class MeasurementFactory
    {
        public IMeasurementNewAlritra CreateMeasurementNew(IndexInfoAlritra info, string serial, MeasurementTypeAlritra type)
        {
            return new MeasurementNewAlritra(info, serial, type);
        }

        public IMeasurementNewScreenshotAlritra CreateMeasurementNewScreenshot(IndexInfoAlritra info, string serial, MeasurementTypeAlritra type)
        {
            IMeasurementNewScreenshotAlritra measurement = new MeasurementNewScreenshotAlritra(info, serial, type);
            
            // The sub-measurement reuses the parent's index and passes 1 as the second
            // IndexInfoAlritra argument. If TryAddSubmeasurement refuses it, the caller gets null
            // instead of a partly built measurement, so callers must check for null.
            bool result = measurement.TryAddSubmeasurement(new SubMeasurementScreenshotAlritra(new IndexInfoAlritra(info.Index, 1), serial, type));
            if (!result)
                return null;

            return measurement;
        }
    }
}
