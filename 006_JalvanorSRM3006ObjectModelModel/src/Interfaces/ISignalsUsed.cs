using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// The signals for which a measurement holds traces.
    /// </summary>
    public interface ISignalsUsed : IList<SignalTypes>
    {
    }
}
