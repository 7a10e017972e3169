/*
 * Name, serial number and calibration date of one device part, all of them settable.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IDevicePartInfo
  {
    string Name { get; set; }

    string SerialNumber { get; set; }

    DateTime CalibrationDate { get; set; }
  }
}
