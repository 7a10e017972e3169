namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// The state of one communication with a device: the DTOs that the commands fill.
    /// </summary>
    public class Session
    {
        private readonly RemoteCmdDTO _remoteCmdDTO = new RemoteCmdDTO();
        private readonly VersionInfoDTO _versionInfo = new VersionInfoDTO();
        private readonly DataSetFreeMemoryDTO _freeMemory = new DataSetFreeMemoryDTO();
        private bool _useRemoteOnOffForTimeAdjuster;

        public RemoteCmdDTO RemoteCmdDTO
        {
            get { return _remoteCmdDTO; }
        }

        public VersionInfoDTO VersionInfo
        {
            get { return _versionInfo; }
        }

        public DataSetFreeMemoryDTO FreeMemory
        {
            get { return _freeMemory; }
        }

        /// <summary>
        /// When true the command lists switch remote on at their start and off at their end
        /// themselves.
        /// </summary>
        public bool UseRemoteOnOffForTimeAdjuster
        {
            get { return _useRemoteOnOffForTimeAdjuster; }
            set { _useRemoteOnOffForTimeAdjuster = value; }
        }
    }
}
