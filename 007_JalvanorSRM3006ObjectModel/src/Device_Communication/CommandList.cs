using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// The commands of one exchange, in sending order.
    /// </summary>
    public class CommandList : List<ICommand>, ICommandList
    {
    }
}
