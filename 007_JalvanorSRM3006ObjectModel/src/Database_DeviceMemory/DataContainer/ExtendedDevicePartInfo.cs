/*
 * Adds a firmware version to the part information; its three-value TrySetInfo checks the firmware
 * version, then hands date and serial number to the base TrySetInfo and stores the firmware only
 * if that succeeds.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer
{
    /// <summary>
    /// Part information of the device: serial number, calibration date and firmware version
    /// (empty for a new instance).
    /// </summary>
    [Serializable]
    public class ExtendedDevicePartInfo : DevicePartInfo, IExtendedDevicePartInfo
    {
        private string _firmwareVersion = string.Empty;

        public string FirmwareVersion
        {
            get { return _firmwareVersion; }
        }

        public bool TrySetInfo(DateTime calibrationDate, string serialNumber, string firmwareVersion)
        {
            // Checked before the base call, so a null firmware version or a null serial number
            // leaves all three fields unchanged.
            if (firmwareVersion == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            if (!TrySetInfo(calibrationDate, serialNumber))
            {
                return false;
            }
            _firmwareVersion = firmwareVersion;
            return true;
        }

        public override bool Equals(IDevicePartInfoAlritra other)
        {
            // The other part must also carry a firmware version; a plain DevicePartInfo gives
            // false here.
            IExtendedDevicePartInfo theOther = other as IExtendedDevicePartInfo;
            if (theOther == null || !base.Equals(other))
            {
                return false;
            }
            // Serial number and date were already matched by the base comparison above.
            return theOther.FirmwareVersion == _firmwareVersion;
        }
    }
}
