/*
 * Queries whether the device is in remote mode and stores On or Off in the supplied RemoteCmdDTO.
 */
namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData
{
    internal class GetRemoteCmd : Command
    {
        private const int ParaIndexRemoteOnOff = 0;
        private const int FieldSize = 2;
        private readonly RemoteCmdDTO _dto;

        public GetRemoteCmd(RemoteCmdDTO dto)
        {
            if (dto == null)
                throw new System.ArgumentException();
            
            _dto = dto;
            Timeout = 500;
            Tx = "REMOTE?" + EndOfCommand;
        }
        
        public override bool validate()
        {
            if (!base.validate())
                return false;

            // Exactly two fields are expected, and the first holds the state text.
            if (Fields.Length != FieldSize)
                return false;

            RemoteOnOff remote;
            if (!ConvertToRemoteOnOffValue(Fields[ParaIndexRemoteOnOff], out remote))
                return false;
            _dto.Remote = remote;
            return true;
        }

        private bool ConvertToRemoteOnOffValue(string p, out RemoteOnOff onOff)
        {
            onOff = RemoteOnOff.Off;
            // Compared after ToUpper, so "on" and "On" also match; any other text returns false
            // and the DTO keeps its previous value.
            if (p.ToUpper() == "ON")
                onOff = RemoteOnOff.On;
            else if (p.ToUpper() == "OFF")
                onOff = RemoteOnOff.Off;
            else
                return false;

            return true;
        }
    }
}
