using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces
{
    /// <summary>
    /// The commands of one exchange with the device, in the order in which they are sent.
    /// </summary>
    public interface ICommandList : IList<ICommand>
    {
    }
}
