using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces
{
    /// <summary>
    /// An interface that runs over one of several ports (COM1, COM3, ...). Interfaces without
    /// ports answer SupportsPortsSelection with false.
    /// </summary>
    public interface ICommunicationPortSelectable
    {
        bool SupportsPortsSelection { get; }

        /// <summary>
        /// The ports present now.
        /// </summary>
        IList<string> AvailablePorts { get; }

        string SelectedPort { get; set; }
    }
}
