using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.Interfaces
{
    /// <summary>
    /// Transmitter table: the transmitters (centre frequency, channel bandwidth) that a
    /// measurement looks for.
    /// </summary>
    public interface ITransmitterTable : IItemLongNameBase
    {
        ITransmitterTableEntryCollection Transmitters { get; }

        bool TrySetShortName(string value);
    }
}
