/*
 * Requests the device time and, for a reply that passes base.validate with exactly two fields,
 * parses field 0 and stores it in DeviceTime of the DTO given to the constructor.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.SystemAndDeviceSettings
{
    /// <summary>
    /// Reads the time of the device clock: "TIME?;" answers HH:mm:ss and the error number.
    /// </summary>
    internal class GetTimeCmd : Command
    {
        private const int FieldLength = 2;
        private const int TimeIndex = 0;

        private readonly VersionInfoDTO _dto;

        public GetTimeCmd(VersionInfoDTO dto)
            : base(dto)
        {
            if (dto == null)
                throw new ArgumentException();

            _dto = dto;
            Tx = "TIME?" + EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            if (Fields.Length != FieldLength)
                return false;

            DateTime time;
            // Only HH:mm:ss is accepted; NoCurrentDateDefault leaves the date part at
            // DateTime.MinValue's day instead of today, so DeviceTime carries the time of day
            // alone.
            if (!DateTime.TryParseExact(Fields[TimeIndex], CommunicationFormatProvider.DateFormatProvider.LongTimePattern, CommunicationFormatProvider.DateFormatProvider, System.Globalization.DateTimeStyles.NoCurrentDateDefault, out time))
                return Failed(TimeIndex);

            _dto.DeviceTime = time;
            return true;
        }
    }
}
