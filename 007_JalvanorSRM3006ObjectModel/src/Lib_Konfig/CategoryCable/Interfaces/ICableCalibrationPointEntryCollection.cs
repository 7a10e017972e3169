using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces
{
    /// <summary>
    /// Attenuation points of a cable, sorted by frequency, one per frequency.
    /// </summary>
    public interface ICableCalibrationPointEntryCollection : IItemBaseCollection<ICableCalibrationPointEntry>
    {
        bool TryAdd(ICableCalibrationPointEntry entry);
    }
}
