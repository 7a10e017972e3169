using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.Interfaces
{
    /// <summary>
    /// One transmitter: centre frequency, channel bandwidth (CBW), name, the short name of the
    /// antenna to use and the polarization.
    /// </summary>
    public interface ITransmitterTableEntry : IItemBase
    {
        double Fcent { get; }

        ICombinedSIUnit UnitFcent { get; }

        double TransmitterCBW { get; }

        ICombinedSIUnit UnitCBW { get; }

        string TransmitterName { get; }

        string AntennaShortName { get; }

        TransmitterPolarization Polarization { get; }
    }
}
