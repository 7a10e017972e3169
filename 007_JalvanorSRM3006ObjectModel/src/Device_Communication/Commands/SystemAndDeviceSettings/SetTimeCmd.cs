using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.SystemAndDeviceSettings
{
    /// <summary>
    /// Sets the time of the device clock: "TIME HH:mm:ss;". The reply is the error number alone.
    /// </summary>
    internal class SetTimeCmd : Command
    {
        private const int FieldLength = 1;

        public SetTimeCmd(DateTime time)
            : base(time)
        {
            Tx = "TIME " + time.ToString(CommunicationFormatProvider.DateFormatProvider.LongTimePattern, CommunicationFormatProvider.DateFormatProvider) + EndOfCommand;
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
