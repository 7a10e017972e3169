/*
 * Device part details plus a firmware version, compared either as an equatable value or through an
 * equality comparer.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using System;
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IDeviceInfo :
    IDevicePartInfo,
    IEquatable<IDeviceInfo>,
    IEqualityComparer<IDeviceInfo>
  {
    string FirmwareVersion { get; }


    /// <summary>
    /// Both Equals signatures restate members of the two inherited equality interfaces; an
    /// implementer also needs GetHashCode(IDeviceInfo) to agree with them.
    /// </summary>
    bool Equals(IDeviceInfo other);
    bool Equals(IDeviceInfo mine, IDeviceInfo other);
  }
}
