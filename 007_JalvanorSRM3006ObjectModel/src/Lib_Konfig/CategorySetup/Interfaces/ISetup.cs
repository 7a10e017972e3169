using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces
{
    /// <summary>
    /// Device setup of the library, read from the setup INI that the device keeps. It names the
    /// antenna, cable and service table it measures with; a Jalvanor antenna or cable is
    /// recognised by the device and need not be in the library.
    /// </summary>
    public interface ISetup : IItemLongNameBase
    {
        string AntennaName { get; }

        bool IsJalvanorAntenna { get; }

        string CableName { get; }

        bool IsJalvanorCable { get; }

        string ServiceTableName { get; }

        StartModes StartMode { get; }
    }
}
