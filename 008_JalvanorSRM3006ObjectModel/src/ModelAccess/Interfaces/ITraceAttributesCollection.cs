using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// How the traces of the shown dataset are drawn.
    /// </summary>
    public interface ITraceAttributesCollection : IDictionary<TraceTypes, ITraceAttributesModel>
    {
    }
}
