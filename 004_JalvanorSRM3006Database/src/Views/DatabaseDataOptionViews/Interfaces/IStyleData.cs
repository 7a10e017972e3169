/*
 * Supplies style settings: a title, trace attributes keyed by TraceTypes for both traces and
 * result types, attributes keyed by signal type, label texts, and flags for whether color and
 * width are available.
 */
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces
{
    public interface IStyleData
    {
        string StyleTitle { get; }

        Dictionary<TraceTypes, ITraceAttributesModel> TraceAttributes { get; }

        Dictionary<TraceTypes, ITraceAttributesModel> ResultTypeAttributes { get; }

        Dictionary<SignalTypes, ITraceAttributesModel> SignalAttributes { get; }

        bool TraceColorAvailable { get; }

        string TraceNameText { get; }

        string TraceVisibleText { get; }

        bool TraceWidthAvailable { get; }
    }
}
