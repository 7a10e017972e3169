/*
 * Supplies markers A and B, the selectable trace types, availability, whether A and B are coupled
 * and a button caption. It adds queries for a trace's Y value at an X value and for whether an X
 * value is in range.
 */
using DevComponents.AdvTree;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;


namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces
{
    public interface IEvaluationMarkerData
    {
        ITraceMarker MarkerA { get; }

        ITraceMarker MarkerB { get; }
        
        IList<TraceTypes> TraceList { get; }
 
        bool Available { get; }

        bool AandBcoupled { get; }

        string ButtonText { get; }


        float GetYvalueAtXvalue(TraceTypes aTrace, double aXvalue);
        bool IsInRange(double aXvalue);
    }
}
