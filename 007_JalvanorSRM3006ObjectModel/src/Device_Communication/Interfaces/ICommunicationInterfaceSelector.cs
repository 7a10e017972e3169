using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces
{
    /// <summary>
    /// The interfaces the program offers and the one chosen for the device communication. Each
    /// interface is also an ICommunicationPortSelectable.
    /// </summary>
    public interface ICommunicationInterfaceSelector
    {
        IList<ICommunicationInterface> CommunicationInterfaces { get; }

        ICommunicationInterface SelectedInterface { get; set; }
    }
}
