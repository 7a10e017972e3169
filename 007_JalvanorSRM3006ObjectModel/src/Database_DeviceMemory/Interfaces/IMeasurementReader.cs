using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces
{
    /// <summary>
    /// Reader contract: it takes a database file name and reads one submeasurement at a time, each
    /// call returning a bool.
    /// </summary>
    public interface IMeasurementReader
    {
        bool SetDatabaseFilename(string dbFilename);
        bool ReadSubMeasurement(ISubMeasurementAlritra sub);

    }
}
