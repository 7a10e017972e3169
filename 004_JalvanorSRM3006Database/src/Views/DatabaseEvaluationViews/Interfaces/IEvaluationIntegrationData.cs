/*
 * Supplies integration settings: availability, the IIntegration object, an on flag, the minimum,
 * maximum, Cent and Span bounds, the chosen trace type and the list of trace types to choose from.
 */
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces
{
    public interface IEvaluationIntegrationData 
    {
        bool Available { get; }

        IIntegration Integration { get; }

        bool IsOn { get; }

        double FintMin { get; }

        double FintMax { get; }

        double FintCent { get; }

        double FintSpan { get; } 

        TraceTypes TraceType { get; }

        IList<TraceTypes> TraceList { get; }
    }
}
