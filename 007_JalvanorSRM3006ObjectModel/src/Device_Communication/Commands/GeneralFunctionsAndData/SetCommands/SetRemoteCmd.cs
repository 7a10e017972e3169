using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData.SetCommands
{
    /// <summary>
    /// Switches remote on or off: "REMOTE ON;" / "REMOTE OFF;". The state is taken from the DTO
    /// when the command is built. The reply is the error number alone.
    /// </summary>
    class SetRemoteCmd : Command
    {
        private const int FieldLength = 1;

        public SetRemoteCmd(RemoteCmdDTO dto)
            : base(dto)
        {
            if (dto == null)
                throw new ArgumentException();

            Tx = "REMOTE " + dto.Remote.ToString().ToUpper() + EndOfCommand;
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
