using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// The signals selected on the device.
    /// </summary>
    public interface ISignalsSelected : IList<SignalTypes>
    {
    }
}
