using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Access to the traces of the shown dataset, for graph and table.
    /// </summary>
    public interface ITraceCollectionAccess
    {
        /// <summary>
        /// The traces
        /// </summary>
        ITraceCollection TraceCollection { get; }

        /// <summary>
        /// The values of a trace as plain numbers
        /// </summary>
        IList<float> getTraceAsFloats(ITraceAsValues aTrace);
    }
}
