using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces
{
    /// <summary>
    /// Limit of a standard from one frequency on.
    /// </summary>
    public interface IFieldPointEntry : IFrequencyEntry
    {
        double LimitValue { get; }

        ILevelUnit LimitUnit { get; }

        FieldFrequencyFormula Formula { get; }
    }
}
