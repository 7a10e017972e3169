using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// The 5G NR signals for which a measurement holds traces.
    /// </summary>
    public interface ISignalsUsedN5G : IList<SignalTypes>
    {
    }
}
