using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// Setup part that every measurement mode shares: range, units, axis and the names of the
    /// standard, service table, cable and antenna used.
    /// </summary>
    public interface ISetupCommonAlritra : ITryParsePattern
    {
        float MeasurementRange { get; set; }

        SRMUnit SelectedUnit { get; set; }

        WorldUnit SelectedWorldUnit { get; set; }

        float WorldUnitOffset { get; set; }

        AxisDirection Axis { get; set; }

        string StandardName { get; }

        string ServiceName { get; }

        string CableName { get; }

        string AntennaName { get; }

        bool TrySetStandardName(string name);

        bool TrySetServiceName(string name);

        bool TrySetCableName(string name);

        bool TrySetAntennaName(string name);
    }
}
