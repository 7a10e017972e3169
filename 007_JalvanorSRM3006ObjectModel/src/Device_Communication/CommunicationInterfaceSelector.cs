using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Communication_Protocol;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// The interfaces offered for the device: the COM port (serial or USB) and the LAN remote
    /// server. The choice of the last session (LastUsedComInterfaceIndex, LastUsedComPort) is
    /// taken over at the start.
    /// </summary>
    public class CommunicationInterfaceSelector : ICommunicationInterfaceSelector
    {
        private readonly List<ICommunicationInterface> _communicationInterfaces = new List<ICommunicationInterface>();
        private ICommunicationInterface _selectedInterface;

        public CommunicationInterfaceSelector()
        {
            ComPortCommunicationInterface comPort = new ComPortCommunicationInterface();
            comPort.SelectedPort = SRMUserSettings.Instance.LastUsedComPort;
            _communicationInterfaces.Add(comPort);
            _communicationInterfaces.Add(new TcpCommunicationInterface());

            int index = SRMUserSettings.Instance.LastUsedComInterfaceIndex;
            if (index < 0 || index >= _communicationInterfaces.Count)
            {
                index = 0;
            }
            _selectedInterface = _communicationInterfaces[index];
        }

        public IList<ICommunicationInterface> CommunicationInterfaces
        {
            get { return _communicationInterfaces; }
        }

        /// <summary>
        /// The interface used from the next exchange on.
        /// </summary>
        public ICommunicationInterface SelectedInterface
        {
            get { return _selectedInterface; }
            set { _selectedInterface = value; }
        }
    }
}
