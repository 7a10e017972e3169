/*
 * Settings that the setups of every measurement type here inherit: antenna and cable parts, axis
 * direction, measurement range and unit, service table and standard names, world unit with its
 * offset, and Y axis data.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISetupCommon
  {
    IDevicePartInfo AntennaInfo { get; }

    AxisDirection AxisDirection { get; }

    IDevicePartInfo CableInfo { get; }

    float MeasurementRange { get; }

    SRMUnit MeasurementUnit { get; }

    string ServiceTableName { get; }

    string StandardName { get; }

    WorldUnit WorldUnit { get; }

    float WorldUnitOffset { get; }

    IYData YData { get; }
  }
}
