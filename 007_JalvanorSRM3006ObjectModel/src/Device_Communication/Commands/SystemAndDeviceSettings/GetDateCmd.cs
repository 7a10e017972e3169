/*
 * Requests the device date and, when the reply passes base.validate with exactly two fields,
 * parses field 0 and stores it in DeviceDate of the DTO given to the constructor.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.SystemAndDeviceSettings
{
    /// <summary>
    /// Reads the date of the device clock: "DATE?;" answers yyyy-MM-dd and the error number.
    /// </summary>
    internal class GetDateCmd : Command
    {
        private const int FieldLength = 2;
        private const int DateIndex = 0;

        private readonly VersionInfoDTO _dto;

        public GetDateCmd(VersionInfoDTO dto)
            : base(dto)
        {
            if (dto == null)
                throw new ArgumentException();

            _dto = dto;
            Tx = "DATE?" + EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            if (Fields.Length != FieldLength)
                return false;

            DateTime date;
            // Only the exact ShortDatePattern is accepted; on a mismatch Failed gets the field
            // index and DeviceDate keeps its old value.
            if (!DateTime.TryParseExact(Fields[DateIndex], CommunicationFormatProvider.DateFormatProvider.ShortDatePattern, CommunicationFormatProvider.DateFormatProvider, System.Globalization.DateTimeStyles.None, out date))
                return Failed(DateIndex);

            _dto.DeviceDate = date;
            return true;
        }
    }
}
