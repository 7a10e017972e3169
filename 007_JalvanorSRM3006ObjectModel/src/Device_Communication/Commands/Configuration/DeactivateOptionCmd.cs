/*
 * Builds the command that switches one option off, with the option's name in quotes, and accepts
 * the reply only when base validation passes and the error number is the only field left.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Common;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Configuration
{
    /// <summary>
    /// Deactivates an option: "OPT_DEACT "name";". The reply is the error number alone.
    /// </summary>
    internal class DeactivateOptionCmd : Command
    {
        private const int FieldLength = 1;

        public DeactivateOptionCmd(DeviceOption option)
            : base(option)
        {
            if (option == null)
                throw new ArgumentException();

            Tx = CommandStrings.DeactivateOptionCmd + " \"" + option.Name + "\"" + EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            // An extra value rejects the reply without calling Failed, so ParameterErrorIndex
            // stays at the -1 that base validation set.
            if (Fields.Length != FieldLength)
                return false;

            return true;
        }
    }
}
