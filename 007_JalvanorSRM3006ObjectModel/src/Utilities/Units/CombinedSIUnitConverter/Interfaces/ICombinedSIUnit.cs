using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces
{
    /// <summary>
    /// SI prefix with a unit, e.g. MHz. ToString gives the text shown ("MHz"). One instance
    /// exists per key (UnitFlyweightFactory), so units may be compared by reference.
    /// </summary>
    public interface ICombinedSIUnit : IItemBase
    {
        ISIPrefix Prefix { get; }

        ISIUnit Unit { get; }
    }
}
