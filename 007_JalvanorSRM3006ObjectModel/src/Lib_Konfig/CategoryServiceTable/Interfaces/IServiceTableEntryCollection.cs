using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Constants;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces
{
    /// <summary>
    /// Services of a service table. The Try.. methods refuse values the device cannot take and
    /// leave the reason in GetLastError; accepted changes raise OnItemChanged.
    /// </summary>
    public interface IServiceTableEntryCollection : IItemBaseWithRemoveCollection<IServiceTableEntry>
    {
        IServiceTableEntry AddNew();

        bool TryAdd(IServiceTableEntry entry);

        bool TryChangeFrequencyRange(IServiceTableEntry entry, double frequencyLow, ICombinedSIUnit unitFrequencyLow, double frequencyHigh, ICombinedSIUnit unitFrequencyHigh);

        bool TryChangeServiceRBW(IServiceTableEntry entry, double rbw, ICombinedSIUnit unitRbw, RbwSetMode rbwSetMode);

        bool TryChangeServiceName(IServiceTableEntry entry, string serviceName);
    }
}
