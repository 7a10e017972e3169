using System;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Common;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Configuration
{
    /// <summary>
    /// Activates an option with its activation code: "OPT_ACT "name",code;". The device checks the
    /// code; the reply is the error number alone.
    /// </summary>
    internal class ActivateOptionCmd : Command
    {
        private const int FieldLength = 1;

        public ActivateOptionCmd(DeviceOption option, string code)
            : base(option)
        {
            if (option == null || code == null)
                throw new ArgumentException();

            Tx = CommandStrings.ActivateOptionCmd + " \"" + option.Name + "\"," + code + EndOfCommand;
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
