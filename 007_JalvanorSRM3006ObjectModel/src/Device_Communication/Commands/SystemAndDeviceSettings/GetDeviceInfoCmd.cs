/*
 * Requests the device identification and, for a reply that passes base.validate with exactly five
 * fields, parses the calibration date and hands model, serial number, firmware and that date
 * together to TrySetDeviceInfo of the DTO; field 4 is not read here.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.SystemAndDeviceSettings
{
    /// <summary>
    /// Reads the identification of the device: "DEV_INFO?;" answers model, serial number,
    /// firmware version, calibration date and the error number.
    /// </summary>
    internal class GetDeviceInfoCmd : Command
    {
        private const int FieldLength = 5;
        private const int ModelIndex = 0;
        private const int SerialNumberIndex = 1;
        private const int FirmwareIndex = 2;
        private const int CalibrationDateIndex = 3;

        private readonly VersionInfoDTO _dto;

        public GetDeviceInfoCmd(VersionInfoDTO dto)
            : base(dto)
        {
            if (dto == null)
                throw new ArgumentException();

            _dto = dto;
            Tx = "DEV_INFO?" + EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            if (Fields.Length != FieldLength)
                return false;

            DateTime calibrationDate;
            // TryParse accepts any date form the provider understands, not only yyyy-MM-dd; a bad
            // date returns before the DTO is touched.
            if (!DateTime.TryParse(Fields[CalibrationDateIndex], CommunicationFormatProvider.DateFormatProvider, System.Globalization.DateTimeStyles.None, out calibrationDate))
                return Failed(CalibrationDateIndex);

            // When the DTO refuses, the reported index is the model field if that field is empty,
            // otherwise the serial number field.
            if (!_dto.TrySetDeviceInfo(Fields[ModelIndex], Fields[SerialNumberIndex], Fields[FirmwareIndex], calibrationDate))
                return Failed(string.IsNullOrEmpty(Fields[ModelIndex]) ? ModelIndex : SerialNumberIndex);

            return true;
        }
    }
}
