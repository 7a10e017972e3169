namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// Remote state of the device: On while it takes remote commands and its keys are locked.
    /// </summary>
    public enum RemoteOnOff
    {
        On,
        Off
    }

    /// <summary>
    /// Carries the remote state read from (REMOTE?) or to be set on (REMOTE ON|OFF) the device.
    /// </summary>
    public class RemoteCmdDTO
    {
        private RemoteOnOff _remote = RemoteOnOff.Off;

        public RemoteCmdDTO()
        {
        }

        public RemoteCmdDTO(RemoteOnOff remote)
        {
            _remote = remote;
        }

        public RemoteOnOff Remote
        {
            get { return _remote; }
            set { _remote = value; }
        }
    }
}
