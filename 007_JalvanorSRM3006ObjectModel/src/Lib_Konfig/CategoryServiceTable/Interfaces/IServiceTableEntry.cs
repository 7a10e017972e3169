using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Constants;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces
{
    /// <summary>
    /// One service: its frequency band, its name and the RBW it is measured with. Changed through
    /// the Try.. methods of its table.
    /// </summary>
    public interface IServiceTableEntry : IItemBase
    {
        double FrequencyLow { get; }

        ICombinedSIUnit UnitFrequencyLow { get; }

        double FrequencyHigh { get; }

        ICombinedSIUnit UnitFrequencyHigh { get; }

        string ServiceName { get; }

        double ServiceRBW { get; }

        ICombinedSIUnit UnitRBW { get; }

        RbwSetMode RbwSetMode { get; }
    }
}
