using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.SystemAndDeviceSettings
{
    /// <summary>
    /// Sets the date of the device clock: "DATE yyyy-MM-dd;". The reply is the error number alone.
    /// </summary>
    internal class SetDateCmd : Command
    {
        private const int FieldLength = 1;

        public SetDateCmd(DateTime date)
            : base(date)
        {
            Tx = "DATE " + date.ToString(CommunicationFormatProvider.DateFormatProvider.ShortDatePattern, CommunicationFormatProvider.DateFormatProvider) + EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            if (Fields.Length != FieldLength)
                return false;

            return true;
        }
    }
}
