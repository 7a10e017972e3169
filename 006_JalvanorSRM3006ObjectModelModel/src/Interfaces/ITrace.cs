using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// A trace: the values of one trace type in measuring order.
    /// </summary>
    public interface ITrace<Y> : IList<Y>
    {
    }
}
