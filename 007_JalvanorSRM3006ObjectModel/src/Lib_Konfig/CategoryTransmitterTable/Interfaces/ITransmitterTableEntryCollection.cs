using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.Interfaces
{
    /// <summary>
    /// Transmitters of a table; TryAdd refuses values the device cannot take and leaves the
    /// reason in GetLastError.
    /// </summary>
    public interface ITransmitterTableEntryCollection : IItemBaseCollection<ITransmitterTableEntry>
    {
        bool TryAdd(ITransmitterTableEntry entry);
    }
}
