using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces
{
    /// <summary>
    /// Table entry at one frequency (calibration points, limit points); such tables are kept
    /// sorted by frequency and hold one entry per frequency.
    /// </summary>
    public interface IFrequencyEntry : IItemBase
    {
        double Frequency { get; }

        ICombinedSIUnit FrequencyUnit { get; }
    }
}
