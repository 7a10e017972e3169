/*
 * Supplies additional-results settings: the AdditionalResult value, an on flag, the available
 * trace types, the selected trace type and availability.
 */
using System.Collections.Generic;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces
{
    public interface IEvaluationAdditionalResultsData
    {
        AdditionalResult AdditionalResult { get; } 

        bool IsOn { get; }

        IList<TraceTypes> TraceList { get; }

        TraceTypes SelectedTraceType { get; }
        bool Available { get; }
    }
}
