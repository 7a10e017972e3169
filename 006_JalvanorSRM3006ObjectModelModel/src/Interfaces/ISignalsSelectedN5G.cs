using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// The 5G NR signals selected on the device.
    /// </summary>
    public interface ISignalsSelectedN5G : IList<SignalTypes>
    {
    }
}
