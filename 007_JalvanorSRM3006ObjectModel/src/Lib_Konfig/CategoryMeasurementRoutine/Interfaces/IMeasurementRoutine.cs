using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces
{
    /// <summary>
    /// Measurement routine of the library: a sequence of setups measured one after the other.
    /// A change of the sequence is also raised as OnItemChanged of the routine.
    /// </summary>
    public interface IMeasurementRoutine : IItemLongNameBase, ICheckMinTableEntriesForTransfer
    {
        ISetupSequenceEntryCollection SetupSequences { get; }
    }
}
