using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces
{
    /// <summary>
    /// Calibration points of an antenna, sorted by frequency. TryAdd refuses a point it cannot
    /// take and leaves the reason in GetLastError; an added point is raised as OnItemChanged with
    /// the point in the event arguments.
    /// </summary>
    public interface IAntennaCalibrationPointEntryCollection : IItemBaseCollection<IAntennaCalibrationPointEntry>
    {
        bool TryAdd(IAntennaCalibrationPointEntry entry);
    }
}
