using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces
{
    /// <summary>
    /// Service table of the library: the frequency bands (services) that the safety evaluation
    /// sums up. Setting ShortName to a refused value throws; TrySetShortName returns false
    /// instead.
    /// </summary>
    public interface IServiceTable : IItemLongNameBase, ICheckMinTableEntriesForTransfer
    {
        string ShortName { get; set; }

        IServiceTableEntryCollection Services { get; }

        bool TrySetShortName(string value);
    }
}
